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
    /// Ein Test je Aufgabe, durch die View-Models, wie das Programm sie nach der Anmeldung an den
    /// Beispieldaten baut; geprüft wird, was in den Daten der Lehrkraft landet.
    /// </summary>
    public class ErfassungTests
    {
        private static CurrentUserDataService Daten => EncDataAccess.Instance.CurrentUserDataService;

        /// <summary>
        /// Meldet an und wählt die Erfassungsart, wie es die Auswahl auf der Hauptseite tut.
        /// </summary>
        internal static EncViewModelBase Seite(ErfassungModeEnum modus)
        {
            Beispiel.Anmelden();
            return new EncMainViewModel { ErfassungMode = modus }.ActiveViewModel;
        }

        private static KlassenerfassungViewModel Klassenerfassung() => (KlassenerfassungViewModel)Seite(ErfassungModeEnum.Klassenweise);

        private static T Reiter<T>(KlassenerfassungViewModel seite) => seite.SubViewModels.OfType<T>().Single();

        private static SchuelerViewModel Schueler(KlassenerfassungSubViewModelBase reiter, int id) => reiter.Klasse.SchuelerList.Single(s => s.Model.SchuelerID == id);

        [Fact]
        public void Anmeldung_beginnt_mit_der_Kurserfassung_und_bietet_die_Klassenerfassung_an()
        {
            Beispiel.Anmelden();
            var seite = new EncMainViewModel();

            Assert.True(seite.ShowKursErfassung && seite.ShowKlassenErfassung && !seite.ShowZentraleAbschlussarbeiten);
            Assert.IsType<KursNotenerfassungViewModel>(seite.ActiveViewModel);
        }

        [Fact]
        public void Kursnote_und_Fehlstunden_landen_in_den_Kursdaten()
        {
            var seite = (KursNotenerfassungViewModel)Seite(ErfassungModeEnum.Kursweise);
            var zeile = seite.SelectedKurs.SchuelerKursData.Single(k => k.SchuelerModel.SchuelerID == 3);

            zeile.SchulnoteID = 2;
            zeile.FehlstundenGesamt = 4;
            zeile.FehlstundenUnentschuldigt = 2;

            var kursDaten = Daten.KursDatenService.GetItemsBySchuelerId(3).Single();
            Assert.Equal(new int?[] { 2, 4, 2 }, new int?[] { kursDaten.SchulnoteID, kursDaten.FehlstundenGesamt, kursDaten.FehlstundenUnentschuldigt });
            Assert.True(seite.SaveCommand.CanExecute(null));
        }

        [Fact]
        public void Kompetenzen_Abbrechen_stellt_zurueck_Uebernehmen_behaelt()
        {
            var noten = Reiter<NotenViewModel>(Klassenerfassung());
            var deutsch = Schueler(noten, 1).FachNoten.Single(f => f.FachBezeichnung == "Deutsch");
            var platzhalter = Daten.KursDatenService.GetItemsBySchuelerId(1).First().Kompetenzgruppen[0].Kompetenzen[0].Platzhalter[0];

            noten.MultinotenKursEditCommand.Execute(deutsch);
            noten.CurrentKompetenzen.FlattenedList[0].SchulnoteId = 3;
            noten.CurrentKompetenzen.CancelCommand.Execute(null);
            Assert.Equal("2", platzhalter.Wert);

            noten.MultinotenKursEditCommand.Execute(deutsch);
            noten.CurrentKompetenzen.FlattenedList[0].SchulnoteId = 3;
            noten.CurrentKompetenzen.ApplyCommand.Execute(null);
            Assert.Equal("3", platzhalter.Wert);
            Assert.False(noten.CurrentKompetenzen.IsOpen);
        }

        [Fact]
        public void Klassenerfassung_waehlt_die_Klasse_und_zeigt_die_Reiter_ihrer_Einstellungen()
        {
            var seite = Klassenerfassung();

            Assert.Equal("10a", seite.SelectedKlasse.Model.KlasseBezeichnung);
            Assert.All(seite.SubViewModels.OfType<KlassenerfassungSubViewModelBase>(), reiter => Assert.True(reiter.IsVisible));
            Assert.IsType<NotenViewModel>(seite.CurrentSubViewModel);
        }

        [Fact]
        public void Fachnote_landet_in_den_Kursdaten()
        {
            var fach = Schueler(Reiter<NotenViewModel>(Klassenerfassung()), 2).FachNoten.Single(f => f.FachBezeichnung == "Mathematik");

            // So setzt die Auswahlliste der Notenspalte die Note.
            fach.KursNoten.Single().SchulnoteID = 4;
            fach.ApplyChanges();

            Assert.Equal(4, Daten.KursDatenService.GetItems(2).Single(k => k.SchuelerID == 2).SchulnoteID);
            Assert.Equal("4", fach.NotenDisplayText);
        }

        [Fact]
        public void Gesamtnoten_zeigen_die_gespeicherten_Noten_der_Berufsschueler()
        {
            var reiter = Reiter<GesamtnotenViewModel>(Klassenerfassung());
            var kopfnoten = Schueler(reiter, 2).KopfnotenGesamtnoten;

            Assert.True(reiter.IsVisible);
            Assert.Same(Daten.KopfnotenService.GetItemsBySchuelerId(2).Single(), kopfnoten.Model);
            Assert.Equal(2.5m, kopfnoten.Model.GesamtNoteBBU);
        }

        [Fact]
        public void Fehlzeiten_landen_in_den_Fehlzeiten_des_Schuelers()
        {
            var fehlzeiten = Schueler(Reiter<FehlzeitenViewModel>(Klassenerfassung()), 2).FehlzeitenVerspaetungen;

            fehlzeiten.FehltageGesamt = 10;
            fehlzeiten.FehltageUnentschuldigt = 4;
            fehlzeiten.AnzahlVerspaetungen = 2;

            var zeile = Daten.FehlzeitenService.GetFehlzeitenBySchuelerId(2).Single();
            Assert.Equal(new short?[] { 10, 4, 2 }, new[] { zeile.FehltageGesamt, zeile.FehltageUnentschuldigt, zeile.Anzahlverspaetungen });
        }

        [Fact]
        public void Bemerkungen_werden_den_gewaehlten_Schuelern_hinzugefuegt_und_geloescht()
        {
            var reiter = Reiter<BemerkungenViewModel>(Klassenerfassung());
            var anna = Schueler(reiter, 1);
            var ben = Schueler(reiter, 2);
            reiter.SelectedItems.Add(anna);
            reiter.SelectedItems.Add(ben);

            reiter.AddBemerkungenCommand.Execute(null);
            reiter.SelectedBemerkungenToAdd.Add(EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetZeugnisBemerkungenDerSchule(1).Single());
            reiter.ApplyCommand.Execute(null);

            Assert.Equal(1, Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(2, 102).Single().ZeugnisBemerkungDerSchuleID);
            Assert.IsType<SchulZeugnisBemerkungViewModel>(anna.Bemerkungen.Last());

            reiter.SelectedItems.Remove(anna);
            reiter.DeleteBemerkungenCommand.Execute(null);

            Assert.Empty(Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(2, 102));
            Assert.Equal(3, Daten.ZeugnisBemerkungenDesSchuelersService.GetZeugnisBemerkungenDesSchuelerses(1, 101).Count());
        }

        [Fact]
        public void Prognose_und_versetzungsgefaehrdende_Faecher_landen_beim_Schueler()
        {
            var reiter = Reiter<EignungViewModel>(Klassenerfassung());
            reiter.SelectedItems.Add(Schueler(reiter, 2));

            reiter.ZuweisenCommand.Execute(null);
            reiter.PrognoseVersetzungDialogViewModel.SelectedVersetzungType = reiter.PrognoseVersetzungDialogViewModel.VersetzungItems.Last();
            reiter.ApplyCommand.Execute(null);

            reiter.VersGefFaecherCommand.Execute(null);
            var dialog = reiter.VersetzunggefaehrderndeFaecherDialogViewModel;
            dialog.SelectedFachItem = dialog.AllFaecher.Single();
            dialog.AddSelectedItemCommand.Execute(null);
            reiter.ApplyCommand.Execute(null);

            Assert.Equal(3, Daten.VersetzungEignungService.GetItems(2, 102).Single().VersetzungID);
            Assert.Equal(new[] { "Deutsch:3", "Mathematik:5" }, Daten.GefaehrdetesFachService.GetItemsBySchuelerId(2).Select(f => f.FachBezeichnung + ":" + f.SchulnoteID).OrderBy(f => f));
            Assert.Null(reiter.VersetzunggefaehrderndeFaecherDialogViewModel);
        }

        [Fact]
        public void Kopfnoten_Abbrechen_stellt_zurueck_Uebernehmen_behaelt_beide_schliessen_den_Dialog()
        {
            var seite = Klassenerfassung();
            var reiter = Reiter<KopfnotenViewModel>(seite);
            var ben = Schueler(reiter, 2);
            var zeile = Daten.KopfnotenService.GetItemsBySchuelerId(2).Single();

            reiter.EditCommand.Execute(ben);
            Assert.False(seite.KursSelectionEnabled);
            reiter.CurrentEditViewModel.Kopfnoten.KompetenzSchulnoteId3 = 84;
            reiter.CurrentEditViewModel.CancelCommand.Execute(null);
            Assert.Null(zeile.NullableKompetenzSchulnoteId3);
            Assert.Null(reiter.CurrentEditViewModel);

            reiter.EditCommand.Execute(ben);
            reiter.CurrentEditViewModel.Kopfnoten.KompetenzSchulnoteId3 = 84;
            reiter.CurrentEditViewModel.ApplyCommand.Execute(null);
            Assert.Equal(84, zeile.NullableKompetenzSchulnoteId3);
            Assert.Null(reiter.CurrentEditViewModel);
            Assert.True(seite.KursSelectionEnabled);
        }

        [Fact]
        public void Verbale_Beurteilung_landet_beim_Schueler()
        {
            var reiter = Reiter<VerbaleBeurteilungViewModel>(Klassenerfassung());
            reiter.SelectedItems.Add(Schueler(reiter, 2));

            reiter.SelectedSchueler.VerbaleBeurteilung = "Ben arbeitet sorgfältig.";

            Assert.Equal("Ben arbeitet sorgfältig.", Daten.VerbaleBeurteilungDesSchuelersService.GetVerbaleBeurteilung(2, 102));
        }

        [Fact]
        public void Projektpruefungsnote_landet_in_der_Projektpruefung()
        {
            var pruefung = Schueler(Reiter<ProjektPruefungenViewModel>(Klassenerfassung()), 2).ProjektPruefungen.Single();

            pruefung.PruefungNote = 1.7m;

            Assert.Equal(1.7m, Daten.ProjektPruefungenService.GetItems(2, 102).Single().PruefungNote);
        }

        [Fact]
        public void Foerderprognose_Abbrechen_stellt_zurueck_Uebernehmen_behaelt_beide_schliessen_den_Dialog()
        {
            var reiter = Reiter<KompetenzenFoerderprognoseViewModel>(Klassenerfassung());
            var anna = Schueler(reiter, 1);
            var zeile = Daten.KompetenzenFoerderprognoseService.GetItemsBySchuelerId(1).Last();

            reiter.EditCommand.Execute(anna);
            reiter.CurrentEditViewModel.Kompetenzen.Last().SchulnotenID = 53;
            anna.FoerderprognoseBemerkung = "Rechnet sicher.";
            reiter.CurrentEditViewModel.CancelCommand.Execute(null);
            Assert.Null(zeile.NullableSchulnotenID);
            Assert.Equal("Liest flüssig.", anna.FoerderprognoseBemerkung);
            Assert.Null(reiter.CurrentEditViewModel);

            reiter.EditCommand.Execute(anna);
            reiter.CurrentEditViewModel.Kompetenzen.Last().SchulnotenID = 53;
            anna.FoerderprognoseBemerkung = "Rechnet sicher.";
            reiter.CurrentEditViewModel.ApplyCommand.Execute(null);
            Assert.Equal(53, zeile.NullableSchulnotenID);
            Assert.Equal("Rechnet sicher.", Daten.FoerderprognoseBemerkungDesSchuelersService.GetItems(1, 101).Single().FoerderprognoseBemerkung);
            Assert.True(anna.KompetenzenFoerderprognoseGesamt.IstLeistungsdatenKompetenzenFoerderprognoseVollstaendigErfasst);
            Assert.Null(reiter.CurrentEditViewModel);
        }

        [Fact]
        public void Punkte_der_Abschlussarbeit_ergeben_die_schriftliche_Note()
        {
            Beispiel.Anmelden("beispiel-zentral.xml");
            var seite = (ZentraleAbschlussarbeitenViewModel)new EncMainViewModel().ActiveViewModel;
            var anna = seite.SelectedSchuelerListe.Single(s => s.SchuelerItemType.SchuelerID == 1);

            // So bereitet das Raster die Zeile vor und trägt die Punkte einer Aufgabe ein.
            anna.SetAbschlussarbeiten(EncDataAccess.Instance.KatalogService.ZentraleAufgabeService.GetItemsByZentraleAbschlussArbeitId(1), 1, seite.SelectedKurs.Model.FachId);
            anna.AbschlussArbeiten["2"].Punkte = 25;
            anna.BerechnePunkte();

            var pruefungsfach = Daten.PruefungsfachService.GetItemsBySchuelerId(1).Single();
            Assert.Equal(40m, pruefungsfach.PruefungsfachGesamtpunkteDecimal);
            Assert.Equal(2, pruefungsfach.SchriftlicheSchulnotenID);
            Assert.Equal(2, pruefungsfach.GesamtSchulnotenID);
        }
    }
}
