/*
 * One competence placeholder value taken from incoming course data, tagged with the login of that
 * data.
 */
using System.Collections.Generic;
using System.Linq;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    public class LeistungsdatenKompetenzen
    {
        public int Id { get; set; }
        public string PlatzhalterWert { get; set; }
        public string Login { get; set; }

        /// <summary>
        /// Flattens the groups, their competences and each competence's placeholders into one entry
        /// per placeholder. For example, 2 groups whose 3 competences each hold 2 placeholders give
        /// 6 entries. A null group array gives an empty array, and ToList evaluates the result at
        /// once.
        /// </summary>
        public static IEnumerable<LeistungsdatenKompetenzen> From(KursDatenType kursDatenType)
        {
            if (kursDatenType.Kompetenzgruppen == null)
            {
                return new LeistungsdatenKompetenzen[0];
            }
            return kursDatenType
                .Kompetenzgruppen
                .SelectMany(kompetenzgruppe => kompetenzgruppe.Kompetenzen)
                .SelectMany(kompetenz => kompetenz.Platzhalter)
                .Select(platzhalterType => new LeistungsdatenKompetenzen
                {
                    Id = platzhalterType.Id,
                    PlatzhalterWert = platzhalterType.Wert,
                    Login = kursDatenType.Login
                })
                .ToList();
        }
    }
}
