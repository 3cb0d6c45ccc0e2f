/*
 * Runs each entry job of the client on the sample data and then checks the teacher's stored data.
 * Seite logs in on a fresh copy of the file and builds the main view model in the chosen entry
 * mode. Klassenerfassung narrows that to the class page, Reiter picks one tab by its type and
 * Schueler picks one row by SchuelerID. The login goes through the shared EncDataAccess singleton,
 * so every test logs in before it reads Daten.
 */
using System;
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// One test per job, through the view models as the program builds them after the login on the
    /// sample data; what is checked is what lands in the teacher's data.
    /// </summary>
    public class ErfassungTests
    {
        /// <summary>
        /// Evaluated on each access, so it always reads the data of the most recent login and not
        /// the data from the moment the class was loaded.
        /// </summary>
        private static CurrentUserDataService Daten => EncDataAccess.Instance.CurrentUserDataService;

        /// <summary>
        /// Logs in and chooses the entry mode, as the picker on the main page does.
        /// </summary>
        internal static EncViewModelBase Seite(ErfassungModeEnum modus)
        {
            Beispiel.Anmelden();
            // ActiveViewModel is read after the initializer has set ErfassungMode, so it is the
            // page for that mode.
            return new EncMainViewModel { ErfassungMode = modus }.ActiveViewModel;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the class mode yields a different page type.
        /// </summary>
        private static KlassenerfassungViewModel Klassenerfassung() => (KlassenerfassungViewModel)Seite(ErfassungModeEnum.Klassenweise);

        /// <summary>
        /// Single throws when the page has no tab of type T or has more than one, so each tab type
        /// must occur exactly once.
        /// </summary>
        private static T Reiter<T>(KlassenerfassungViewModel seite) => seite.SubViewModels.OfType<T>().Single();

        /// <summary>
        /// Looks only in the class the tab currently shows; Single fails if that class lacks the
        /// student or lists the student twice.
        /// </summary>
        private static SchuelerViewModel Schueler(KlassenerfassungSubViewModelBase reiter, int id) => reiter.Klasse.SchuelerList.Single(s => s.Model.SchuelerID == id);

        [Fact]
        public void Login_starts_with_Kurserfassung_and_offers_Klassenerfassung()
        {
            Beispiel.Anmelden();
            // No ErfassungMode is set here, so ActiveViewModel is the page the main view model
            // starts with.
            var seite = new EncMainViewModel();

            Assert.True(seite.ShowKursErfassung && seite.ShowKlassenErfassung && !seite.ShowZentraleAbschlussarbeiten);
            Assert.IsType<KursNotenerfassungViewModel>(seite.ActiveViewModel);
        }

        [Fact]
        public void Kursnote_and_Fehlstunden_are_stored_in_the_KursDaten()
        {
            var seite = (KursNotenerfassungViewModel)Seite(ErfassungModeEnum.Kursweise);
            // The row of student 3 in the course that is selected on opening.
            var zeile = seite.SelectedKurs.SchuelerKursData.Single(k => k.SchuelerModel.SchuelerID == 3);

            // Each setter writes straight into the stored KursDaten with no separate save step,
            // which the lookup below confirms.
            zeile.SchulnoteID = 2;
            zeile.FehlstundenGesamt = 4;
            zeile.FehlstundenUnentschuldigt = 2;

            // Single passes only because the sample gives student 3 exactly one KursDaten entry.
            var kursDaten = Daten.KursDatenService.GetItemsBySchuelerId(3).Single();
            Assert.Equal(new int?[] { 2, 4, 2 }, new int?[] { kursDaten.SchulnoteID, kursDaten.FehlstundenGesamt, kursDaten.FehlstundenUnentschuldigt });
            Assert.True(seite.SaveCommand.CanExecute(null));

            // Without a selected course the calculation has nothing to do.
            seite.SelectedKurs = null;
            // The command is static and works on the selected course; with SelectedKurs null it
            // must return without throwing.
            KursNotenerfassungViewModel.NotenBerechnenCommand.Execute(null);
        }

        [Fact]
        public void Kompetenzen_cancel_restores_and_apply_keeps()
        {
            var noten = Reiter<NotenViewModel>(Klassenerfassung());
            // The Deutsch entry of student 1, a subject that has competence groups to edit.
            var deutsch = Schueler(noten, 1).FachNoten.Single(f => f.FachBezeichnung == "Deutsch");
            // Taken from the stored data before editing, so the checks below see whether the
            // dialog wrote into this same object; it starts at "2".
            var platzhalter = Daten.KursDatenService.GetItemsBySchuelerId(1).First().Kompetenzgruppen[0].Kompetenzen[0].Platzhalter[0];

            // Opens the competence editor for the subject in CurrentKompetenzen; it is opened
            // again for the second round because cancel closes it.
            noten.MultinotenKursEditCommand.Execute(deutsch);
            noten.CurrentKompetenzen.FlattenedList[0].SchulnoteId = 3;
            // Cancel drops the edited grade 3, so the stored placeholder keeps "2".
            noten.CurrentKompetenzen.CancelCommand.Execute(null);
            Assert.Equal("2", platzhalter.Wert);

            noten.MultinotenKursEditCommand.Execute(deutsch);
            noten.CurrentKompetenzen.FlattenedList[0].SchulnoteId = 3;
            // Apply writes the grade as the text "3" into the placeholder and closes the editor.
            noten.CurrentKompetenzen.ApplyCommand.Execute(null);
            Assert.Equal("3", platzhalter.Wert);
            Assert.False(noten.CurrentKompetenzen.IsOpen);

            // A subject without competence groups applies only its grade.
            noten.MultinotenKursEditCommand.Execute(Schueler(noten, 1).FachNoten.Single(f => f.FachBezeichnung == "Mathematik"));
            // Mathematik has no competences to edit, yet apply still closes the editor.
            noten.CurrentKompetenzen.ApplyCommand.Execute(null);
            Assert.False(noten.CurrentKompetenzen.IsOpen);
        }

        [Fact]
        public void Klassenerfassung_selects_the_first_Klasse_and_shows_the_tabs_of_its_configuration()
        {
            var seite = Klassenerfassung();

            // The first class of the list is selected when the page opens.
            Assert.Equal("10a", seite.SelectedKlasse.Model.KlasseBezeichnung);
            Assert.All(seite.SubViewModels.OfType<KlassenerfassungSubViewModelBase>(), reiter => Assert.True(reiter.IsVisible));
            // The grades tab is the one shown first.
            Assert.IsType<NotenViewModel>(seite.CurrentSubViewModel);
        }

        [Fact]
        public void Klassenerfassung_without_a_Klasse_hides_and_empties_the_tabs()
        {
            var seite = Klassenerfassung();

            // The class is cleared first and then another tab is opened, so the checks also cover
            // a tab that is opened while no class is selected.
            seite.SelectedKlasse = null;
            seite.CurrentSubViewModelIndex = seite.SubViewModels.IndexOf(Reiter<EignungViewModel>(seite));

            Assert.All(seite.SubViewModels.OfType<KlassenerfassungSubViewModelBase>(), reiter => Assert.False(reiter.IsVisible));
            Assert.Empty(Reiter<KopfnotenViewModel>(seite).SchuelerMitKopfnoten);
            Assert.Empty(Reiter<KompetenzenFoerderprognoseViewModel>(seite).SchuelerMitKompetenzenFoerderprognose);
        }

        [Fact]
        public void Noten_tab_shows_the_P_subjects_of_the_class_switched_to_and_no_per_course_student()
        {
            // Tabs of earlier tests, held only weakly by the messenger, would reload the class too.
            GC.Collect();
            // Waiting for finalizers after the collection lets the dead tab objects go, so the
            // messenger finds their weak references dead and drops them before the class switch
            // below sends its message.
            GC.WaitForPendingFinalizers();
            var seite = Klassenerfassung();
            var noten = Reiter<NotenViewModel>(seite);

            // Switching to 9b reloads the grades tab for that class.
            seite.SelectedKlasse = seite.Klassen.Single(k => k.Model.KlasseBezeichnung == "9b");

            Assert.Equal(new[] { "P", "WP" }, noten.KursArten.Select(k => k.KatalogSchluessel));
            Assert.Equal("P", noten.SelectedKursArt.KatalogSchluessel);
            Assert.Equal(new[] { "Deutsch", "Mathematik" }, noten.Klasse.Faecher.OrderBy(f => f));
            // Students with course-wise grade entry are left out of the class grade list.
            Assert.DoesNotContain(noten.Klasse.SchuelerList, s => s.Model.NotenerfassungKursweise == true);
        }

        [Fact]
        public void Fachnote_is_stored_in_the_KursDaten()
        {
            // The Mathematik entry of student 2 on the grades tab.
            var fach = Schueler(Reiter<NotenViewModel>(Klassenerfassung()), 2).FachNoten.Single(f => f.FachBezeichnung == "Mathematik");

            // This is how the grade column's picker sets the grade.
            fach.KursNoten.Single().SchulnoteID = 4;
            // ApplyChanges carries the course grade into the stored KursDaten and into the display
            // text; the assertions below read both.
            fach.ApplyChanges();

            Assert.Equal(4, Daten.KursDatenService.GetItems(2).Single(k => k.SchuelerID == 2).SchulnoteID);
            Assert.Equal("4", fach.NotenDisplayText);
        }

        [Fact]
        public void Gesamtnoten_show_the_stored_grades_of_the_Berufsschueler()
        {
            var reiter = Reiter<GesamtnotenViewModel>(Klassenerfassung());
            // The row of student 2, a vocational-school student whose overall grades the tab
            // shows.
            var kopfnoten = Schueler(reiter, 2).KopfnotenGesamtnoten;

            Assert.True(reiter.IsVisible);
            // Assert.Same requires the very stored Kopfnoten object and not a copy, so edits made
            // through the row reach the data directly.
            Assert.Same(Daten.KopfnotenService.GetItemsBySchuelerId(2).Single(), kopfnoten.Model);
            Assert.Equal(2.5m, kopfnoten.Model.GesamtNoteBBU);
        }

        [Fact]
        public void Fehlzeiten_are_stored_for_the_Schueler()
        {
            var fehlzeiten = Schueler(Reiter<FehlzeitenViewModel>(Klassenerfassung()), 2).FehlzeitenVerspaetungen;

            // Each setter writes through to the stored Fehlzeiten row at once.
            fehlzeiten.FehltageGesamt = 10;
            fehlzeiten.FehltageUnentschuldigt = 4;
            fehlzeiten.AnzahlVerspaetungen = 2;

            var zeile = Daten.FehlzeitenService.GetFehlzeitenBySchuelerId(2).Single();
            // The stored fields are short?, so the expected array is short? too; the int literals
            // convert implicitly because they are constants in range.
            Assert.Equal(new short?[] { 10, 4, 2 }, new[] { zeile.FehltageGesamt, zeile.FehltageUnentschuldigt, zeile.Anzahlverspaetungen });
        }

        [Fact]
        public void Bemerkungen_are_added_to_and_deleted_from_the_selected_Schueler()
        {
            var reiter = Reiter<BemerkungenViewModel>(Klassenerfassung());
            var anna = Schueler(reiter, 1);
            var ben = Schueler(reiter, 2);
            reiter.SelectedItems.Add(anna);
            // Both students are selected, so the add command acts on two rows.
            reiter.SelectedItems.Add(ben);

            reiter.AddBemerkungenCommand.Execute(null);
            // Single fails unless the catalog query returns exactly one comment.
            reiter.SelectedBemerkungenToAdd.Add(EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenDerSchule(1).Single());
            reiter.ApplyCommand.Execute(null);

            // The entry stored for student 2 refers to ZeugnisBemerkungDerSchuleID 1.
            Assert.Equal(1, Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(2, 102).Single().ZeugnisBemerkungDerSchuleID);
            // Student 1 received the comment too; it is appended last as a school comment view
            // model.
            Assert.IsType<SchulZeugnisBemerkungViewModel>(anna.Bemerkungen.Last());

            reiter.SelectedItems.Remove(anna);
            // Only student 2 is still selected, so delete removes that student's comments and
            // leaves student 1's as they are.
            reiter.DeleteBemerkungenCommand.Execute(null);

            Assert.Empty(Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(2, 102));
            // Student 1's entries, the added comment included, are untouched: three remain.
            Assert.Equal(3, Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(1, 101).Count());
        }

        [Fact]
        public void Prognose_and_versetzungsgefaehrdende_Faecher_are_stored_for_the_Schueler()
        {
            var reiter = Reiter<EignungViewModel>(Klassenerfassung());
            // Only student 2 is selected, so both dialogs act on that student alone.
            reiter.SelectedItems.Add(Schueler(reiter, 2));

            // Opens the prognosis dialog; the tab's ApplyCommand then stores the choice.
            reiter.ZuweisenCommand.Execute(null);
            // The last transfer type offered, stored as VersetzungID 3 according to the assertion
            // below.
            reiter.PrognoseVersetzungDialogViewModel.SelectedVersetzungType = reiter.PrognoseVersetzungDialogViewModel.VersetzungItems.Last();
            reiter.ApplyCommand.Execute(null);

            // Opens the at-risk subjects dialog; the same ApplyCommand now applies this dialog.
            reiter.VersGefFaecherCommand.Execute(null);
            var dialog = reiter.VersetzunggefaehrderndeFaecherDialogViewModel;
            // Single: the dialog offers exactly one subject to add.
            dialog.SelectedFachItem = dialog.AllFaecher.Single();
            dialog.AddSelectedItemCommand.Execute(null);
            reiter.ApplyCommand.Execute(null);

            Assert.Equal(3, Daten.VersetzungEignungService.GetItems(2, 102).Single().VersetzungID);
            // Sorted, so the check does not depend on the order in which the subjects are stored.
            Assert.Equal(new[] { "Deutsch:3", "Mathematik:5" }, Daten.GefaehrdetesFachService.GetItemsBySchuelerId(2).Select(f => f.FachBezeichnung + ":" + f.SchulnoteID).OrderBy(f => f));
            // Applying closes the dialog by clearing its view model.
            Assert.Null(reiter.VersetzunggefaehrderndeFaecherDialogViewModel);
        }

        [Fact]
        public void Kopfnoten_cancel_restores_apply_keeps_and_both_close_the_dialog()
        {
            var seite = Klassenerfassung();
            var reiter = Reiter<KopfnotenViewModel>(seite);
            var ben = Schueler(reiter, 2);
            // Fetched before editing and checked after each round, so the test shows the dialog
            // writes into this same stored row.
            var zeile = Daten.KopfnotenService.GetItemsBySchuelerId(2).Single();

            reiter.EditCommand.Execute(ben);
            // Course selection on the page stays disabled while the edit dialog is open.
            Assert.False(seite.KursSelectionEnabled);
            reiter.CurrentEditViewModel.Kopfnoten.KompetenzSchulnoteId3 = 84;
            reiter.CurrentEditViewModel.CancelCommand.Execute(null);
            // Cancel leaves the stored value null and closes the dialog.
            Assert.Null(zeile.NullableKompetenzSchulnoteId3);
            Assert.Null(reiter.CurrentEditViewModel);

            reiter.EditCommand.Execute(ben);
            reiter.CurrentEditViewModel.Kopfnoten.KompetenzSchulnoteId3 = 84;
            reiter.CurrentEditViewModel.ApplyCommand.Execute(null);
            Assert.Equal(84, zeile.NullableKompetenzSchulnoteId3);
            Assert.Null(reiter.CurrentEditViewModel);
            // Closing the dialog turns course selection back on.
            Assert.True(seite.KursSelectionEnabled);
        }

        [Fact]
        public void VerbaleBeurteilung_is_stored_for_the_Schueler()
        {
            var reiter = Reiter<VerbaleBeurteilungViewModel>(Klassenerfassung());
            // SelectedSchueler follows the single entry in SelectedItems, so the text goes to
            // student 2.
            reiter.SelectedItems.Add(Schueler(reiter, 2));

            reiter.SelectedSchueler.VerbaleBeurteilung = "Ben arbeitet sorgfältig.";

            // The text is written through at once, with no apply step.
            Assert.Equal("Ben arbeitet sorgfältig.", Daten.VerbaleBeurteilungDesSchuelersService.GetVerbaleBeurteilung(2, 102));
        }

        [Fact]
        public void PruefungNote_is_stored_in_the_ProjektPruefung()
        {
            // Student 2 has exactly one project exam on this tab.
            var pruefung = Schueler(Reiter<ProjektPruefungenViewModel>(Klassenerfassung()), 2).ProjektPruefungen.Single();

            // The decimal grade is written straight into the stored exam row.
            pruefung.PruefungNote = 1.7m;

            Assert.Equal(1.7m, Daten.ProjektPruefungenService.GetItems(2, 102).Single().PruefungNote);
        }

        [Fact]
        public void Foerderprognose_cancel_restores_apply_keeps_and_both_close_the_dialog()
        {
            var reiter = Reiter<KompetenzenFoerderprognoseViewModel>(Klassenerfassung());
            var anna = Schueler(reiter, 1);
            // The last stored competence row of student 1, checked after each dialog round.
            var zeile = Daten.KompetenzenFoerderprognoseService.GetItemsBySchuelerId(1).Last();

            reiter.EditCommand.Execute(anna);
            reiter.CurrentEditViewModel.Kompetenzen.Last().SchulnotenID = 53;
            // The remark is set on the row itself and not on the edit view model, yet cancel
            // restores it as well.
            anna.FoerderprognoseBemerkung = "Rechnet sicher.";
            reiter.CurrentEditViewModel.CancelCommand.Execute(null);
            Assert.Null(zeile.NullableSchulnotenID);
            // The remark as it stands in the sample data.
            Assert.Equal("Liest flüssig.", anna.FoerderprognoseBemerkung);
            Assert.Null(reiter.CurrentEditViewModel);

            reiter.EditCommand.Execute(anna);
            reiter.CurrentEditViewModel.Kompetenzen.Last().SchulnotenID = 53;
            anna.FoerderprognoseBemerkung = "Rechnet sicher.";
            reiter.CurrentEditViewModel.ApplyCommand.Execute(null);
            Assert.Equal(53, zeile.NullableSchulnotenID);
            Assert.Equal("Rechnet sicher.", Daten.FoerderprognoseBemerkungDesSchuelersService.GetItems(1, 101).Single().FoerderprognoseBemerkung);
            // Setting the last competence completes this student's competence entry.
            Assert.True(anna.KompetenzenFoerderprognoseGesamt.IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst);
            Assert.Null(reiter.CurrentEditViewModel);
        }

        [Fact]
        public void Punkte_of_the_Abschlussarbeit_give_the_written_Note()
        {
            // Logs in on the sample with central final exams, whose start page is the final exams
            // page.
            Beispiel.Anmelden("beispiel-zentral.xml");
            var seite = (ZentraleAbschlussarbeitenViewModel)new EncMainViewModel().ActiveViewModel;
            var anna = seite.SelectedSchuelerListe.Single(s => s.SchuelerItemType.SchuelerID == 1);
            var ben = seite.SelectedSchuelerListe.Single(s => s.SchuelerItemType.SchuelerID == 2);
            // The tasks of final exam 1, passed to each row below.
            var aufgaben = EncDataAccess.Instance.KatalogService.ZentraleAufgabeService.GetItemsByZentraleAbschlussArbeitId(1);

            // This is how the grid prepares the row and enters the points of one task.
            anna.SetAbschlussarbeiten(aufgaben, 1, seite.SelectedKurs.Model.FachId);
            // Task "2" gets 25 points; BerechnePunkte then totals the row and derives the grades.
            anna.AbschlussArbeiten["2"].Punkte = 25;
            anna.BerechnePunkte();

            var pruefungsfach = Daten.PruefungsfachService.GetItemsBySchuelerId(1).Single();
            // The row's total of 40 points gives 2 both as the written grade and as the overall
            // grade.
            Assert.Equal(40m, pruefungsfach.PruefungsfachGesamtpunkteDecimal);
            Assert.Equal(2, pruefungsfach.SchriftlicheSchulnotenID);
            Assert.Equal(2, pruefungsfach.GesamtSchulnotenID);

            // Ben has no exam subject yet: preparing his row again adds it only once.
            ben.SetAbschlussarbeiten(aufgaben, 1, seite.SelectedKurs.Model.FachId);
            ben.SetAbschlussarbeiten(aufgaben, 1, seite.SelectedKurs.Model.FachId);
            Assert.Single(Daten.PruefungsfachService.GetItemsBySchuelerId(2));

            // Every parameter is optional.
            ben.SetAbschlussarbeiten();
        }
    }
}
