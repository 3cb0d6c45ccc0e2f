using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ZeugnisBemerkungenDesSchuelersService : UserDataServiceBase
    {
        public ZeugnisBemerkungenDesSchuelersService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        #region Zeugnisbemerkungen

        public IEnumerable<ZeugnisBemerkungenDesSchuelersType> GetZeugnisBemerkungenDesSchuelerses(int schuelerId, int schuelerHalbjahrId)
        {
            // Both ids must match. Report remarks and supplement-sheet remarks live in separate
            // arrays and never mix.
            return Rows(_userData.ZeugnisBemerkungenDesSchuelers).Where(a => a.SchuelerID == schuelerId && a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }

        public void AddZeugnisBemerkungenDesSchuelers(ZeugnisBemerkungenDesSchuelersType item)
        {
            _userData.ZeugnisBemerkungenDesSchuelers = Add(_userData.ZeugnisBemerkungenDesSchuelers, item);
        }

        public void DeleteZeugnisBemerkungenDesSchuelers(ZeugnisBemerkungenDesSchuelersType item)
        {
            // Only the report-remark array is changed. A supplement-sheet row equal to item stays.
            _userData.ZeugnisBemerkungenDesSchuelers = Delete(_userData.ZeugnisBemerkungenDesSchuelers, item);
        }

        #endregion

        #region Zeugnisbeiblattbemerkungen

        public IEnumerable<ZeugnisBemerkungenDesSchuelersType> GetZeugnisBeiblattBemerkungenDesSchuelers(int schuelerId, int schuelerHalbjahrId)
        {
            // This uses the same row type as the report remarks but a separate array, so a row
            // added here does not appear among them.
            return Rows(_userData.ZeugnisBeiblattBemerkungenDesSchuelers).Where(a => a.SchuelerID == schuelerId && a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }

        public void AddZeugnisBeiblattBemerkungenDesSchuelers(ZeugnisBemerkungenDesSchuelersType item)
        {
            _userData.ZeugnisBeiblattBemerkungenDesSchuelers = Add(_userData.ZeugnisBeiblattBemerkungenDesSchuelers, item);
        }

        public void DeleteZeugnisBeiblattBemerkungenDesSchuelers(ZeugnisBemerkungenDesSchuelersType item)
        {
            // Only the supplement-sheet array is changed. The report remarks are left alone.
            _userData.ZeugnisBeiblattBemerkungenDesSchuelers = Delete(_userData.ZeugnisBeiblattBemerkungenDesSchuelers, item);
        }

        #endregion
    }
}
