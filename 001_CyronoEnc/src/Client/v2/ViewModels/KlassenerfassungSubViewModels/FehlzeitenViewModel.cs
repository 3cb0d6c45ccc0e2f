/*
 * Shows the absences and late-arrivals tab only when at least one student of the selected class is
 * configured for class-wide absence display; no class means hidden.
 */
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class FehlzeitenViewModel : KlassenerfassungSubViewModelBase
    {
        public override string Title => "Fehlzeiten/Verspätungen";

        protected override bool SubViewModelIsVisible()
        {
            if (Klasse == null)
            {
                return false;
            }

            return Klasse.SchuelerList.Any(a => a.Configuration.AnzeigeFehlzeitenKlassenweise);
        }
    }
}
