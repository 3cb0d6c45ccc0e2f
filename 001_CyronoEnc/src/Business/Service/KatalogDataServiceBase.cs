using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    /// <summary>
    /// Base of the services that read the catalogues of the data file.
    /// </summary>
    public abstract class KatalogDataServiceBase
    {
        protected readonly UnzippedFrameExportDataKatalogData _katalogData;

        protected KatalogDataServiceBase(UnzippedFrameExportDataKatalogData katalogData)
        {
            _katalogData = katalogData;
        }
    }
}
