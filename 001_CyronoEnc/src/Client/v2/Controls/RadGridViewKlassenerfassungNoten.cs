/*
 * Builds a Telerik grid of grades for one class from two bound inputs, Klasse and KursArt.
 * Whenever either one changes, CalculateColumns clears the grid and rebuilds it. The rebuilt grid
 * has a frozen, read-only student name column, then one editable GridViewNotenColumn per subject,
 * and finally takes the class's student list as its rows. The edit command and the
 * unattended-subject style are copied into each grade column when it is created. A later change of
 * the command is pushed into existing columns by its change callback.
 */
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class RadGridViewKlassenerfassungNoten : RadGridView
    {

        /// <summary>
        /// Only columns already in Columns get the new value, and a null value clears it on each of
        /// them. Columns created later read the command from the property instead.
        /// </summary>
        private static void OnMultinotenKursEditCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            var gridView = d as RadGridViewKlassenerfassungNoten;
            if(gridView != null)
            {
                foreach (var notenColumn in gridView.Columns.OfType<GridViewNotenColumn>())
                {
                    notenColumn.MultiKursnotenEditCommand = e.NewValue as ICommand;
                }
            }
        }


        public ICommand MultinotenKursEditCommand
        {
            get { return (ICommand)GetValue(MultinotenKursEditCommandProperty); }
            set { SetValue(MultinotenKursEditCommandProperty, value); }
        }

        public static readonly DependencyProperty MultinotenKursEditCommandProperty =
        DependencyProperty.Register("MultinotenKursEditCommand", typeof(ICommand), typeof(RadGridViewKlassenerfassungNoten), new FrameworkPropertyMetadata(null, OnMultinotenKursEditCommandPropertyChanged));


        public Style NichtBelegtesFachCellStyle
        {
            get { return (Style)GetValue(NichtBelegtesFachCellStyleProperty); }
            set { SetValue(NichtBelegtesFachCellStyleProperty, value); }
        }

        /// <summary>
        /// The style has no change callback and is read only while columns are built. Setting it
        /// later has no effect until Klasse or KursArt changes again.
        /// </summary>
        public static readonly DependencyProperty NichtBelegtesFachCellStyleProperty =
            DependencyProperty.Register("NichtBelegtesFachCellStyle", typeof(Style), typeof(RadGridViewKlassenerfassungNoten), new PropertyMetadata(null));

        /// <summary>
        /// A change to null also rebuilds the grid, which then ends up empty because
        /// CalculateColumns returns after clearing.
        /// </summary>
        private static void OnKlassePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gridView = d as RadGridViewKlassenerfassungNoten;
            gridView?.CalculateColumns();
        }


        public KlasseViewModel Klasse
        {
            get { return (KlasseViewModel)GetValue(KlasseProperty); }
            set { SetValue(KlasseProperty, value); }
        }

        public static readonly DependencyProperty KlasseProperty =
            DependencyProperty.Register("Klasse", typeof(KlasseViewModel), typeof(RadGridViewKlassenerfassungNoten), new FrameworkPropertyMetadata(null, OnKlassePropertyChanged));

        private static void OnKursArtPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gridView = d as RadGridViewKlassenerfassungNoten;
            gridView?.CalculateColumns();
        }


        public KursArtType KursArt
        {
            get { return (KursArtType)GetValue(KursArtProperty); }
            set { SetValue(KursArtProperty, value); }
        }

        public static readonly DependencyProperty KursArtProperty =
            DependencyProperty.Register("KursArt", typeof(KursArtType), typeof(RadGridViewKlassenerfassungNoten), new FrameworkPropertyMetadata(null, OnKursArtPropertyChanged));

        public RadGridViewKlassenerfassungNoten()
        {

        }

        private void CalculateColumns()
        {
            // Rows are detached before the columns are cleared and are only reattached at the end.
            // If either input is null, the grid is left with no rows and no columns.
            ItemsSource = null;
            Columns.Clear();
            if (KursArt == null || Klasse == null)
            {
                return;
            }

            var schuelerNameColumn = new GridViewDataColumn
            {
                IsReadOnly = true,
                Header = "Schüler",
                DataMemberBinding = new Binding("Model.DisplayText"),
                Width = 270,
                IsReorderable = false,
                IsResizable = false,
                IsSortable = false
            };

            // The sort is added only when the grid has no sort descriptors at all, so repeated
            // rebuilds do not stack duplicates.
            if(!SortDescriptors.Any())
            {
                SortDescriptors.Add(new Telerik.Windows.Controls.GridView.ColumnSortDescriptor
                {
                    Column = schuelerNameColumn,
                    SortDirection = System.ComponentModel.ListSortDirection.Ascending,
                });
            }
            Columns.Add(schuelerNameColumn);

            // Freezes exactly one column, the name column added first, so it stays visible during
            // horizontal scrolling. Users cannot change which columns are frozen.
            FrozenColumnCount = 1;
            CanUserFreezeColumns = false;
            FrozenColumnsSplitterVisibility = Visibility.Visible;
            EditTriggers = Telerik.Windows.Controls.GridView.GridViewEditTriggers.CellClick;
            AlternationCount = 2;
            EnableLostFocusSelectedState = true;
            SelectionUnit = Telerik.Windows.Controls.GridView.GridViewSelectionUnit.Cell;

            // Subjects are ordered by their default comparer, which also fixes the left-to-right
            // order of the grade columns.
            var faecher = Klasse.Faecher.OrderBy((a) => a);
            foreach (var fach in faecher)
            {
                // The path indexes each row's dictionary by the subject. For example, fach "Mathe"
                // yields BezeichnungFachNotenDictionary[Mathe].NotenDisplayText.
                var noteBinding = new Binding("BezeichnungFachNotenDictionary[" + fach + "].NotenDisplayText");

                Columns.Add(new GridViewNotenColumn
                {
                    Width = new GridViewLength(75, GridViewLengthUnitType.Pixel),
                    IsReadOnly = false,
                    Header = fach,
                    DataMemberBinding = noteBinding,
                    NichtBelegtesFachStyle = NichtBelegtesFachCellStyle,
                    TextAlignment = TextAlignment.Center,
                    MultiKursnotenEditCommand = MultinotenKursEditCommand,
                    IsSortable = false,
                    IsFilterable = false
                }) ;
            }
            // Assigned last so the rows bind against the finished set of columns.
            ItemsSource = Klasse.SchuelerList;
        }

    }
}
