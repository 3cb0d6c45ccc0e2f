/*
 * Grid column for an exam subject's foreign-language speaking grade on
 * KursZentraleAbschlussarbeitViewModel rows. Display cells of such rows are wrapped in a
 * horizontal StackPanel, while other rows show the bare base element and get no editor. The editor
 * is a read-only drop-down of point grades with a leading "-" entry. Its selection is bound
 * two-way to a property of the row's current exam subject, not of the row itself.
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
    public class GridViewNotenPruefungsfachFremdspracheSprechfertigkeitColumn : GridViewDataColumn
    {
        public Style GesperrteNoteStyle { get; set; }
        public ICommand MultiKursnotenEditCommand { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var kursZentraleAbschlussarbeit = cell.DataContext as KursZentraleAbschlussarbeitViewModel;
            if (kursZentraleAbschlussarbeit == null)
            {
                // Rows of other types fall back to the base cell without the wrapping panel.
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
            var kursZentraleAbschlussarbeit = cell.DataContext as KursZentraleAbschlussarbeitViewModel;
            if (kursZentraleAbschlussarbeit == null)
            {
                // Without a KursZentraleAbschlussarbeitViewModel there is no exam subject to bind
                // to, so no editor is created.
                return null;
            }
            var comboBox = new RadComboBox { IsReadOnly=true };

            // Only grades of type Punkte are listed. The catalogue is read again for every editor.
            var schulNoten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType((int)SchulnotenTypEnum.Punkte).ToList();
            // Placeholder at index 0 with SchulnotenID -1, so choosing "-" writes -1 into the
            // bound grade ID.
            schulNoten.Insert(0, new SchulnotenType
            {
                Note = "-",
                SchulnotenID = -1
            });
            comboBox.ItemsSource = schulNoten;
            comboBox.SelectedValuePath = nameof(SchulnotenType.SchulnotenID);
            comboBox.DisplayMemberPath = nameof(SchulnotenType.Note);
            comboBox.IsDropDownOpen = true;
            // Nested path on the cell's DataContext, so the grade is stored on the object
            // currently held in AktuellesPruefungsFach rather than on the row view model.
            var selectedValueBinding = new Binding($"{nameof(KursZentraleAbschlussarbeitViewModel.AktuellesPruefungsFach)}.{nameof(PruefungsfachSchuelerType.FremdspracheSprechfertigkeitSchulnotenID)}");
            selectedValueBinding.Source = kursZentraleAbschlussarbeit;
            selectedValueBinding.Mode = BindingMode.TwoWay;
            comboBox.SetBinding(Selector.SelectedValueProperty, selectedValueBinding);
            return comboBox;
        }
    }

}
