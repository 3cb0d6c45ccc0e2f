/*
 * Drives the main window's view model and its pages against copied sample data, with message
 * dialogs replaced by a coordinator that records each text and returns an answer that each test
 * can set. The constructor puts that coordinator into the static DialogCoordinator.Instance and
 * points XDG_CONFIG_HOME at the directory of a fresh sample copy, where .NET on Unix derives the
 * ApplicationData folder from that variable. Dispose puts the earlier coordinator back. The tests
 * cover the recent-files list, encrypted saving, the logout prompt, the info dialog and the
 * correction between two absence counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels;
using Cyrono.Enc.Client.v2.ViewModels.Dialogs;
using Cyrono.Wpf.Framework.Controls.Dialogs;
using Xunit;

namespace Cyrono.Enc.Tests
{
    /// <summary>
    /// Through the MainViewModel, as the main window creates it. Messages go to a coordinator that
    /// records them and answers with the button set beforehand.
    /// </summary>
    public class HauptfensterTests : IDisposable
    {
        /// <summary>
        /// Every message path, synchronous or async, ends in ShowModalMessageExternal, while the
        /// dialog show and hide calls do nothing.
        /// </summary>
        private sealed class Koordinator : IDialogCoordinator
        {
            public List<string> Meldungen { get; } = new List<string>();
            /// <summary>
            /// Defaults to Affirmative, so confirmations pass unless a test sets another answer.
            /// </summary>
            public MessageDialogResult Antwort { get; set; } = MessageDialogResult.Affirmative;

            public MessageDialogResult ShowModalMessageExternal(object context, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative, LoginDialogSettings settings = null)
            {
                Meldungen.Add(message);
                return Antwort;
            }

            public Task<MessageDialogResult> ShowMessageAsync(object context, string title, string message) => Task.FromResult(ShowModalMessageExternal(context, title, message));
            public Task ShowMetroDialogAsync(object context, object dialog) => Task.CompletedTask;
            public Task HideMetroDialogAsync(object context, object dialog) => Task.CompletedTask;
        }

        private readonly Koordinator _koordinator = new Koordinator();
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the coordinator that
        /// was active before the swap below.
        /// </summary>
        private readonly IDialogCoordinator _bisher = DialogCoordinator.Instance;

        public HauptfensterTests()
        {
            DialogCoordinator.Instance = _koordinator;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetDirectoryName(Beispiel.Kopie()));
        }

        public void Dispose() => DialogCoordinator.Instance = _bisher;

        /// <summary>
        /// Reuses ErfassungTests.Seite for the course-wise entry page, and the cast expects that
        /// mode to give a KursNotenerfassungViewModel.
        /// </summary>
        private static KursNotenerfassungViewModel Kurserfassung() => (KursNotenerfassungViewModel)ErfassungTests.Seite(ErfassungModeEnum.Kursweise);

        [Fact]
        public void Start_page_lists_only_the_recent_files_that_exist()
        {
            var datei = Beispiel.Kopie();
            var liste = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "enc.userdata.cfg");
            // The recent list holds one file that exists and one that does not.
            File.WriteAllLines(liste, new[] { datei, datei + ".fehlt" });

            // A new MainViewModel opens on the StartViewModel, which is expected to read the list
            // and leave out the missing entry.
            var start = (StartViewModel)new MainViewModel().CurrentViewModel;

            Assert.Equal(new[] { datei }, start.LastOpenedFiles);
            Assert.True(start.HasRecentFiles);
            // After Deactivate the file must hold only the existing entry, so the filtered list is
            // written back.
            start.Deactivate();
            Assert.Equal(new[] { datei }, File.ReadAllLines(liste));
        }

        [Fact]
        public void Save_of_a_page_writes_the_file_encrypted_and_reports_success()
        {
            var main = new MainViewModel();
            var seite = Kurserfassung();
            var daten = EncDataAccess.Instance;
            // Sets the grade of pupil 3 to Schulnoten id 5, so that the reload below can show it
            // was saved.
            seite.SelectedKurs.SchuelerKursData.Single(k => k.SchuelerModel.SchuelerID == 3).SchulnoteID = 5;

            seite.SaveCommand.Execute(null);

            Assert.Contains("Speichern erfolgreich.", _koordinator.Meldungen);
            // The plain element name must not show up in the written file, meaning the data is not
            // stored as readable XML.
            Assert.DoesNotContain("<KursDaten>", File.ReadAllText(daten.FileName));
            // Reloading with the sample credentials must read the file back and return id 5.
            daten.LoadData(daten.FileName, Beispiel.Benutzer, Beispiel.Passwort);
            Assert.Equal(5, daten.CurrentUserDataService.KursDatenService.GetItemsBySchuelerId(3).Single().SchulnoteID);
        }

        [Fact]
        public void Logout_asks_only_with_changes_and_stays_on_cancel()
        {
            var main = new MainViewModel();
            Kurserfassung().SelectedKurs.SchuelerKursData.Single(k => k.SchuelerModel.SchuelerID == 3).FehlstundenGesamt = 7;
            // One edit makes the data changed, and the first answer is Negative.
            _koordinator.Antwort = MessageDialogResult.Negative;

            main.LogoutCommand.Execute(null);

            // One question was asked, and Negative keeps the user logged in.
            Assert.Single(_koordinator.Meldungen);
            Assert.True(EncDataAccess.Instance.IsLoggedIn);

            _koordinator.Antwort = MessageDialogResult.Affirmative;
            main.LogoutCommand.Execute(null);
            // The second Execute asks and logs out, and this third one asks nothing, so the count
            // stays at 2.
            main.LogoutCommand.Execute(null);

            Assert.Equal(2, _koordinator.Meldungen.Count);
            Assert.False(EncDataAccess.Instance.IsLoggedIn);
            Assert.IsType<StartViewModel>(main.CurrentViewModel);
        }

        [Fact]
        public void Info_shows_file_and_Lehrer_only_after_login_and_closes()
        {
            var main = new MainViewModel();
            // A load with a wrong password must leave the info view without a file name.
            EncDataAccess.Instance.LoadData(Beispiel.Kopie(), Beispiel.Benutzer, "Schule2024:falsch");
            Assert.Null(new InfoViewModel().FileName);
            // Logs in properly and returns the data access whose file name the dialog must show.
            var daten = Beispiel.Anmelden();

            main.ShowInfoCommand.Execute(null);
            var info = Assert.IsType<InfoViewModel>(main.DialogViewModel);
            Assert.Equal(daten.FileName, info.FileName);
            Assert.Equal("Müller, Eva", info.Lehrer);
            info.CloseCommand.Execute(null);

            // Close clears the dialog slot on the main view model.
            Assert.Null(main.DialogViewModel);
        }

        [Fact]
        public void FehlstundenGesamt_below_FehlstundenUnentschuldigt_lowers_them()
        {
            var zeile = Kurserfassung().SelectedKurs.SchuelerKursData.Single(k => k.SchuelerModel.SchuelerID == 3);
            zeile.FehlstundenGesamt = 4;
            zeile.FehlstundenUnentschuldigt = 3;

            // Gesamt 4 with Unentschuldigt 3 is consistent. Lowering Gesamt to 2 drops it below 3,
            // so one message is shown and Unentschuldigt is cut to 2.
            zeile.FehlstundenGesamt = 2;

            Assert.Single(_koordinator.Meldungen);
            Assert.Equal((short?)2, zeile.FehlstundenUnentschuldigt);
        }
    }
}
