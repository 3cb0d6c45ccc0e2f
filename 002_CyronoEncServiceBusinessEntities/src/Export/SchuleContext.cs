/*
 * Mutable per-school context: school, active Uv and current half-year ids, IGS and
 * Kursdifferenzierung flags, the half-year end date, and a decryption flag.
 */
using System;

namespace Cyrono.Enc.Service.BusinessEntities.Export
{
    public sealed class SchuleContext
    {
        public int SchulId { get; set; }
        public int AktuelleAktiveUvId { get; set; }
        public int AktuellesHalbjahrId { get; set; }
        public bool IstIGS { get; set; }
        public bool IstAnzeigeKursdifferenzierung { get; set; }
        public DateTime HalbjahrGueltigBis { get; set; }
        public bool IsDecrypted { get; set; }
    }
}
