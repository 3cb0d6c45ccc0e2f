/*
 * Holds one tendency ID together with a UsfBk short name and a combination ID, through plain
 * get/set properties with no checks and no XML attributes. Its shape matches
 * UsfBkAbschlussTendenzType, except that here the tendency ID is a single int rather than an int
 * array.
 */
namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    public partial class UsfBkAbschlussTendenzDbResultType
    {
        /// <summary>
        /// Non-nullable, so it reads 0 until set.
        /// </summary>
        private int abschlussTendenzIDField;

        /// <remarks/>
        public int AbschlussTendenzID
        {
            get
            {
                return this.abschlussTendenzIDField;
            }
            set
            {
                this.abschlussTendenzIDField = value;
            }
        }

        private string usfBkKurznameField;

        /// <remarks/>
        public string UsfBkKurzname
        {
            get
            {
                return this.usfBkKurznameField;
            }
            set
            {
                this.usfBkKurznameField = value;
            }
        }

        private int unterschulformBildungskombinationIDField;

        /// <remarks/>
        public int UnterschulformBildungskombinationID
        {
            get
            {
                return this.unterschulformBildungskombinationIDField;
            }
            set
            {
                this.unterschulformBildungskombinationIDField = value;
            }
        }
    }
}
