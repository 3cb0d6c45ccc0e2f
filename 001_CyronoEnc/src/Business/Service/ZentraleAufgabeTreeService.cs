/*
 * Queries the central task tree in the catalog data, which is stored as parent-child link rows. It
 * answers whether an id appears as a child and which rows hang under a given parent.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class ZentraleAufgabeTreeService : KatalogDataServiceBase
    {
        public ZentraleAufgabeTreeService(UnzippedFrameExportDataKatalogData katalogData) : base(katalogData)
        { }

        /// <summary>
        /// Missing tree data counts as no child.
        /// </summary>
        public bool ChildAufgabeExists(int id)
        {
            var items = _katalogData.ZentraleAufgabeTree;
            if (items == null)
                return false;
            return items.Any(a => a.ChildZentraleAufgabeId == id);
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the tree data is missing. Otherwise it returns
        /// a lazy filter, which is empty when the parent has no children.
        /// </summary>
        public IEnumerable<ZentraleAufgabeTreeType> GetTreeItemsByParentId(int parentId)
        {
            var items = _katalogData.ZentraleAufgabeTree;
            if (items == null)
                return null;
            return items
                .Where(a => a.ParentZentraleAufgabeId == parentId);
        }
    }
}
