/*
 * Builds, for one teacher, the user-data services that read and change that teacher's UserData.
 * Every service gets the same UserData reference, and the Add methods assign new arrays to that
 * object's fields. A change made through one service therefore shows in the reads of the others
 * and in user.UserData. The constructor is also the place that creates the UserData when the
 * teacher has none.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    /// <summary>
    /// The user-data services of the logged-in teacher. All of them work on the teacher's one
    /// UserData object; a teacher without one gets an empty one, so Adds have a place to go.
    /// </summary>
    public class CurrentUserDataService
    {
        public CurrentUserDataService(UnzippedFrameExportDataLehrer user)
        {
            // The assignment writes the new object back onto user, so the services and later reads
            // of user.UserData share it; an object kept only locally would lose every Add.
            var userData = user.UserData ?? (user.UserData = new UnzippedFrameExportDataLehrerUserData());

            BelegteFaecherService = new BelegteFaecherService(userData);
            FehlzeitenService = new FehlzeitenService(userData);
            FoerderprognoseBemerkungDesSchuelersService = new FoerderprognoseBemerkungDesSchuelersService(userData);
            GefaehrdetesFachService = new GefaehrdetesFachService(userData);
            KompetenzenFoerderprognoseService = new KompetenzenFoerderprognoseService(userData);
            KopfnotenService = new KopfnotenService(userData);
            KursDatenService = new KursDatenService(userData);
            KurseService = new KurseService(userData);
            ProjektPruefungenService = new ProjektPruefungenService(userData);
            PruefungsfachService = new PruefungsfachService(userData);
            SchuelerAbschlussArbeitHRService = new SchuelerAbschlussArbeitHRService(userData);
            SchuelerPraesentationFachService = new SchuelerPraesentationFachService(userData);
            VerbaleBeurteilungDesSchuelersService = new VerbaleBeurteilungDesSchuelersService(userData);
            VersetzungEignungService = new VersetzungEignungService(userData);
            ZeugnisBemerkungenDesSchuelersService = new ZeugnisBemerkungenDesSchuelersService(userData);
        }

        /// <summary>
        /// These are set once. A second CurrentUserDataService for the same teacher finds UserData
        /// already set and works on the same object.
        /// </summary>
        public BelegteFaecherService BelegteFaecherService { get; }
        public FehlzeitenService FehlzeitenService { get; }
        public FoerderprognoseBemerkungDesSchuelersService FoerderprognoseBemerkungDesSchuelersService { get; }
        public GefaehrdetesFachService GefaehrdetesFachService { get; }
        public KompetenzenFoerderprognoseService KompetenzenFoerderprognoseService { get; }
        public KopfnotenService KopfnotenService { get; }
        public KursDatenService KursDatenService { get; }
        public KurseService KurseService { get; }
        public ProjektPruefungenService ProjektPruefungenService { get; }
        public PruefungsfachService PruefungsfachService { get; }
        public SchuelerAbschlussArbeitHRService SchuelerAbschlussArbeitHRService { get; }
        public SchuelerPraesentationFachService SchuelerPraesentationFachService { get; }
        public VerbaleBeurteilungDesSchuelersService VerbaleBeurteilungDesSchuelersService { get; }
        public VersetzungEignungService VersetzungEignungService { get; }
        public ZeugnisBemerkungenDesSchuelersService ZeugnisBemerkungenDesSchuelersService { get; }
    }
}
