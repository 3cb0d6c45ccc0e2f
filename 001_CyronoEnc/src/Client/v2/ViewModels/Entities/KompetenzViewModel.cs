/*
 * Wraps a KompetenzType model for editing, keeping a memento of it and one child view model per
 * model placeholder. ApplyChanges and CancelChanges go through the memento first, then every
 * child, then the base class, so the model and its placeholders are committed or reverted
 * together.
 */
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.Linq;
using System.Collections.Generic;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class KompetenzViewModel : EncViewModelBase
    {
        private readonly Memento<KompetenzType> _memento;

        //Model
        public KompetenzType Model { get; }

        //View properties
        public IList<PlatzhalterViewModel> Platzhalter { get; }
        public string KompetenzgruppeBezeichnung { get; set; }
        public string KompetenzBezeichnung { get; set; }
        public int KompetenzgruppeNr { get; set; }
        public int KompetenzNr { get; set; }
        /// <summary>
        /// This value is not stored here: it reads and writes the first placeholder flagged
        /// IsSchulnote. First throws InvalidOperationException when no placeholder has that flag.
        /// </summary>
        public int? SchulnoteId { 
            get => Platzhalter.First(p => p.IsSchulnote).ValueSchulnoteId; 
            set => Platzhalter.First(p => p.IsSchulnote).ValueSchulnoteId = value; 
        }

        //One time Initialitzation of properties
        public KompetenzViewModel(KompetenzType kompetenzType)
        {
            Model = kompetenzType;
            // The memento is built from the same Model instance that ApplyChanges and
            // CancelChanges later pass to it.
            _memento = new Memento<KompetenzType>(Model);

            //PlatzhalterViewModel
            Platzhalter = Model.Platzhalter.Select(p => new PlatzhalterViewModel(p)).ToList();
        }

        //Copy view model properties to model
        public override void ApplyChanges()
        {
            _memento.Apply(Model);
            
            foreach (var item in Platzhalter)
            {
                item.ApplyChanges();
            }
            
            // Only the apply path marks the view model modified, and CancelChanges never calls
            // SetIsModified.
            SetIsModified();
            base.ApplyChanges();
        }

        //Copy unmodified model properties to view 
        public override void CancelChanges()
        {
            _memento.Restore(Model);
            foreach (var item in Platzhalter)
            {
                item.CancelChanges();
            }
            
            base.CancelChanges();
        }
    }
}
