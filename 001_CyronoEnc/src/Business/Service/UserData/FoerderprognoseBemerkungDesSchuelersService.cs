/*
 * Holds the remark rows per student and half-year. GetItems returns all stored rows of that pair,
 * which may be several.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class FoerderprognoseBemerkungDesSchuelersService : UserDataServiceBase
    {
        public FoerderprognoseBemerkungDesSchuelersService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<FoerderprognoseBemerkungDesSchuelersType> GetItems(int schuelerId, int schuelerHalbjahrId)
        {
            return Rows(_userData.FoerderprognoseBemerkungDesSchuelers).Where(a => a.SchuelerID == schuelerId && a.SchuelerHalbjahrID == schuelerHalbjahrId);
        }

        public void Add(FoerderprognoseBemerkungDesSchuelersType item)
        {
            // Add does not itself look up a row by student and half-year, so adding a new object
            // for a pair that already has one stores a second row.
            _userData.FoerderprognoseBemerkungDesSchuelers = Add(_userData.FoerderprognoseBemerkungDesSchuelers, item);
        }
    }
}
