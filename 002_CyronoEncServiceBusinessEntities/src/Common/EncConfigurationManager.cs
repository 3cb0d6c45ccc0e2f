/*
 * Holds the grade-entry configuration for each StufeSemesterID and tells, for a student, which
 * configuration applies and whether grades are entered per course (kursweise) or per class. The
 * constructor loads the passed items, skipping those in the NDHS list, then adds five built-in
 * entries under negative keys. For NDHS and external students, NeedsDefault reports that a default
 * key is needed, and AddDefaultStufeSemesterTo writes one of those keys onto the student so that
 * GetEncConfigurationItem and IsFehlzeitenErfassungKursweise can find it. The dictionary is the
 * only state and is filled only during construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyrono.Enc.Service.BusinessEntities.Common
{
    public sealed class EncConfigurationManager
    {
        /// <summary>
        /// Keys of the built-in defaults. AddDefaultConfigurations writes them after the passed
        /// items, so a passed item with one of these IDs is replaced.
        /// </summary>
        private const int NDHS_KLASSENWEISE_STUFE_SEMESTER_ID = -1;
        private const int NDHS_KURSWEISE_STUFE_SEMESTER_ID = -2;
        private const int EXTERNE_SCHUELER_NOTEN_STUFE_SEMESTER_ID = -3;
        private const int EXTERNE_SCHUELER_PUNKTE_STUFE_SEMESTER_ID = -4;
        private const int FALLBACK_CONFIG_STUFE_SEMESTER_ID = -5;

        /// <summary>
        /// Maps StufeSemesterID to its configuration. If the passed list holds a duplicate ID, the
        /// last item wins.
        /// </summary>
        private readonly IDictionary< int, EncConfigurationItemType > stufe2Configuration;

        /// <summary>
        /// Mutates each kept item by forcing NotentypIDKopfnoten to the Kopfnoten type. IDs in the
        /// NDHS list get no entry of their own. A null list throws when it is enumerated.
        /// </summary>
        public EncConfigurationManager(IList< EncConfigurationItemType > configList)
        {
            stufe2Configuration = new Dictionary< int, EncConfigurationItemType >();
            foreach (EncConfigurationItemType configItem in configList)
            {
                if (!CyronoConstants.STUFE_SEMESTER_ID_NDHS_LIST.Contains(configItem.StufeSemesterID))
                {
                    configItem.NotentypIDKopfnoten = CyronoConstants.NOTEN_TYP_KOPFNOTEN;
                    stufe2Configuration[configItem.StufeSemesterID] = configItem;
                }
            }

            // Must run after the loop so the defaults override any passed item that uses the same
            // negative key.
            AddDefaultConfigurations();
        }

        /// <summary>
        /// Live view of the dictionary values, including the five defaults.
        /// </summary>
        public ICollection< EncConfigurationItemType > EncConfigurationItems
        {
            get { return stufe2Configuration.Values; }
        }

        /// <summary>
        /// Builds a new list on each call. The default keys -2, -3, -4 and -5 are always included
        /// because those defaults are all kursweise.
        /// </summary>
        public IList< int > StufeSemesterIdsKursweiseErfassung
        {
            get
            {
                IList< int > kursweiseErfassungIDs = new List< int >();
                foreach (EncConfigurationItemType item in stufe2Configuration.Values)
                {
                    if (item.NotenerfassungKursweise)
                    {
                        kursweiseErfassungIDs.Add(item.StufeSemesterID);
                    }
                }
                return kursweiseErfassungIDs;
            }
        }

        /// <summary>
        /// Counterpart of the kursweise list. Of the defaults, -1 is the only key it contains.
        /// </summary>
        public IList< int > StufeSemesterIdsKlassenweiseErfassung
        {
            get
            {
                IList< int > klassenweiseErfassungIDs = new List< int >();
                foreach (EncConfigurationItemType item in stufe2Configuration.Values)
                {
                    if (!item.NotenerfassungKursweise)
                    {
                        klassenweiseErfassungIDs.Add(item.StufeSemesterID);
                    }
                }
                return klassenweiseErfassungIDs;
            }
        }


        /// <summary>
        /// Returns false when StufeSemesterIDSpecified is false, whatever value the ID field holds.
        /// </summary>
        public bool HasEncConfig(SchuelerItemType schueler)
        {
            return schueler.StufeSemesterIDSpecified && HasEncConfig(schueler.StufeSemesterID);
        }

        private bool HasEncConfig(int stufeSemesterId)
        {
            return stufe2Configuration.ContainsKey(stufeSemesterId);
        }

        /// <summary>
        /// Plain dictionary lookup that does not check StufeSemesterIDSpecified. It throws
        /// KeyNotFoundException for an unconfigured ID, so callers check HasEncConfig or assign a
        /// default first.
        /// </summary>
        public EncConfigurationItemType GetEncConfigurationItem(SchuelerItemType schueler)
        {
            return stufe2Configuration[schueler.StufeSemesterID];
        }

        /// <summary>
        /// External students are always kursweise. The remaining paths read
        /// StufeSemesterIdDerKlasse.Value whenever KlasseID is nonzero, so it must have a value
        /// then.
        /// </summary>
        public bool IsNotenerfassungKursweise(SchuelerItemType schueler)
        {
            if (IsExternerSchueler(schueler)) return true;

            bool isSchuelerStufeNotenerfassungKursweise;
            if (IsNDHSSchueler(schueler))
            {
                // NDHS students follow their class's configuration when that class's
                // StufeSemesterID is configured, and otherwise fall back to kursweise.
                if ((schueler.KlasseID != 0) && this.HasEncConfig(schueler.StufeSemesterIdDerKlasse.Value))
                {
                    return this.IsNotenerfassungKursweise(schueler.StufeSemesterIdDerKlasse.Value);
                }

                return true;
            }
            else
            {
                // An unspecified StufeSemesterID counts as kursweise. A specified but unconfigured
                // ID throws KeyNotFoundException.
                isSchuelerStufeNotenerfassungKursweise = schueler.StufeSemesterIDSpecified ? this.IsNotenerfassungKursweise(schueler.StufeSemesterID) : true;
            }

            bool isSchuelerKlasseNotenerfassungKursweise = isSchuelerStufeNotenerfassungKursweise;
            if ((schueler.KlasseID != 0) && this.HasEncConfig(schueler.StufeSemesterIdDerKlasse.Value))
            {
                isSchuelerKlasseNotenerfassungKursweise = this.IsNotenerfassungKursweise(schueler.StufeSemesterIdDerKlasse.Value);
            }

            // Net effect is that a configured class decides whenever the two values differ. For
            // example, stufe kursweise (true) with class klassenweise (false) returns false.
            if (isSchuelerStufeNotenerfassungKursweise == isSchuelerKlasseNotenerfassungKursweise)
            {
                return isSchuelerStufeNotenerfassungKursweise;
            }
            else
            {
                if (isSchuelerStufeNotenerfassungKursweise && !isSchuelerKlasseNotenerfassungKursweise)
                {
                    return false;
                }

                if (!isSchuelerStufeNotenerfassungKursweise && isSchuelerKlasseNotenerfassungKursweise)
                {
                    return true;
                }
            }            
            
            throw new Exception("Unklare Erfassungweise für Schüler: " + schueler.SchuelerID + 
                                " " + schueler.Nachname + ", " + schueler.Vorname);
        }

        /// <summary>
        /// True only for kursweise students whose config has AnzeigeFehlzeitenKlassenweise set to
        /// false. The lookup runs only after the first test passes and uses the student's own
        /// StufeSemesterID, so that ID must be configured.
        /// </summary>
        public bool IsFehlzeitenErfassungKursweise(SchuelerItemType schuelerItem)
        {
            return IsNotenerfassungKursweise(schuelerItem) && !GetEncConfigurationItem(schuelerItem).AnzeigeFehlzeitenKlassenweise;
        }

        /// <summary>
        /// Writes one of the negative default keys onto NDHS or external students and leaves all
        /// others unchanged. The external check comes second, so a student who is both ends up with
        /// the external key. For example, an external student with a null NotenTypId gets -5, the
        /// fallback entry whose NotentypID is 0.
        /// </summary>
        public void AddDefaultStufeSemesterTo(SchuelerItemType schueler)
        {
            if (IsNDHSSchueler(schueler))
            {
                // IsNotenerfassungKursweise still sees the original StufeSemesterID here because
                // it is evaluated before the assignment.
                schueler.NullableStufeSemesterID = IsNotenerfassungKursweise(schueler) ? NDHS_KURSWEISE_STUFE_SEMESTER_ID : NDHS_KLASSENWEISE_STUFE_SEMESTER_ID;
            }

            if (IsExternerSchueler(schueler))
            {
                if (schueler.NotenTypId.HasValue && (schueler.NotenTypId.Value == CyronoConstants.NOTEN_TYP_NOTEN))
                {
                    schueler.NullableStufeSemesterID = EXTERNE_SCHUELER_NOTEN_STUFE_SEMESTER_ID;
                }
                else if (schueler.NotenTypId.HasValue && (schueler.NotenTypId.Value == CyronoConstants.NOTEN_TYP_PUNKTE))
                {
                    schueler.NullableStufeSemesterID = EXTERNE_SCHUELER_PUNKTE_STUFE_SEMESTER_ID;
                }

                else
                {
                    schueler.NullableStufeSemesterID = FALLBACK_CONFIG_STUFE_SEMESTER_ID;
                }
            }
        }

        /// <summary>
        /// True for exactly the students that AddDefaultStufeSemesterTo changes.
        /// </summary>
        public bool NeedsDefault(SchuelerItemType schueler)
        {
            return IsExternerSchueler(schueler) || IsNDHSSchueler(schueler);
        }

        /// <summary>
        /// Indexer lookup that throws KeyNotFoundException for an unconfigured ID.
        /// </summary>
        private bool IsNotenerfassungKursweise(int stufeSemesterId)
        {
            return stufe2Configuration[stufeSemesterId].NotenerfassungKursweise;
        }

        /// <summary>
        /// Only the klassenweise NDHS entry turns on AnzeigeKopfnoten,
        /// AnzeigeFehlzeitenKlassenweise, Bemerkungserfassung and Versetzungserfassung. The
        /// fallback entry alone has NotentypID 0 and AnzeigeVerspaetungen false.
        /// </summary>
        private void AddDefaultConfigurations()
        {
            EncConfigurationItemType klassenweiseNDHS = new EncConfigurationItemType
            {
                AnzeigeFehlzeitenKlassenweise = true,
                AnzeigeKopfnoten = true,
                AnzeigeVerspaetungen = true,
                Bemerkungserfassung = true,
                NotenerfassungKursweise = false,
                StufeSemesterID = NDHS_KLASSENWEISE_STUFE_SEMESTER_ID,
                Versetzungserfassung = true,
                NotentypID = CyronoConstants.NOTEN_TYP_NOTEN,
                NotentypIDKopfnoten = CyronoConstants.NOTEN_TYP_KOPFNOTEN,
            };

            EncConfigurationItemType kursweiseNDHS = new EncConfigurationItemType
            {
                AnzeigeFehlzeitenKlassenweise = false,
                AnzeigeKopfnoten = false,
                AnzeigeVerspaetungen = true,
                Bemerkungserfassung = false,
                NotenerfassungKursweise = true,
                StufeSemesterID = NDHS_KURSWEISE_STUFE_SEMESTER_ID,
                Versetzungserfassung = false,
                NotentypID = CyronoConstants.NOTEN_TYP_NOTEN,
                NotentypIDKopfnoten = CyronoConstants.NOTEN_TYP_KOPFNOTEN,
            };

            EncConfigurationItemType externerSchuelerBewertetInNoten = new EncConfigurationItemType
            {
                AnzeigeFehlzeitenKlassenweise = false,
                AnzeigeKopfnoten = false,
                AnzeigeVerspaetungen = true,
                Bemerkungserfassung = false,
                NotenerfassungKursweise = true,
                StufeSemesterID = EXTERNE_SCHUELER_NOTEN_STUFE_SEMESTER_ID,
                Versetzungserfassung = false,
                NotentypID = CyronoConstants.NOTEN_TYP_NOTEN,  //Noten
                NotentypIDKopfnoten = CyronoConstants.NOTEN_TYP_KOPFNOTEN,
            };

            EncConfigurationItemType externerSchuelerBewertetInPunkten = new EncConfigurationItemType
            {
                AnzeigeFehlzeitenKlassenweise = false,
                AnzeigeKopfnoten = false,
                AnzeigeVerspaetungen = true,
                Bemerkungserfassung = false,
                NotenerfassungKursweise = true,
                StufeSemesterID = EXTERNE_SCHUELER_PUNKTE_STUFE_SEMESTER_ID,
                Versetzungserfassung = false,
                NotentypID = CyronoConstants.NOTEN_TYP_PUNKTE,  //Punkte
                NotentypIDKopfnoten = CyronoConstants.NOTEN_TYP_KOPFNOTEN,
            };

            EncConfigurationItemType fallbackConfig = new EncConfigurationItemType
            {
                AnzeigeFehlzeitenKlassenweise = false,
                AnzeigeKopfnoten = false,
                AnzeigeVerspaetungen = false,
                Bemerkungserfassung = false,
                NotenerfassungKursweise = true,
                StufeSemesterID = FALLBACK_CONFIG_STUFE_SEMESTER_ID,
                Versetzungserfassung = false,
                NotentypID = 0,  //no grades
                NotentypIDKopfnoten = 0,
            };

            this.stufe2Configuration[klassenweiseNDHS.StufeSemesterID] = klassenweiseNDHS;
            this.stufe2Configuration[kursweiseNDHS.StufeSemesterID] = kursweiseNDHS;
            this.stufe2Configuration[externerSchuelerBewertetInNoten.StufeSemesterID] = externerSchuelerBewertetInNoten;
            this.stufe2Configuration[externerSchuelerBewertetInPunkten.StufeSemesterID] = externerSchuelerBewertetInPunkten;
            this.stufe2Configuration[fallbackConfig.StufeSemesterID] = fallbackConfig;
        }

        /// <summary>
        /// A null IstExtern counts as not external.
        /// </summary>
        private static bool IsExternerSchueler(SchuelerItemType schueler)
        {
            return schueler.IstExtern.HasValue ? schueler.IstExtern.Value : false;
        }

        /// <summary>
        /// An unspecified StufeSemesterID never counts as NDHS.
        /// </summary>
        private static bool IsNDHSSchueler(SchuelerItemType schueler)
        {
            return schueler.StufeSemesterIDSpecified && CyronoConstants.IsStufeSemesterIdNDHS(schueler.StufeSemesterID);
        }
    }
}
