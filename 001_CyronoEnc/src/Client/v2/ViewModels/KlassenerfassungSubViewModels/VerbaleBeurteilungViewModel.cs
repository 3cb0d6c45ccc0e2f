/*
 * Drives the verbal assessment tab of class entry, which is shown only for classes with verbal
 * assessment entry enabled, and tracks which students the view has selected. Any change to the
 * selection raises a change for the virtual SelectedItemsCount property, which the
 * DependsOnProperty attributes tie to SelectedSchueler and SchuelerIsSelected.
 */
using System.Linq;
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Cyrono.Enc.Client.v2.Converters;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Cyrono.Enc.Business;
using Cyrono.Wpf.Framework.ViewModel;

namespace Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels
{
    public class VerbaleBeurteilungViewModel : KlassenerfassungSubViewModelBase
    {
        #region Public Properties

        public override string Title { get => "Verbale Beurteilungen"; }

        /// <summary>
        /// With several students selected, the one last in the selection collection is edited; with
        /// none, this is null.
        /// </summary>
        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public SchuelerViewModel SelectedSchueler
        {
            get => SelectedItems.LastOrDefault();
        }

        [DependsOnProperty("SelectedItemsCount", IsVirtualProperty = true)]
        public bool SchuelerIsSelected { get => SelectedSchueler != null; }

        /// <summary>
        /// Default limit for the assessment text; it can be set per instance.
        /// </summary>
        public int MaxLengthVerbaleBeurteilung { get; set; } = 2500;

        #endregion

        #region Construction / Initialisation

        public VerbaleBeurteilungViewModel()
        {
            // The field initializer has already created the collection, so the handler can be
            // attached here, and it stays attached because the class never replaces that
            // collection.
            this._selectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;
        }

        #endregion

        #region SelectedItems

        private ObservableCollection<SchuelerViewModel> _selectedItems = new ObservableCollection<SchuelerViewModel>();

        /// <summary>
        /// Must be public because it is set through a binding from a XAML behavior!
        /// </summary>
        public ObservableCollection<SchuelerViewModel> SelectedItems { get => _selectedItems; }

        protected override bool SubViewModelIsVisible()
        {
            return this.Klasse != null && this.Klasse.Verbalebeurteilugerfassung;
        }

        private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedItemsCount");
        }

        #endregion
    }
}
