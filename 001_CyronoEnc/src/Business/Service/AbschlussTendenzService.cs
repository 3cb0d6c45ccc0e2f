using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class AbschlussTendenzService : KatalogDataServiceBase
    {
        public AbschlussTendenzService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        {
        }

        private IEnumerable<AbschlussTendenzType> GetItems()
        {
            return _katalogData.AbschlussTendenz ?? Enumerable.Empty<AbschlussTendenzType>();
        }

        /// <summary>
        /// Null when the catalogue has no entry with the id.
        /// </summary>
        public AbschlussTendenzType GetValue(int id)
        {
            return GetItems().FirstOrDefault(a => a.AbschlussTendenzID == id);
        }

        /// <summary>
        /// The qualifications that UsfBkAbschlussTendenz allows for the school form's short name,
        /// in catalogue order.
        /// </summary>
        public IEnumerable<AbschlussTendenzType> GetAbschlusstendezBySchulform(string schulform)
        {
            var ids = (_katalogData.UsfBkAbschlussTendenz ?? Enumerable.Empty<UsfBkAbschlussTendenzType>())
                .Where(a => a.UsfBkKurzname == schulform && a.AbschlussTendenzId != null)
                .SelectMany(a => a.AbschlussTendenzId)
                .ToList();
            return GetItems().Where(a => ids.Contains(a.AbschlussTendenzID));
        }

        /// <summary>
        /// The qualifications with the given ids, in catalogue order. The subject does not narrow
        /// the list: a presentation course has no exam of its own subject.
        /// </summary>
        public IEnumerable<AbschlussTendenzType> GetAbschlusstendezByIdList(int fachId, IEnumerable<int> ids)
        {
            return GetItems().Where(a => ids.Contains(a.AbschlussTendenzID));
        }
    }
}
