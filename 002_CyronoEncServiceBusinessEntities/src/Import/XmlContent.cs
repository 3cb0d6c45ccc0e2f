/*
 * Wraps an unpacked export frame and answers lookups against it: pupils by ID or class teacher,
 * grade and remark texts from the catalog, subject names by ID, and header values. The constructor
 * builds two dictionaries once, a pupil index and a subject-name index, and the lookup methods
 * read them. The frame must therefore already hold its pupil and teacher arrays when the object is
 * created. Most other properties pass arrays of the frame straight through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    // Wrapper around the UnzippedFrame from Common
    // Adds useful methods (getXYZById)...
    public class XmlContent
    {
        private readonly UnzippedFrame mContent;
        private readonly string mDateiName;

        /// <summary>
        /// Both indexes are built here so that later lookups need no scan. Construction throws if
        /// the frame's pupil or teacher array is null.
        /// </summary>
        public XmlContent(UnzippedFrame content, string dateiName)
        {
            mContent = content;
            mDateiName = dateiName;
            BuildSchuelerIndex();
            BuildFachIdIndex();
        }

        public string DateiName
        {
            get
            {
                return mDateiName;
            }
            set
            {
                value = mDateiName;
            }
        }

        public int SchulID
        {
            get
            {
                return mContent.Export.Header.SchulId;
            }
        }

        /// <summary>
        /// Parses the header's PersonalUid on each read. A null or malformed value yields null
        /// instead of an exception.
        /// </summary>
        public Guid? PersonalUid
        {
            get
            {
                // Try to convert PersonalUid from xml to a valid GUID!
                Guid uidAsGuid;
                if (Guid.TryParse(mContent.Export.Header.PersonalUid, out uidAsGuid))
                {
                    return uidAsGuid;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the frame's array itself, so changes to its elements are visible here. The
        /// subject index built at construction is not rebuilt, though.
        /// </summary>
        public UnzippedFrameExportDataLehrer[] LehrerContent
        {
            get
            {
                return mContent.Export.Data.Lehrer;
            }
        }

        public EncConfigurationItemType[] EncConfigurationItems
        {
            get
            {
                return mContent.Export.Data.EncConfiguration;
            }
        }

        public SchuelerItemType[] Schueler
        {
            get
            {
                return mContent.Export.Data.Schueler;
            }
        }

        /// <summary>
        /// Returns a new Schueler with the names and ID copied from the index entry, leaving
        /// KursKuerzel unset. An unknown ID gives null.
        /// </summary>
        public Schueler GetSchueler(int SchuelerId)
        {
            SchuelerItemType schuelerItemType = GetSchuelerItem(SchuelerId);

            // Is it a known pupil
            if (schuelerItemType != null)
            {
                return new Schueler() { Vorname = schuelerItemType.Vorname, Nachname = schuelerItemType.Nachname, SchuelerID = schuelerItemType.SchuelerID };
            }

            return null;  // not found
        }

        /// <summary>
        /// Lookup index containing SchuelerId to SchuelerItemType
        /// </summary>
        private Dictionary<int, SchuelerItemType> schuelerId2SchuelerItemType;

        /// <summary>
        /// When two entries share a SchuelerID, the later one overwrites the earlier, so the index
        /// keeps the last.
        /// </summary>
        private void BuildSchuelerIndex()
        {
            schuelerId2SchuelerItemType = new Dictionary<int, SchuelerItemType>();
            foreach (SchuelerItemType item in mContent.Export.Data.Schueler)
            {
                // Override what's in the dictionary!
                schuelerId2SchuelerItemType[item.SchuelerID] = item;
            }
        }

        /// <summary>
        /// TryGetValue leaves item null for an unknown ID, and that null is what is returned.
        /// </summary>
        public SchuelerItemType GetSchuelerItem(int schuelerId)
        {
            SchuelerItemType item;

            schuelerId2SchuelerItemType.TryGetValue(schuelerId, out item);

            return item;
        }

        /// <summary>
        /// Scans the catalog in order and copies Bezeichnung and Note from the first entry whose ID
        /// matches into the given note. With no match the note is left unchanged, and nothing is
        /// returned.
        /// </summary>
        public void GetSchulnote(Kursnote note, int schulnotenId)
        {
            foreach (SchulnotenType item in mContent.Export.Data.KatalogData.Schulnoten)
            {
                if (item.SchulnotenID == schulnotenId)
                {
                    note.Bezeichnung = item.Bezeichnung;
                    note.Note = item.Note;
                    break;
                }
            }
        }

        /// <summary>
        /// Resolves each of the three optional exam IDs separately, copying only the Note text. An
        /// ID with no catalog entry leaves its text unchanged.
        /// </summary>
        public void SetZusatzNoten(Kursnote note)
        {
            SchulnotenType gefundeneNote;
            if (note.Klausur1NoteID.HasValue)
            {
                gefundeneNote = mContent.Export.Data.KatalogData.Schulnoten.FirstOrDefault(schulnote => schulnote.SchulnotenID == note.Klausur1NoteID.Value);
                if (gefundeneNote != null)
                {
                    note.Klausur1Note = gefundeneNote.Note;
                }
            }
            if (note.Klausur2NoteID.HasValue)
            {
                gefundeneNote = mContent.Export.Data.KatalogData.Schulnoten.FirstOrDefault(schulnote => schulnote.SchulnotenID == note.Klausur2NoteID.Value);
                if (gefundeneNote != null)
                {
                    note.Klausur2Note = gefundeneNote.Note;
                }
            }
            if (note.AllgTeilNoteID.HasValue)
            {
                gefundeneNote = mContent.Export.Data.KatalogData.Schulnoten.FirstOrDefault(schulnote => schulnote.SchulnotenID == note.AllgTeilNoteID.Value);
                if (gefundeneNote != null)
                {
                    note.AllgTeilNote = gefundeneNote.Note;
                }
            }
        }

        /// <summary>
        /// The loop has no break, so when several entries share the ID the last one wins. With no
        /// match, the fallback text "Unbekannte Bemerkung" is returned.
        /// </summary>
        public string GetZeugnisBemerkungDesSchuelers(int zeugnisBemerkungId)
        {
            String zeugnisBemerkung = "Unbekannte Bemerkung";

            foreach (ZeugnisBemerkungenType item in mContent.Export.Data.KatalogData.ZeugnisBemerkungen)
            {
                if (item.ZeugnisBemerkungID == zeugnisBemerkungId)
                {
                    zeugnisBemerkung = item.Bemerkung;
                }
            }

            return zeugnisBemerkung;
        }

        public ModeType Mode
        {
            get
            {
                return mContent.Export.Header.Mode;
            }
        }

        public bool IstIgs
        {
            get
            {
                return mContent.Export.Header.IstIGS;
            }
        }

        public ZentraleAbschlussArbeitType[] ZentraleAbschlussArbeit
        {
            get
            {
                return mContent.Export.Data.KatalogData.ZentraleAbschlussArbeit;
            }
        }

        public ZentraleAufgabeType[] ZentraleAufgabe
        {
            get
            {
                return mContent.Export.Data.KatalogData.ZentraleAufgabe;
            }
        }

        public ZentraleAufgabeTreeType[] ZentraleAufgabeTree
        {
            get
            {
                return mContent.Export.Data.KatalogData.ZentraleAufgabeTree;
            }
        }

        public ZentraleAufgabeNotenType[] ZentraleAufgabeNoten
        {
            get
            {
                return mContent.Export.Data.KatalogData.ZentraleAufgabeNoten;
            }
        }

        /// <summary>
        /// Runs lazily: the pupil array is scanned only as the result is enumerated, and again on
        /// each enumeration. The string == is an ordinal, case-sensitive match, so a null code
        /// matches pupils whose code is also null.
        /// </summary>
        public IEnumerable<SchuelerItemType> GetSchuelerByKlassenlehrer(string klassenLehrerKuerzel)
        {
            foreach (SchuelerItemType item in mContent.Export.Data.Schueler)
            {
                // Is the given teacher the class teacher of this pupil?
                if (klassenLehrerKuerzel == item.KlassenLehrerKuerzel)
                {
                    // Add the entry to the list of pupils
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Exposes the wrapped frame itself, not a copy.
        /// </summary>
        public UnzippedFrame UnzippedFrame
        {
            get
            {
                return mContent;
            }
        }

        /// <summary>
        /// Lookup index from FachID to the subject name (Fachbezeichnung)
        /// </summary>
        private Dictionary<int, string> fachId2Fachbezeichnung;

        /// <summary>
        /// Unlike the pupil index, this one keeps the first name seen for a FachID and ignores
        /// later ones. Teachers whose PraesentationFaecherSchueler is null add nothing, but each
        /// teacher's UserData must be non-null.
        /// </summary>
        private void BuildFachIdIndex()
        {
            fachId2Fachbezeichnung = new Dictionary<int, string>();

            // Add everything we have via PraesentationsFach
            mContent.Export.Data.Lehrer.ToList().ForEach(lehrer =>
            {
                var praesentationFaecherSchueler = lehrer.UserData.PraesentationFaecherSchueler;

                if (praesentationFaecherSchueler != null)
                {
                    praesentationFaecherSchueler.ToList().ForEach(praesentationsFach =>
                    {
                        if (!fachId2Fachbezeichnung.ContainsKey(praesentationsFach.FachID))
                        {
                            fachId2Fachbezeichnung[praesentationsFach.FachID] = praesentationsFach.Fachbezeichnung;
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Falls back to "Fachbenennung konnte nicht ermittelt werden" when the ID is null, is not
        /// indexed, or maps to an empty name.
        /// </summary>
        public string GetFachByFachId(int? fachId)
        {
            String fachbezeichnung = null;

            if (fachId.HasValue)
            {
                fachId2Fachbezeichnung.TryGetValue(fachId.Value, out fachbezeichnung);
            }

            if (String.IsNullOrEmpty(fachbezeichnung))
            {
                return "Fachbenennung konnte nicht ermittelt werden";
            }
            else
            {
                return fachbezeichnung;
            }
        }

        /// <summary>
        /// Returns a new list of the distinct pupil IDs in the index, so callers may change it
        /// without touching the index.
        /// </summary>
        public virtual IEnumerable<int> GetSchuelerIds()
        {
            return schuelerId2SchuelerItemType.Keys.ToList();
        }
    }
}
