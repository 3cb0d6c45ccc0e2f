/*
 * Wraps a PlatzhalterType so its one string field, Model.Wert, can be edited as a flag, a numeric
 * id or plain text, depending on Model.Typ. A memento is built from the model at construction, and
 * ApplyChanges and CancelChanges hand the same model back to it.
 */
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class PlatzhalterViewModel : EncViewModelBase
    {
        Memento<PlatzhalterType> _memento;

        public PlatzhalterType Model { get; set; }

        /// <summary>
        /// Each Is flag compares Model.Typ against one code, so at most one is true; a Typ matching
        /// none leaves only ValueString meaningful.
        /// </summary>
        public bool IsBool => Model.Typ == "STRE";
        public bool IsSchulnote => Model.Typ == "BEUR";
        public bool IsString => Model.Typ == "ERGA";

        public string ValueString
        {
            get { return Model.Wert; }
            // Writes Wert whatever the Typ, so it also replaces values read by the flag and id
            // views.
            set { Model.Wert = value; }
        }

        public bool ValueBool
        {
            // Inverted mapping: stored "0" reads as true and "1" as false. A non-flag placeholder
            // reads false without parsing, and so does an empty flag. A non-numeric Wert throws.
            get { return IsBool && !string.IsNullOrEmpty(Model.Wert) && int.Parse(Model.Wert) == 0; }
            // Writes on a non-flag placeholder are ignored, leaving Wert untouched.
            set { if (IsBool) Model.Wert = value ? "0" : "1"; }
        }

        public int? ValueSchulnoteId
        {
            // An empty or null Wert gives null, and a non-numeric Wert throws from int.Parse.
            get { return IsSchulnote && !string.IsNullOrEmpty(Model.Wert) ? int.Parse(Model.Wert) : (int?)null; }
            set
            {
                // Negative ids and null both clear Wert: -1 stores null and 3 stores "3". Writes
                // on other placeholder types are ignored.
                if (IsSchulnote)
                    Model.Wert = value < 0 ? null : value?.ToString();
            }
        }

        public PlatzhalterViewModel(PlatzhalterType platzhalterType)
        {
            Model = platzhalterType;
            // The memento is created from the model here, before any edit through this view model.
            _memento = new Memento<PlatzhalterType>(Model);
        }

        public override void ApplyChanges()
        {
            _memento.Apply(Model);
            // The model is marked modified before the base class apply runs.
            SetIsModified(nameof(ApplyChanges));
            base.ApplyChanges();
        }
        public override void CancelChanges()
        {
            _memento.Restore(Model);
            base.CancelChanges();
        }
    }
}
