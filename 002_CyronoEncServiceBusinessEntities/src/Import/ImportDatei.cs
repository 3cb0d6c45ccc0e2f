/*
 * Result of reading one import file: its mode, its name, counters for grades and final exams, and
 * a separate list for each kind of conflict found in it.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

using System.Collections.Generic;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    public class ImportDatei
    {
        public ModeType Mode { get; set; }
        public List<Conflict> Conflicts { get; set; }
        public List<AbschlussArbeitConflict> AbschlussArbeitConflicts { get; set; }
        public List<VoraussichtlicherAbschlussConflict> VoraussichtlicherAbschlussConflicts { get; set; }
        public List<AbschlussArbeitLRSConflict> AbschlussArbeitLRSConflicts { get; set; }
        public List<AbschlussArbeitCorrupt> AbschlussArbeitCorruptConflicts { get; set; }
        public string DateiName { get; set; }
        public int AnzahlNoten { get; set; }
        public int AnzahlAbschlussArbeiten { get; set; }
    }
}
