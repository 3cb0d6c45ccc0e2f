/*
 * Grid column for choosing a course type. Every display cell is the base element inside a
 * horizontal StackPanel. Editing opens a drop-down of catalogue course types whose selection is
 * bound two-way to the row's KursArtID.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class GridViewKursartColumn : GridViewDataColumn
    {
        public Style GesperrteNoteStyle { get; set; }
        public ICommand MultiKursnotenEditCommand { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    base.CreateCellElement(cell, dataItem)
                }
            };
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            var viewModel = cell.DataContext as KursNoteViewModel;
            if (viewModel == null)
            {
                // Rows whose DataContext is not a KursNoteViewModel get no editor.
                return null;
            }
            var comboBox = new RadComboBox();
            // ToList gives a fresh copy per edit, so the RemoveAll below changes only this list
            // and not the catalogue data.
            var kursArten = EncDataAccess.Instance.KatalogService.KursArtService.GetItems().ToList();
            // Entries whose KatalogSchluessel is "-" are dropped, so they cannot be chosen. A row
            // already holding such an ID then finds no matching item to preselect.
            kursArten.RemoveAll(x => x.KatalogSchluessel == "-");
            comboBox.ItemsSource = kursArten;
            comboBox.SelectedValuePath = nameof(KursArtType.KursArtID);
            comboBox.DisplayMemberPath = nameof(KursArtType.ComboBoxText);
            comboBox.IsDropDownOpen = true;
            // Selecting an entry writes its KursArtID back to the view model taken from the cell's
            // DataContext.
            var selectedValueBinding = new Binding(nameof(KursNoteViewModel.KursArtID));
            selectedValueBinding.Source = viewModel;
            selectedValueBinding.Mode = BindingMode.TwoWay;
            comboBox.SetBinding(Selector.SelectedValueProperty, selectedValueBinding);
            return comboBox;
        }
    }

}
