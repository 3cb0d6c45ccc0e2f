using System.Windows.Controls;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class BemerkungenView
    {
        public BemerkungenView()
        {
            InitializeComponent();
            // The add dialog offers the remarks of the catalog and starts with none chosen.
            Katalog.ItemsSource = EncDataAccess.Instance.KatalogService.ZeugnisBemerkungenService.GetItems();
            Katalog.IsVisibleChanged += (s, e) => Katalog.UnselectAll();
        }

        private BemerkungenViewModel ViewModel => (BemerkungenViewModel)DataContext;

        private void OnSchuelerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (SchuelerViewModel schueler in e.RemovedItems) ViewModel.SelectedItems.Remove(schueler);
            foreach (SchuelerViewModel schueler in e.AddedItems) ViewModel.SelectedItems.Add(schueler);
        }

        private void OnKatalogSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ZeugnisBemerkungenType bemerkung in e.RemovedItems) ViewModel.SelectedBemerkungenToAdd.Remove(bemerkung);
            foreach (ZeugnisBemerkungenType bemerkung in e.AddedItems) ViewModel.SelectedBemerkungenToAdd.Add(bemerkung);
        }
    }
}
