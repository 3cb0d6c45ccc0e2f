using System.Linq;
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Xunit;

namespace Cyrono.Enc.Tests
{
    public class UserDataServiceTests
    {
        [Fact]
        public void GetAufLeeremArrayIstLeerUndAddSchreibtEinmalZurueck()
        {
            var lehrer = new UnzippedFrameExportDataLehrer();
            var service = new CurrentUserDataService(lehrer).FehlzeitenService;
            Assert.Empty(service.GetFehlzeitenBySchuelerId(7));

            var row = new FehlzeitenType { SchuelerID = 7 };
            service.Add(row);
            service.Add(row);

            Assert.Same(row, Assert.Single(lehrer.UserData.Fehlzeiten));
            Assert.Same(row, Assert.Single(service.GetFehlzeitenBySchuelerId(7)));
        }

        [Fact]
        public void DeleteSchreibtNurDasEigeneArrayZurueck()
        {
            var bemerkung = new ZeugnisBemerkungenDesSchuelersType { SchuelerID = 7, SchuelerHalbjahrID = 1 };
            var beiblatt = new ZeugnisBemerkungenDesSchuelersType { SchuelerID = 7, SchuelerHalbjahrID = 1 };
            var userData = new UnzippedFrameExportDataLehrerUserData
            {
                ZeugnisBemerkungenDesSchuelers = new[] { bemerkung },
                ZeugnisBeiblattBemerkungenDesSchuelers = new[] { beiblatt, new ZeugnisBemerkungenDesSchuelersType { SchuelerID = 8 } },
            };
            var service = new CurrentUserDataService(new UnzippedFrameExportDataLehrer { UserData = userData }).ZeugnisBemerkungenDesSchuelersService;

            service.DeleteZeugnisBeiblattBemerkungenDesSchuelers(beiblatt);

            Assert.Equal(8, Assert.Single(userData.ZeugnisBeiblattBemerkungenDesSchuelers).SchuelerID);
            Assert.Same(bemerkung, service.GetZeugnisBemerkungenDesSchuelerses(7, 1).Single());
        }
    }
}
