using System.Windows.Controls;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;

namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class VerbaleBeurteilungView
    {
        public VerbaleBeurteilungView()
        {
            InitializeComponent();
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItems = ((VerbaleBeurteilungViewModel)DataContext).SelectedItems;
            foreach (SchuelerViewModel schueler in e.RemovedItems) selectedItems.Remove(schueler);
            foreach (SchuelerViewModel schueler in e.AddedItems) selectedItems.Add(schueler);
        }
    }
}
