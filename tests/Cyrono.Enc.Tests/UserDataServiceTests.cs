/*
 * Checks that a service over an empty Lehrer object reads no Fehlzeiten, and that adding one row
 * instance twice stores it only once in that Lehrer's user data.
 */
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class UserDataServiceTests
    {
        [Fact]
        public void Get_on_an_empty_array_is_empty_and_Add_writes_back_once()
        {
            var lehrer = new UnzippedFrameExportDataLehrer();
            var service = new CurrentUserDataService(lehrer).FehlzeitenService;
            Assert.Empty(service.GetFehlzeitenBySchuelerId(7));

            var row = new FehlzeitenType { SchuelerID = 7 };
            service.Add(row);
            // The second Add of the same instance must not create a duplicate.
            service.Add(row);

            Assert.Same(row, Assert.Single(lehrer.UserData.Fehlzeiten));
            Assert.Same(row, Assert.Single(service.GetFehlzeitenBySchuelerId(7)));
        }
    }
}
