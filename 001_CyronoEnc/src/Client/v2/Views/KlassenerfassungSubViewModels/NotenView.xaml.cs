using System;
using System.Linq;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Client.v2.ViewModels.KlassenerfassungSubViewModels;

namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class NotenView
    {
        public NotenView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid selects cells, so the student of the current cell is the selected one.
        /// </summary>
        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            ((NotenViewModel)DataContext).SelectedSchueler = new[] { NotenGrid.CurrentItem }.OfType<SchuelerViewModel>().ToList();
        }
    }
}
