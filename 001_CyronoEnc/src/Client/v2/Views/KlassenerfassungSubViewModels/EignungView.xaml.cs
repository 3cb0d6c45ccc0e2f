using System.Windows.Controls;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;

namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class EignungView
    {
        public EignungView()
        {
            InitializeComponent();
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // DataContext must be an EignungViewModel when the selection changes, or the cast
            // throws.
            SelectionHelper.ApplySelection(((EignungViewModel)DataContext).SelectedItems, e);
        }
    }
}
