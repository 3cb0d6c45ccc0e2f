/*
 * Holds the grading state of one student's central final exam for the UI and fills it from the
 * data services. A constructor loads the student and the student's exam-subject records.
 * SetAbschlussarbeiten then builds one entry per central task and chooses, or creates, the current
 * exam subject. BerechnePunkte adds up the task points into SummePunkte, and its setter calls
 * BerechneNote, which turns the total into a grade and passes it on to the written, overall or
 * foreign-language grade. The grade-text properties look up the stored IDs in the grade catalog,
 * so SetAbschlussarbeiten must run before anything that reads AktuellesPruefungsFach.
 */
#region Usings

using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Encryption;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Cyrono.Enc.Business;

#endregion Usings

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// Raises change notifications through the base class and reaches every service through the
    /// shared EncDataAccess instance.
    /// </summary>
    public class KursZentraleAbschlussarbeitViewModel : EncViewModelBase
    {
        /// <summary>
        /// Loaded by ID in the course-data constructor or passed in directly; used for its
        /// SchuelerID in all lookups.
        /// </summary>
        public SchuelerItemType SchuelerItemType { get; }

        /// <summary>
        /// Set only by the course-data constructor; it stays null when the view model is built from
        /// a student.
        /// </summary>
        public KursDatenType KursDatenType { get; }

        /// <summary>
        /// Never null after construction, because both constructors fall back to an empty list;
        /// SetAbschlussarbeiten appends any record it creates.
        /// </summary>
        public List<PruefungsfachSchuelerType> PruefungsFaecher { get; set; }

        /// <summary>
        /// Notifies only when another instance is assigned; the dependent grade properties do not
        /// get their own notifications from this setter.
        /// </summary>
        public PruefungsfachSchuelerType AktuellesPruefungsFach { get => _aktuellesPruefungsFach; set { if (_aktuellesPruefungsFach != value) { _aktuellesPruefungsFach = value; OnPropertyChanged(); } } }

        public int? GesamtSchulnotenID
        {
            // Dereferences AktuellesPruefungsFach without a null check, so a current subject must
            // already be chosen.
            get => AktuellesPruefungsFach.GesamtSchulnotenID;
            set
            {
                if (AktuellesPruefungsFach.GesamtSchulnotenID != value)
                {
                    AktuellesPruefungsFach.GesamtSchulnotenID = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        /// Written grade ID; BerechneNote sets it for P1 and P2 subjects, and BerechneGesamtnote
        /// averages it with the oral grade.
        /// </summary>
        public int? SchriftlicheSchulnotenID
        {
            get => AktuellesPruefungsFach.SchriftlicheSchulnotenID;
            set
            {
                if (AktuellesPruefungsFach.SchriftlicheSchulnotenID != value)
                {
                    AktuellesPruefungsFach.SchriftlicheSchulnotenID = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Keyed by ZentraleAufgabeId as a string; SetAbschlussarbeiten replaces the whole
        /// dictionary whenever it gets a zentraleAufgabeId.
        /// </summary>
        public Dictionary<string, SchuelerAbschlussArbeitHRType> AbschlussArbeiten { get; set; }

        /// <summary>
        /// Grade text from the last BerechneNote run, the ToString of the catalog service's result
        /// for the current total.
        /// </summary>
        public string Note
        {
            get => _Note;
            set
            {
                if (_Note != value)
                {
                    _Note = value;
                    OnPropertyChanged();
                }
            }
        }

        public int? MuendlicheSchulnotenID
        {
            // Unlike the written and overall IDs, the getter returns null when no current subject
            // is set.
            get => AktuellesPruefungsFach?.MuendlicheSchulnotenID;
            set
            {
                if (AktuellesPruefungsFach?.MuendlicheSchulnotenID != value)
                {
                    AktuellesPruefungsFach.MuendlicheSchulnotenID = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Turns the oral grade ID into display text; anything other than exactly one catalog
        /// match, including zero or several, gives an empty string.
        /// </summary>
        public string MuendlicheSchulnote
        {
            get
            {
                if (AktuellesPruefungsFach?.MuendlicheSchulnotenID != null)

                {
                    IEnumerable<SchulnotenType> noten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems(AktuellesPruefungsFach.MuendlicheSchulnotenID.Value);
                    if (noten.Count() == 1)
                    {
                        return (noten.First().Note);

                    }
                }
                return (string.Empty);
            }
        }
        /// <summary>
        /// Takes the name from the student's presentation-subject entries with the same FachID; if
        /// no entry matches, the result is null rather than empty.
        /// </summary>
        public string Fachbezeichnung
        {
            get
            {
                if (AktuellesPruefungsFach?.FachID != null)

                {
                    return EncDataAccess.Instance.CurrentUserDataService.SchuelerPraesentationFachService.GetItemsBySchuelerId(SchuelerItemType.SchuelerID).FirstOrDefault(x => x.FachID == (AktuellesPruefungsFach?.FachID))?.Fachbezeichnung;
                }
                return (string.Empty);
            }
        }

        /// <summary>
        /// Same lookup as MuendlicheSchulnote, applied to the overall grade ID.
        /// </summary>
        public string GesamtSchulnote
        {
            get
            {
                if (AktuellesPruefungsFach?.GesamtSchulnotenID != null)

                {
                    IEnumerable<SchulnotenType> noten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems(AktuellesPruefungsFach.GesamtSchulnotenID.Value);
                    if (noten.Count() == 1)
                    {
                        return (noten.First().Note);

                    }
                }
                return (string.Empty);
            }
        }

        /// <summary>
        /// Foreign-language speaking grade; an ID of zero or below counts as no grade and gives an
        /// empty string.
        /// </summary>
        public string FremdspracheSprechfertigkeitSchulnoten
        {
            get
            {
                if (AktuellesPruefungsFach?.FremdspracheSprechfertigkeitSchulnotenID != null)

                {
                    if (AktuellesPruefungsFach.FremdspracheSprechfertigkeitSchulnotenID.Value > 0)
                    {
                        IEnumerable<SchulnotenType> noten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems(AktuellesPruefungsFach.FremdspracheSprechfertigkeitSchulnotenID.Value);
                        if (noten.Count() == 1)
                        {
                            return (noten.First().Note);

                        }
                    }
                }
                return (string.Empty);
            }
        }

        /// <summary>
        /// Foreign-language written grade; like the speaking grade, it skips IDs of zero or below
        /// before asking the catalog.
        /// </summary>
        public string FremdspracheSchriftlicheSchulnoten
        {
            get
            {
                if (AktuellesPruefungsFach?.FremdspracheSchriftlicheSchulnotenID != null)

                {
                    if (AktuellesPruefungsFach.FremdspracheSchriftlicheSchulnotenID.Value > 0)
                    {
                        IEnumerable<SchulnotenType> noten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItems(AktuellesPruefungsFach.FremdspracheSchriftlicheSchulnotenID.Value);
                        if (noten.Count() == 1)
                        {
                            return (noten.First().Note);

                        }
                    }
                }
                return (string.Empty);
            }
        }

        /// <summary>
        /// HasErrorMessage, NotenErrorTextIcon and NotenErrorText together form the error display;
        /// ResetError and SetError keep them consistent.
        /// </summary>
        public bool HasErrorMessage
        {
            get => _HasErrorMessage;
            set
            {
                if (_HasErrorMessage != value)
                {
                    _HasErrorMessage = value;
                    OnPropertyChanged();
                }
            }
        }

        public string NotenErrorTextIcon
        {
            get => _NotenErrorTextIcon;
            set
            {
                if (_NotenErrorTextIcon != value)
                {
                    _NotenErrorTextIcon = value;
                    OnPropertyChanged();
                }
            }
        }

        public string NotenErrorText
        {
            get => _NotenErrorText;
            set
            {
                if (_NotenErrorText != value)
                {
                    _NotenErrorText = value;
                    OnPropertyChanged();
                }
            }
        }

        public void ResetError()
        {
            NotenErrorText = "";
            NotenErrorTextIcon = "";
            HasErrorMessage = false;
        }

        /// <summary>
        /// A null or empty message clears the icon and the flag, but NotenErrorText keeps the given
        /// value, so null stays null here where ResetError writes "".
        /// </summary>
        public void SetError(string message)
        {
            NotenErrorText = message;
            NotenErrorTextIcon = string.IsNullOrEmpty(message) ? "" : "!";
            HasErrorMessage = !string.IsNullOrEmpty(message);
        }

        /// <summary>
        /// Needs at least one entry in AbschlussArbeiten, since the grade table is chosen by the
        /// first entry's ZentraleAbschlussArbeitId, and a current subject with FachID set.
        /// </summary>
        private void BerechneNote()
        {
            // SummePunkte goes in as a string and may be "" when no total is stored.
            Note = EncDataAccess.Instance.KatalogService.ZentraleAufgabeNotenService.GetNote(AbschlussArbeiten.First().Value.ZentraleAbschlussArbeitId, SummePunkte).ToString();

            // For P1 and P2 the written grade is the Note-type catalog entry whose text equals
            // Note, or null if none matches, and the overall grade is recalculated from it.
            if (AktuellesPruefungsFach.PruefungsfachID == EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P1_Id() || AktuellesPruefungsFach.PruefungsfachID == EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P2_Id())
            {
                // Assigning through the property rather than the record raises the change
                // notification.
                SchriftlicheSchulnotenID = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType((int)SchulnotenTypEnum.Note)
                        .Where(x => x.Note == Note)
                        .FirstOrDefault()
                        ?.SchulnotenID;
                // The full list of Note-type entries is passed so that both the oral and the
                // written ID can be resolved against the same catalog.
                BerechneGesamtnote(EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType((int)SchulnotenTypEnum.Note));
            }
            else
            if (EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachIds_FaechergruppeFremdsprachen().Contains(AktuellesPruefungsFach.FachID.Value))
            {
                // Foreign-language subjects are matched against the Punkte-type catalog instead
                // and written straight to the record, with no notification; other subjects get
                // only Note.
                AktuellesPruefungsFach.FremdspracheSchriftlicheSchulnotenID = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType((int)SchulnotenTypEnum.Punkte)
                                         .Where(x => x.Note == Note)
                                         .FirstOrDefault()
                                         ?.SchulnotenID;
            }
        }

        /// <summary>
        /// Public wrapper so callers outside the class can mark the model as modified.
        /// </summary>
        public void SetIsModifiedModel()
        {
            SetIsModified();
        }

        /// <summary>
        /// Averages oral and written grades, e.g. oral "2" and written "3" gives 2.5, which rounds
        /// to 3; oral "1" and written "2" gives 1.5, which rounds to 2. If the rounded text has no
        /// catalog entry, the overall ID becomes null. If either grade is missing or not numeric,
        /// the overall ID copies the written ID.
        /// </summary>
        public void BerechneGesamtnote(IEnumerable<SchulnotenType> noten)
        {
            SchulnotenType mdl = noten.FirstOrDefault(x => x.SchulnotenID == MuendlicheSchulnotenID);
            // A written ID with no catalog entry gives "", which fails to parse and leads to the
            // fallback branch.
            bool schriftlegültig = decimal.TryParse(noten.FirstOrDefault(x => x.SchulnotenID == SchriftlicheSchulnotenID)?.Note ?? "", out decimal schriftleWert);
            string muendlicheNote = mdl?.Note ?? "";

            if (decimal.TryParse(muendlicheNote, out decimal muendlicherWert))
            {
                if (schriftlegültig)
                {
                    var wert = (muendlicherWert + schriftleWert) / 2;
                    // AwayFromZero makes every .5 average round up to the numerically higher
                    // grade, instead of the default rounding to even.
                    decimal erg = System.Math.Round(wert, 0, MidpointRounding.AwayFromZero);
                    var neueGesamtNoteStr = Convert.ToInt32(erg).ToString();
                    var gesamtaufgerundet = noten.FirstOrDefault(schulnote => schulnote.Note == neueGesamtNoteStr);

                    // The model is marked modified only when the overall ID actually changes; the
                    // assignment itself always runs.
                    if (GesamtSchulnotenID != gesamtaufgerundet?.SchulnotenID)
                    {
                        SetIsModified();
                    }
                    GesamtSchulnotenID = gesamtaufgerundet?.SchulnotenID;
                }
                else
                {
                    //written value is empty or invalid
                    if (GesamtSchulnotenID != SchriftlicheSchulnotenID)
                    {
                        SetIsModified();
                    }
                    GesamtSchulnotenID = SchriftlicheSchulnotenID;
                }
            }
            else
            {
                //oral value is empty or invalid
                if (GesamtSchulnotenID != SchriftlicheSchulnotenID)
                {
                    SetIsModified();
                }
                GesamtSchulnotenID = SchriftlicheSchulnotenID;
            }
        }

        public string SummePunkte
        {
            get
            {
                // Dereferences AktuellesPruefungsFach, so SetAbschlussarbeiten must have run; a
                // missing total shows as "".
                if (AktuellesPruefungsFach.PruefungsfachGesamtpunkteDecimal == null)
                {
                    return "";
                }

                // Convert.ToInt32 rounds a decimal to the nearest even integer at .5, so a stored
                // 12.5 shows as "12" and 13.5 as "14".
                return Convert.ToInt32(AktuellesPruefungsFach.PruefungsfachGesamtpunkteDecimal.Value).ToString();
            }
            set
            {
                // Compares with the getter's rounded text, so setting the value already shown does
                // nothing.
                if (SummePunkte != value)
                {
                    // Empty or unparseable input leaves the stored total as it was, but the
                    // notification and the recalculation below still run.
                    if (string.IsNullOrEmpty(value) == false && decimal.TryParse(value, out decimal d))
                    {
                        AktuellesPruefungsFach.PruefungsfachGesamtpunkteDecimal = d;
                    }
                    OnPropertyChanged();
                    // Every real change recalculates the grade, so AbschlussArbeiten must already
                    // be filled before anything writes this property.
                    BerechneNote();
                }
            }
        }
        /// <summary>
        /// Gives 0 when the student has no expected-leaving tendency.
        /// </summary>
        public int VoraussichtlicheAbschlussTendenzID
        {
            get
            {
                if (SchuelerItemType.VorausschtlicheAbschlussTendenzId == null)
                {
                    return (0);

                }
                else
                {
                    return SchuelerItemType.VorausschtlicheAbschlussTendenzId.Value;
                }
            }
        }

        /// <summary>
        /// Shows the catalog key of the tendency, or an empty string when there is no ID or the
        /// catalog returns nothing.
        /// </summary>
        public string VoraussichtlicherAbschluss
        {
            get
            {
                if (SchuelerItemType.VorausschtlicheAbschlussTendenzId != null)
                {
                    AbschlussTendenzType item = EncDataAccess.Instance.KatalogService.AbschlussTendenzService.GetValue(SchuelerItemType.VorausschtlicheAbschlussTendenzId.Value);
                    if (item != null)
                        return item.KatalogSchluessel;
                }

                return (string.Empty);
            }
        }
        public void BerechnePunkte()
        {
            

                // Tasks still at the -1 placeholder are left out, e.g. points 10, -1 and 7 give
                // 17; with no scored task the sum is 0 and the text becomes "0".
                var summePunkte = AbschlussArbeiten
                                  .Where(x => x.Value.Punkte > -1)
                                  .Sum(x => x.Value.Punkte);
            // Goes through the SummePunkte setter, so a changed total also recalculates Note and
            // the dependent grades.
            SummePunkte = summePunkte >= 0 ? Convert.ToInt32(summePunkte).ToString() : "";
            // Marks the model modified even when the total did not change.
            SetIsModified();
        }

        /// <summary>
        /// Does two independent things: it rebuilds the task entries only when zentraleAufgabeId is
        /// given, then always chooses the current exam subject from fachId and istPraesentation.
        /// </summary>
        public void SetAbschlussarbeiten(IEnumerable<ZentraleAufgabeType> aufgaben = null, int? zentraleAufgabeId = null, int? fachId = null, bool istPraesentation = false)
        {
            


            if (zentraleAufgabeId != null)
            {
                // The student's saved task entries for this central work, which the loop matches
                // before creating placeholders.
                var vorhanden = EncDataAccess.Instance.CurrentUserDataService.SchuelerAbschlussArbeitHRService.GetItemsBySchuelerIdAndZentraleAbschlussArbeitId(SchuelerItemType.SchuelerID, zentraleAufgabeId.Value);

                AbschlussArbeiten = new Dictionary<string, SchuelerAbschlussArbeitHRType>();
                MappingZentraleAbschlussarbeitToZentraleAufgabeType = new Dictionary<int, ZentraleAufgabeType>();
                if (aufgaben != null)
                {
                    // Each task reuses the saved entry with the same task and work IDs or gets a
                    // new one; a ZentraleAufgabeId that appears twice in aufgaben makes
                    // Dictionary.Add throw.
                    aufgaben.ToList().ForEach(x =>
                    {

                        SchuelerAbschlussArbeitHRType res = vorhanden.FirstOrDefault(xx => xx.ZentraleAufgabeId == x.ZentraleAufgabeId && xx.ZentraleAbschlussArbeitId == x.ZentraleAbschlussArbeitId);
                        if (res != null)
                        {
                            AbschlussArbeiten.Add(x.ZentraleAufgabeId.ToString(), res);
                        }
                        else
                        {
                            // Punkte -1 marks the task as not yet scored, so BerechnePunkte skips
                            // it; fachId.Value requires a fachId whenever a new entry has to be
                            // created.
                            var item = new SchuelerAbschlussArbeitHRType()
                            {
                                Punkte = -1,
                                ZentraleAufgabeId = x.ZentraleAufgabeId,
                                ZentraleAbschlussArbeitId = x.ZentraleAbschlussArbeitId,
                                SchuelerId = SchuelerItemType.SchuelerID,
                                FachId = fachId.Value,
                                HalbjahrId = EncDataAccess.Instance.HalbjahrId,
                            };
                            AbschlussArbeiten.Add(x.ZentraleAufgabeId.ToString(), item);
                            // The new placeholder is registered with the data service right away,
                            // not only kept in the dictionary.
                            EncDataAccess.Instance.CurrentUserDataService.SchuelerAbschlussArbeitHRService.Add(item);
                        }
                        MappingZentraleAbschlussarbeitToZentraleAufgabeType.Add(x.ZentraleAufgabeId, x);
                    });
                }
            }

            // Both IDs stay 0 when no branch matches, e.g. for a foreign language that is not the
            // student's first, and the search below then looks for a record with IDs 0 and 0.
            int pfFachId = 0;
            int pruefungsartId = 0;
            // The presentation flag takes precedence over the subject, so a German presentation
            // still maps to P4.
            if (istPraesentation)
            {
                pfFachId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P4_Id();
                pruefungsartId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsart_Praesentation_Id();
            }
            else if (fachId == EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachId_GetDeutsch())
            {
                pfFachId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P1_Id();
                pruefungsartId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsart_Keineintrag_Id();
            }
            else if (fachId == EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachId_GetMathe())
            {
                pfFachId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P2_Id();
                pruefungsartId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsart_Keineintrag_Id();
            }
            else if (fachId.HasValue && EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachIds_FaechergruppeFremdsprachen().Contains(fachId.Value))
            {
                // Only the student's first foreign language maps to P3 with the foreign-language
                // exam type.
                if (SchuelerItemType.ErsteFremdspracheFachId == fachId)
                {
                    pfFachId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P3_Id();
                    pruefungsartId = EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsart_Fremdsprache_Id();
                }
            }


            

            // A record must match both the exam subject and the exam type to be reused.
            AktuellesPruefungsFach = PruefungsFaecher.FirstOrDefault(x => x.PruefungsfachID == pfFachId && x.PruefungsArtID == pruefungsartId);
            if (AktuellesPruefungsFach == null)
            {
                // A newly created record is added both to the service and to PruefungsFaecher, so
                // a later call with the same arguments finds it instead of creating another.
                AktuellesPruefungsFach = new PruefungsfachSchuelerType()
                {
                    PruefungsfachID = pfFachId,
                    FachID = fachId,
                    PruefungsArtID = pruefungsartId,
                    SchuelerID = SchuelerItemType.SchuelerID,
                    TypArbeit = 1
                };

                EncDataAccess.Instance.CurrentUserDataService.PruefungsfachService.Add(AktuellesPruefungsFach);
                PruefungsFaecher.Add(AktuellesPruefungsFach);
            }
        }
        public KursZentraleAbschlussarbeitViewModel(KursDatenType kursDaten)
        {
            KursDatenType = kursDaten;
            // The student is loaded from the course data's SchuelerID; the exam-subject load below
            // depends on it.
            SchuelerItemType = EncDataAccess.Instance.SchuelerService.GetSchuelerById(kursDaten.SchuelerID);
            // A null result from the service becomes an empty list, which keeps the Add call in
            // SetAbschlussarbeiten working.
            PruefungsFaecher = EncDataAccess.Instance.CurrentUserDataService.PruefungsfachService.GetItemsBySchuelerId(SchuelerItemType.SchuelerID)?.ToList() ?? new List<PruefungsfachSchuelerType>();
        }

        public KursZentraleAbschlussarbeitViewModel(SchuelerItemType schueler)
        {
            SchuelerItemType = schueler;
            // Same loading as the course-data constructor, but the student is given and
            // KursDatenType stays null.
            PruefungsFaecher = EncDataAccess.Instance.CurrentUserDataService.PruefungsfachService.GetItemsBySchuelerId(schueler.SchuelerID)?.ToList() ?? new List<PruefungsfachSchuelerType>();
        }

        /// <summary>
        /// Maps a task ID to its task and is filled alongside AbschlussArbeiten; it stays null
        /// until SetAbschlussarbeiten runs with a zentraleAufgabeId.
        /// </summary>
        public Dictionary<int, ZentraleAufgabeType> MappingZentraleAbschlussarbeitToZentraleAufgabeType;
        private PruefungsfachSchuelerType _aktuellesPruefungsFach;
        private string _Note;
        private bool _HasErrorMessage;
        private string _NotenErrorTextIcon;
        private string _NotenErrorText;
    }
}
