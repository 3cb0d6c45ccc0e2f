/*
 * Serializable record of one conflict, whose KonfliktTyp picks one of fourteen numbered type
 * codes, plus two text properties.
 */
using System;
using System.Xml.Serialization;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    [Serializable]
    public class SecurityConflict
    {
        /// <summary>
        /// Codes run 1 to 14 with no gaps; being const, they are copied into calling code at
        /// compile time.
        /// </summary>
        [XmlIgnore] public const int NotenErfassungTyp = 1;
        [XmlIgnore] public const int VersetzungEignungTyp = 2;
        [XmlIgnore] public const int ZeugnisBemerkungTyp = 3;
        [XmlIgnore] public const int FoerderprognoseTyp = 4;
        [XmlIgnore] public const int ZeugnisBemerkungenTyp = 5;
        [XmlIgnore] public const int VerbaleBeurteilungenDesSchuelersTyp = 6;
        [XmlIgnore] public const int FehlzeitenTyp = 7;
        [XmlIgnore] public const int GefaehrdetesFachTyp = 8;
        [XmlIgnore] public const int KopfnotenTyp = 9;
        [XmlIgnore] public const int ProjektPruefungTyp = 10;
        [XmlIgnore] public const int LeistungsdatenKompetenzenFoerderprognoseTyp = 11;
        [XmlIgnore] public const int PruefungsfachPraesentationSekITyp = 12;
        [XmlIgnore] public const int PruefungsfachSekITyp = 13;
        [XmlIgnore] public const int ZeugnisBeiblattBemerkungTyp = 14;

        /// <summary>
        /// Defaults to 1, so a new instance counts as NotenErfassungTyp until set; nothing
        /// restricts it to the listed codes.
        /// </summary>
        public int KonfliktTyp = NotenErfassungTyp;
        public string KursNotenText { get; set; }
        public string SonstigerTextNachTyp { get; set; }
    }
}
