/*
 * Grid column for single course grades whose rows are KursNoteViewModel items. A cell whose grade
 * may not be edited gets the locked style and the plain base element. Otherwise a green check
 * icon, which appears once all competences are recorded, is placed next to the base element. For
 * editing, grades with a competence choice get a '...' button that runs MultiKursnotenEditCommand
 * for the note. All other grades get a drop-down of the student's school grades bound to the
 * note's SchulnoteID.
 */
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class GridViewKursnotenColumn : GridViewDataColumn
    {
        /// <summary>
        /// Set by the owner of the column and applied to cells whose grade cannot be edited.
        /// </summary>
        public Style GesperrteNoteStyle { get; set; }

        public System.Windows.Input.ICommand MultiKursnotenEditCommand { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // Reads the row from the cell's DataContext rather than from dataItem; anything that
            // is not a KursNoteViewModel counts as locked.
            var notenViewModel = cell.DataContext as KursNoteViewModel;
            if (notenViewModel == null || !notenViewModel.CanEditNote)
            {
                cell.Style = GesperrteNoteStyle;

                return base.CreateCellElement(cell, dataItem);
            }

            var vollKompetenzzeichen = new EncCircleButton
            {
                Kind = Wpf.Framework.Icons.PackIconFontAwesomeKind.CheckSolid,
                Foreground = Brushes.Green,
                IsHitTestVisible = false,
                Margin = new Thickness(5, 0, 0, 0)
            };
            var bindConvertVis = new Binding(nameof(KursNoteViewModel.IsKompetenzenVollstaendigErfasst))
            {
                Source = notenViewModel,
                Converter = new BooleanToVisibilityConverter(),
            };
            // BooleanToVisibilityConverter maps false to Collapsed, so the icon takes no space
            // until the flag is true, and it follows later changes of the flag through the
            // binding.
            vollKompetenzzeichen.SetBinding(VisibilityProperty, bindConvertVis);

            return new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    base.CreateCellElement(cell, dataItem),
                    vollKompetenzzeichen,
                }
            };
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            var notenViewModel = cell.DataContext as KursNoteViewModel;
            if (notenViewModel == null || !notenViewModel.CanEditNote)
            {
                // Locked rows, or rows that are not course grades, get no edit element.
                return null;
            }

            if (HatKompetenzenDialog(notenViewModel))
            {
                // If the student has competences,
                // we need an ellipsis button that then shows other competences and
                // another grade button.
                return new RadButton()
                {
                    Content = "...",
                    Command = MultiKursnotenEditCommand,
                    CommandParameter = notenViewModel,
                };
            }

            var comboBox = new RadComboBox();
            // The list of grades depends on the student, so it is fetched for each edit.
            var schulnoten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(notenViewModel.SchuelerModel).ToList();
            comboBox.ItemsSource = schulnoten;
            // The combobox uses SchulnotenID as its value and shows Note; the two-way binding
            // writes the chosen ID straight into the note's SchulnoteID.
            comboBox.SelectedValuePath = "SchulnotenID";
            comboBox.DisplayMemberPath = "Note";
            // Opens the list at once, so entering edit mode already shows the choices.
            comboBox.IsDropDownOpen = true;
            var binding = new Binding(nameof(KursNoteViewModel.SchulnoteID));
            binding.Source = notenViewModel;
            binding.Mode = BindingMode.TwoWay;
            comboBox.SetBinding(Selector.SelectedValueProperty, binding);

            return comboBox;
        }

        // In a student's detail view there are grades with a choice of competences.
        // These are active only in the Abitur, so it is also checked whether this is
        // the Abitur.
        private bool HatKompetenzenDialog(KursNoteViewModel kursNote)
        {
            // IstExtern != true treats null as not external, and a null Kompetenzgruppen list
            // counts as having no competences.
            return kursNote.SchuelerModel.BeurteilungsartID.HasValue && kursNote.SchuelerModel.IstExtern != true && kursNote.Model.Kompetenzgruppen?.Any() == true;
        }
    }
}
