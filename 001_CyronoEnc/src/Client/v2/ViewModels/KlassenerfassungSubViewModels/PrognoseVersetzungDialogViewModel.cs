using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.Collections.Generic;
using System.Linq;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    /// <summary>
    /// Dialog for setting forecast, promotion, at-risk status and expected qualification for one or
    /// several students. With exactly one student every field is switched on and prefilled from
    /// that student's row. With several, every field starts switched off and the dialog is in
    /// multi-edit mode.
    /// </summary>
    public class PrognoseVersetzungDialogViewModel : EncViewModelBase
    {
        #region Fields

        /// <summary>
        /// These flags say which of the selected values are to be applied. Only the single-student
        /// case switches them on.
        /// </summary>
        private bool _setPrognose;
        private bool _setAbschlussprognose;
        private bool _setVersetzungGefaerdet;
        private bool _setVersetzung;
        private bool _setVoraussAbschluss;

        private EignungEmpfehlungArtType _selectedPrognose;
        private AbschlussTendenzType _selectedAbschlussprognose;
        private VersetzungType _selectedVersetzungType;
        private AbschlussTendenzType _selectedAbschlussTendenzType;
        private bool _selectedVersetzungGefaerdet;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PrognoseVersetzungDialogViewModel"/> class.
        /// </summary>
        /// <param name="schuelerListe">The schueler.</param>
        public PrognoseVersetzungDialogViewModel(IEnumerable<SchuelerViewModel> schuelerListe)
        {
            // All flags are cleared first, so the multi-edit path and the empty list leave every
            // field unchecked.
            SetPrognose = false;
            SetAbschlussprognose = false;
            SetVersetzung = false;
            SetVersetzungGefaerdet = false;
            SetVoraussAbschluss = false;

            // The sequence is read once into a list because it is counted, tested and enumerated
            // several times below.
            var viewModels = schuelerListe.ToList();

            if (viewModels.Count == 1)
            {
                SetPrognose = true;
                SetAbschlussprognose = true;
                SetVersetzung = true;
                SetVersetzungGefaerdet = true;
                SetVoraussAbschluss = true;
                IsInMultiEditMode = false;
            }
            else
            {
                IsInMultiEditMode = true;
            }

            // With no students, no qualification types are loaded and VoraussAbschluss stays
            // false.
            if (viewModels.Any())
            {
                // Only the first distinct school form name picks the qualification catalog, so
                // with mixed forms all students share the list of the first one.
                var schulformbezeichnungList =
                     viewModels.Select(a => a.SchulformBezeichnung).Distinct().ToList();
                if (schulformbezeichnungList.Any())
                {
                    AbschlussArten.AddRange(EncDataAccess.Instance.KatalogService.AbschlussTendenzService.GetAbschlusstendezBySchulform(schulformbezeichnungList.First()));
                }

                // True as soon as one student has the expected qualification marked relevant.
                VoraussAbschluss = viewModels.Any(a => a.IstVoraussichtlichenAbschlussRelevant);
            }

            // The catalogs must be filled before the prefill below, because the selections are
            // looked up in these lists. Filling them afterwards would leave every selection null.
            PrognoseItems.AddRange(EncDataAccess.Instance.KatalogService.EignungEmpfehlungArtService.GetItems());
            VersetzungItems.AddRange(EncDataAccess.Instance.KatalogService.VersetzungService.GetItems());

            if (viewModels.Count == 1)
            {
                var model = viewModels.First();
                var versetzungEignungRow = model.GetVersetzungEignungRow();

                if (versetzungEignungRow.EignungEmpfehlungArtID.HasValue)
                {
                    // An ID missing from the catalog leaves the selection null rather than
                    // failing.
                    SelectedPrognose = PrognoseItems.FirstOrDefault(a => a.EignungEmpfehlungArtID == versetzungEignungRow.EignungEmpfehlungArtID.Value);
                }
                if (versetzungEignungRow.AbschlussprognoseID.HasValue)
                {
                    // The qualification forecast and the expected qualification are both looked up
                    // in AbschlussArten, which comes from the first school form.
                    SelectedAbschlussprognose = AbschlussArten.FirstOrDefault(a => a.AbschlussTendenzID == versetzungEignungRow.AbschlussprognoseID.Value);
                }
                SelectedVersetzungGefaerdet = versetzungEignungRow.IstVersetzungsgefaehrdet;
                if (versetzungEignungRow.VoraussichtlicheAbschlussTendenzID.HasValue)
                {
                    SelectedAbschlussTendenzType = AbschlussArten.FirstOrDefault(a => a.AbschlussTendenzID == versetzungEignungRow.VoraussichtlicheAbschlussTendenzID.Value);
                }
                // VersetzungID is not nullable here, so zero or below counts as no promotion set.
                if (versetzungEignungRow.VersetzungID > 0)
                {
                    SelectedVersetzungType = VersetzungItems.FirstOrDefault(a => a.VersetzungID == versetzungEignungRow.VersetzungID);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the prognose items.
        /// </summary>
        /// <value>The prognose items.</value>
        public List<EignungEmpfehlungArtType> PrognoseItems { get; } =
            new List<EignungEmpfehlungArtType>();

        /// <summary>
        /// Gets the versetzung items.
        /// </summary>
        /// <value>The versetzung items.</value>
        public List<VersetzungType> VersetzungItems { get; } =
            new List<VersetzungType>();

        /// <summary>
        /// Gets the abschluss arten.
        /// </summary>
        /// <value>The abschluss arten.</value>
        public List<AbschlussTendenzType> AbschlussArten { get; } =
            new List<AbschlussTendenzType>();

        /// <summary>
        /// Gets or sets a value indicating whether [set prognose].
        /// </summary>
        /// <value><c>true</c> if [set prognose]; otherwise, <c>false</c>.</value>
        public bool SetPrognose
        {
            get => _setPrognose;
            set
            {
                _setPrognose = value;
                OnPropertyChanged(nameof(SetPrognose));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [set abschlussprognose].
        /// </summary>
        /// <value><c>true</c> if [set abschlussprognose]; otherwise, <c>false</c>.</value>
        public bool SetAbschlussprognose
        {
            get => _setAbschlussprognose;
            set
            {
                _setAbschlussprognose = value;
                OnPropertyChanged(nameof(SetAbschlussprognose));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [set versetzung gefaehrdet].
        /// </summary>
        /// <value><c>true</c> if [set versetzung gefaehrdet]; otherwise, <c>false</c>.</value>
        public bool SetVersetzungGefaerdet
        {
            get => _setVersetzungGefaerdet;
            set
            {
                _setVersetzungGefaerdet = value;
                OnPropertyChanged(nameof(SetVersetzungGefaerdet));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [set versetzung].
        /// </summary>
        /// <value><c>true</c> if [set versetzung]; otherwise, <c>false</c>.</value>
        public bool SetVersetzung
        {
            get => _setVersetzung;
            set
            {
                _setVersetzung = value;
                OnPropertyChanged(nameof(SetVersetzung));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [set vorauss abschluss].
        /// </summary>
        /// <value><c>true</c> if [set vorauss abschluss]; otherwise, <c>false</c>.</value>
        public bool SetVoraussAbschluss
        {
            get => _setVoraussAbschluss;
            set
            {
                _setVoraussAbschluss = value;
                OnPropertyChanged(nameof(SetVoraussAbschluss));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [selected versetzung gefaehrdet].
        /// </summary>
        /// <value><c>true</c> if [selected versetzung gefaehrdet]; otherwise, <c>false</c>.</value>
        public bool SelectedVersetzungGefaerdet
        {
            get => _selectedVersetzungGefaerdet;
            set
            {
                _selectedVersetzungGefaerdet = value;
                // Unlike the Set flags, selections report through SetIsModified. The constructor
                // prefill uses these setters, so it goes through SetIsModified too.
                SetIsModified(nameof(SelectedVersetzungGefaerdet));
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected abschluss tendenz.
        /// </summary>
        /// <value>The type of the selected abschluss tendenz.</value>
        public AbschlussTendenzType SelectedAbschlussTendenzType
        {
            get => _selectedAbschlussTendenzType;
            set
            {
                _selectedAbschlussTendenzType = value;
                SetIsModified(nameof(SelectedAbschlussTendenzType));
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected versetzung.
        /// </summary>
        /// <value>The type of the selected versetzung.</value>
        public VersetzungType SelectedVersetzungType
        {
            get => _selectedVersetzungType;
            set
            {
                _selectedVersetzungType = value;
                SetIsModified(nameof(SelectedVersetzungType));
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected prognose.
        /// </summary>
        /// <value>The type of the selected prognose.</value>
        public EignungEmpfehlungArtType SelectedPrognose
        {
            get => _selectedPrognose;
            set
            {
                _selectedPrognose = value;
                SetIsModified(nameof(SelectedPrognose));
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected abschlussprognose.
        /// </summary>
        /// <value>The type of the selected abschlussprognose.</value>
        public AbschlussTendenzType SelectedAbschlussprognose
        {
            get => _selectedAbschlussprognose;
            set
            {
                _selectedAbschlussprognose = value;
                SetIsModified(nameof(SelectedAbschlussprognose));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [vorauss abschluss].
        /// </summary>
        /// <value><c>true</c> if [vorauss abschluss]; otherwise, <c>false</c>.</value>
        public bool VoraussAbschluss { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is in multi edit mode.
        /// </summary>
        /// <value><c>true</c> if this instance is in multi edit mode; otherwise, <c>false</c>.</value>
        public bool IsInMultiEditMode { get; set; }

        #endregion
    }
}
