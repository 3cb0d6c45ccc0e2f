/*
 * Adds the project exam tab to class entry and shows it only when a class is loaded and at least
 * one of its students is a vocational school student.
 */
using System.Linq;
using Telerik.Windows.Controls;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class ProjektPruefungenViewModel : KlassenerfassungSubViewModelBase
    {
        public ProjektPruefungenViewModel()
        {
        }

        protected override bool SubViewModelIsVisible()
        {
            return Klasse != null && Klasse.SchuelerList.Any(a => a.Model.IstBerufsschueler);
        }

        public override string Title { get => "Projektprüfungen"; }
    }
}
