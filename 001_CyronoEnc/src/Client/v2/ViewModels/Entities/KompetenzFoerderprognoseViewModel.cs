/*
 * Wraps one competence prognosis record for editing and exposes its grade id as a plain int, with
 * -1 standing for no grade. A memento is built from the model in the constructor. ApplyChanges and
 * CancelChanges hand the model to that memento first and then call the base class.
 */
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class KompetenzFoerderprognoseViewModel : Cyrono.Enc.Client.v2.Implementation.EncViewModelBase
    {
        private readonly Memento<LeistungsdatenKompetenzenFoerderprognoseType> _memento;
        public LeistungsdatenKompetenzenFoerderprognoseType Model { get; }
        public string KompetenzBezeichnung { get; set; }
        public int? KompetenzFoerderprognoseID { get; set; }
        /// <summary>
        /// Any negative value clears the grade. For example, setting -1 while the model holds 3
        /// nulls the id, clears SchulnotenIDSpecified and marks the property modified. Setting -1
        /// while the id is already null changes nothing. Setting 4 while it holds 3 stores 4 and
        /// sets the Specified flag.
        /// </summary>
        public int SchulnotenID
        {
            get => Model.SchulnotenID ?? -1;
            set
            {
                if (value < 0)
                {
                    if (Model.SchulnotenID.HasValue)
                    {
                        Model.SchulnotenID = null;
                        Model.SchulnotenIDSpecified = false;
                        SetIsModified(nameof(LeistungsdatenKompetenzenFoerderprognoseType.SchulnotenID));
                    }
                }
                else if (Model.SchulnotenID != value)
                {
                    Model.SchulnotenID = value;
                    Model.SchulnotenIDSpecified = true;
                    SetIsModified(nameof(LeistungsdatenKompetenzenFoerderprognoseType.SchulnotenID));
                }
            }
        }

        public KompetenzFoerderprognoseViewModel(LeistungsdatenKompetenzenFoerderprognoseType kompetenzType)
        {
            Model = kompetenzType;
            _memento = new Memento<LeistungsdatenKompetenzenFoerderprognoseType>(Model);
            // The id is copied only once, here. The setter of KompetenzFoerderprognoseID does not
            // write back to Model.
            KompetenzFoerderprognoseID = Model.KompetenzFoerderprognoseID;
        }

        public override void ApplyChanges()
        {
            // The memento's Apply runs before SetIsModified and the base ApplyChanges.
            _memento.Apply(Model);
            SetIsModified("ApplyChanges");
            base.ApplyChanges();
        }

        public override void CancelChanges()
        {
            _memento.Restore(Model);
            base.CancelChanges();
        }
    }
}
