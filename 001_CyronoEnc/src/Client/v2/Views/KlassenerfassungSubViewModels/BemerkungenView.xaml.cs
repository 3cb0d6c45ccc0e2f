using System.Windows.Controls;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;

namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class BemerkungenView
    {
        public BemerkungenView()
        {
            InitializeComponent();
            // The add dialog offers the remarks of the catalog and starts with none chosen.
            Katalog.ItemsSource = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetItems();
            // This clears the selection on every visibility change, both showing and hiding.
            Katalog.IsVisibleChanged += (s, e) => Katalog.UnselectAll();
        }

        /// <summary>
        /// DataContext must be a BemerkungenViewModel, or the cast throws.
        /// </summary>
        private BemerkungenViewModel ViewModel => (BemerkungenViewModel)DataContext;

        private void OnSchuelerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The student selection is fed from the event, not from a binding.
            SelectionHelper.ApplySelection(ViewModel.SelectedItems, e);
        }

        private void OnKatalogSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Catalogue picks go to their own list, kept apart from the student selection.
            SelectionHelper.ApplySelection(ViewModel.SelectedBemerkungenToAdd, e);
        }
    }
}
