/*
 * Three selection-change messages, each carrying one settable payload: a KursViewModel, a
 * KlasseViewModel, or a list of KursZentraleAbschlussarbeitViewModel items as
 * SelectedSchuelerListe.
 */
using Cyrono.Enc.Client.v2.ViewModels;
using Cyrono.Enc.Client.v2.ViewModels.Entities;

namespace Cyrono.Enc.Client.v2.Messages
{
    public class SelectedKursChangedMessage
    {
        public KursViewModel Kurs { get; set; }
    }

    public class SelectedClassChangedMessage
    {
        public KlasseViewModel Klasse { get; set; }
    }

    public class SelectedSchuelerListeChangedMessage
    {
        public System.Collections.Generic.IList<KursZentraleAbschlussarbeitViewModel> SelectedSchuelerListe { get; set; }
    }
}
