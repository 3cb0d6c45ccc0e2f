/*
 * Keeps student records in a list copied at construction and looks them up by student id, by class
 * id or by class-teacher abbreviation.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Business.Service
{
    public class SchuelerService
    {
        private readonly List<SchuelerItemType> _data;
        public SchuelerService(IEnumerable<SchuelerItemType> data)
        {
            _data = data.ToList();
        }

        public SchuelerItemType GetSchuelerById(int schuelerId)
        {
            // Returns null when no record matches, and the first record when several share the id.
            return _data.FirstOrDefault(a => a.SchuelerID == schuelerId);
        }

        public IEnumerable<SchuelerItemType> GetSchuelerByKlassId(int klasseId)
        {
            // The `Where` results are lazy and are evaluated again on each enumeration.
            return _data.Where(a => a.KlasseID == klasseId);
        }

        public IEnumerable<SchuelerItemType> GetSchuelerByLehrerKuerzel(string lehrerKuerzel)
        {
            // The abbreviation match uses ordinal string equality, so it is case-sensitive.
            return _data.Where(a => a.KlassenLehrerKuerzel == lehrerKuerzel);
        }
    }
}
