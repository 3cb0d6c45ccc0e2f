using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    /// <summary>
    /// Base of the services over the logged-in teacher's UserData. Gets hand out the stored rows
    /// themselves, so edits on them reach the file on Save. Add and Delete build a new array, which
    /// the service writes back into UserData.
    /// </summary>
    public abstract class UserDataServiceBase
    {
        protected readonly UnzippedFrameExportDataLehrerUserData _userData;

        protected UserDataServiceBase(UnzippedFrameExportDataLehrerUserData userData)
        {
            _userData = userData;
        }

        /// <summary>
        /// A null array reads as empty.
        /// </summary>
        protected static IEnumerable<T> Rows<T>(T[] rows)
        {
            return rows ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// A row already stored (the same object) is not added a second time.
        /// </summary>
        protected static T[] Add<T>(T[] rows, T item)
        {
            return Rows(rows).Contains(item) ? rows : Rows(rows).Concat(new[] { item }).ToArray();
        }

        protected static T[] Delete<T>(T[] rows, T item)
        {
            return Rows(rows).Where(a => !Equals(a, item)).ToArray();
        }
    }
}
