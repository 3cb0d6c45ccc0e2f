/*
 * Grid column for a course grade's differentiation. When the row's view model forbids editing, the
 * display cell gets a locked style. Otherwise the editor is a drop-down of catalogue entries, and
 * the chosen ID is written straight back into the row's view model through a two-way binding.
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
    public class GridViewKursDifferenzierungColumn : GridViewDataColumn
    {
        /// <summary>
        /// Assigned to the cell whenever its DataContext is not a KursNoteViewModel or
        /// CanEditKursDifferenzierung is false.
        /// </summary>
        public Style GesperrteKursDifferenzierungStyle { get; set; }
        public ICommand MultiKursnotenEditCommand { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var kursNote = cell.DataContext as KursNoteViewModel;
            if (kursNote == null || !kursNote.CanEditKursDifferenzierung)
            {
                cell.Style = GesperrteKursDifferenzierungStyle;
                // Locked cells keep the plain base element without the surrounding StackPanel.
                return base.CreateCellElement(cell, dataItem);
            }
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
            var kursNote = cell.DataContext as KursNoteViewModel;
            if (kursNote == null || !kursNote.CanEditKursDifferenzierung)
            {
                // No editor element is built for rows that are not KursNoteViewModel instances or
                // may not be edited.
                return null;
            }
            var comboBox = new RadComboBox();
            // The catalogue is queried again each time editing starts and is copied into a list
            // for the combo box.
            var kursDifferenzierungen = EncDataAccess.Instance.KatalogService.KursDifferenzierungService.GetItems().ToList();
            comboBox.ItemsSource = kursDifferenzierungen;
            comboBox.SelectedValuePath = nameof(KursDifferenzierungType.KursDifferenzierungID);
            comboBox.DisplayMemberPath = nameof(KursDifferenzierungType.ComboBoxText);
            comboBox.IsDropDownOpen = true;
            // This is a two-way binding on the row's KursDifferenzierungID. The current ID
            // preselects the matching entry, and picking an entry writes its KursDifferenzierungID
            // back into the view model.
            var selectedValueBinding = new Binding(nameof(KursNoteViewModel.KursDifferenzierungID));
            selectedValueBinding.Source = kursNote;
            selectedValueBinding.Mode = BindingMode.TwoWay;
            comboBox.SetBinding(Selector.SelectedValueProperty, selectedValueBinding);
            return comboBox;
        }

    }

}
