/*
 * Shows the overall-grades tab only when the selected class contains at least one student flagged
 * as a vocational student; no class means hidden.
 */
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class GesamtnotenViewModel : KlassenerfassungSubViewModelBase
    {
        protected override bool SubViewModelIsVisible()
        {
            if (Klasse == null)
            {
                return false;
            }

            return Klasse.SchuelerList.Any(a => a.Model.IstBerufsschueler);
        }

        public override string Title => "Gesamtnoten";
    }
}
