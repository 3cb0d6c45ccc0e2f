/*
 * Enums of fixed numeric codes for qualifications, exam kinds and two Usfbk values. Only
 * Abschlusspruefung has a zero member, so default values of the others match no named member. Keep
 * each value as written.
 */
using Cyrono.Enc.Business.Service.KatalogDataServices;

namespace Cyrono.Enc.Business.Entity
{
    public enum AbschlussArt
    {
        Keiner = 1,
        Abitur = 2,
        Hauptschule = 6,
        Realschule = 11,
        /// <summary>
        /// qualifizierender Abschluss
        /// </summary>
        QA = 27,
        Abgangszeugnis = 25,
    }

    public enum Usfbk
    {
        Realschule = 822,
        Hauptschule = 819
    }

    public enum Abschlusspruefung
    {
        Keine = 0,
        Abitur = 1,
        Realschule = 2,
        Hauptschule = 3
    }

    public enum Pruefungsart
    {
        //1 - no exam 
        Keine = 1,
        //5 - Hauptschule exam 
        HPR = 5,

        //7 - voluntary additional exam 
        FRE = 7
    }
}
