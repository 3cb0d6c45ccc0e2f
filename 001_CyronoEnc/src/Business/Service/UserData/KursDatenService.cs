/*
 * Reads KursDaten rows by course, by student, or by student and KursArt, all from the one
 * KursDaten array of the teacher's UserData.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class KursDatenService : UserDataServiceBase
    {
        public KursDatenService(UnzippedFrameExportDataLehrerUserData userData) : base(userData)
        {
        }

        public IEnumerable<KursDatenType> GetItems(int kursId)
        {
            return Rows(_userData.KursDaten).Where(a => a.KursID == kursId);
        }

        public IEnumerable<KursDatenType> GetItemsBySchuelerId(int schuelerId)
        {
            return Rows(_userData.KursDaten).Where(a => a.SchuelerID == schuelerId);
        }

        public IEnumerable<KursDatenType> GetItemsBySchuelerIdAndKursArtId(int schuelerId, int kursArtId)
        {
            // This narrows the student's rows further, so a row counts only when both SchuelerID
            // and KursArtID match.
            return GetItemsBySchuelerId(schuelerId).Where(a => a.KursArtID == kursArtId);
        }

        /// <summary>
        /// The row is edited in place; this marks it modified and stores it when it is not yet.
        /// </summary>
        public void UpdateItem(KursDatenType item)
        {
            // The flag is set before Add, so a row that is already in the array, which Add leaves
            // as it is, is still marked.
            item.modified = true;
            _userData.KursDaten = Add(_userData.KursDaten, item);
        }
    }
}
