/*
 * Tests the login. A correct Kuerzel and password load that teacher's data from a copy of the
 * file. A wrong user or password returns an error with its own message and leaves nobody logged
 * in. Failed attempts on the login dialog build a lockout that grows with each failure.
 */
using System.Linq;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class EncDataAccessTests
    {
        [Fact]
        public void Login_with_Kuerzel_and_password_loads_the_data_of_the_Lehrer()
        {
            var daten = Beispiel.Anmelden();

            Assert.True(daten.IsLoggedIn);
            Assert.Equal("Müller, Eva", daten.UserName);
            Assert.Equal(3, daten.CurrentUserDataService.KurseService.GetKurseByFachLehrerKuerzel("MUE").Count());
        }

        [Theory]
        [InlineData("MUE", "Schule2024:falsch", "Das angegebene Passwort ist ungültig.")]
        [InlineData("XYZ", "Schule2024:geheim", "Der angegebene Benutzer ist falsch.")]
        [InlineData("MUE", "geheim", "Das angegebene Passwort ist falsch.")]
        public void Wrong_login_is_refused(string benutzer, string passwort, string meldung)
        {
            // Each case loads a fresh copy, so a failed attempt leaves the sample file as it was.
            var ergebnis = EncDataAccess.Instance.LoadData(Beispiel.Kopie(), benutzer, passwort);

            Assert.Equal(ResultObject.ResultStatus.Error, ergebnis.Status);
            Assert.Equal(meldung, ergebnis.MessageText);
            Assert.False(EncDataAccess.Instance.IsLoggedIn);
        }

        [Fact]
        public void Each_failed_login_blocks_30_seconds_longer_until_a_login_succeeds()
        {
            var login = new LoginViewModel();
            // The counter is reset first because it outlives one LoginViewModel instance, as the
            // last assertion shows, so earlier tests could have left it raised.
            login.ResetIncorrectLoginCounter();

            login.IncrementIncorrectLogins();
            login.IncrementIncorrectLogins();
            Assert.True(login.UserIsBlocked);
            // Two failures give 2 × 30 = 60 seconds of waiting.
            Assert.Equal(60, login.WaitCounter);

            login.ResetIncorrectLoginCounter();
            login.IncrementIncorrectLogins();
            Assert.Equal(30, login.WaitCounter);

            // A login dialog opened again within the lockout is still blocked.
            Assert.True(new LoginViewModel().UserIsBlocked);
        }
    }
}
