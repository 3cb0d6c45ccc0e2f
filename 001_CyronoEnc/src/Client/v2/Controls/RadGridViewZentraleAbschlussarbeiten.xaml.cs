/*
 * A Telerik grid of per-student rows with error, student, exam-task point and grade columns, with
 * columns built in code at each rebuild instead of declared in XAML. Setting SchuelerListe or
 * SelectedAbschluss calls InitGrid, which builds the columns from catalogue data for SelectedKurs
 * and the first row, then attaches the list. Point cells go through PunkteConverter, which shows
 * -1 points as an empty cell and writes edits back into the row. CellValidating range-checks an
 * edit, records the row in _editedItem for the converter, and has the row recalculate its points
 * and grades.
 */
using Cyrono.Enc.Business;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.ComponentModel;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView.Cells;
using System.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Cyrono.Enc.Client.v2.Controls
{
    public partial class RadGridViewZentraleAbschlussarbeiten : RadGridView
    {
        /// <summary>
        /// The row of the cell last passed to CellValidating; PunkteConverter writes its points.
        /// </summary>
        private KursZentraleAbschlussarbeitViewModel _editedItem;

        /// <summary>
        /// Read only while InitZAAColumns builds columns, so a later change restyles nothing until
        /// the next InitGrid.
        /// </summary>
        public Style GesperrteNoteStyle
        {
            get { return (Style)GetValue(GesperrteNoteStyleProperty); }
            set { SetValue(GesperrteNoteStyleProperty, value); }
        }

        public static readonly DependencyProperty GesperrteNoteStyleProperty =
            DependencyProperty.Register("GesperrteNoteStyle", typeof(Style), typeof(RadGridViewZentraleAbschlussarbeiten), new PropertyMetadata(null));

        public Style GesperrteZelleStyle
        {
            get { return (Style)GetValue(GesperrteZelleStyleProperty); }
            set { SetValue(GesperrteZelleStyleProperty, value); }
        }

        public static readonly DependencyProperty GesperrteZelleStyleProperty =
            DependencyProperty.Register("GesperrteZelleStyle", typeof(Style), typeof(RadGridViewZentraleAbschlussarbeiten), new PropertyMetadata(null));

        /// <summary>
        /// Read by InitZAAColumns and IstFremdsprache at rebuild and edit time; IstFremdsprache
        /// reads its Model with no null check, so task-point and grade edits need a course set.
        /// </summary>
        public KursViewModel SelectedKurs
        {
            get { return (KursViewModel)GetValue(SelectedKursProperty); }
            set { SetValue(SelectedKursProperty, value); }
        }

        public static readonly DependencyProperty SelectedKursProperty =
            DependencyProperty.Register("SelectedKurs", typeof(KursViewModel), typeof(RadGridViewZentraleAbschlussarbeiten),
                new FrameworkPropertyMetadata(null, OnSelectedKursChanged));


        private static void OnSelectedKursChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var kurs = e.NewValue as KursViewModel;
            (d as RadGridViewZentraleAbschlussarbeiten)?.OnSelectedKursChanged(kurs);
        }

        /// <summary>
        /// Setting the course alone rebuilds nothing, so SelectedKurs should be set before
        /// SchuelerListe or SelectedAbschluss, whose changes call InitGrid.
        /// </summary>
        private void OnSelectedKursChanged(KursViewModel kurs)
        {
        }

        /// <summary>
        /// Changing this rebuilds the grid, but the build takes the exam tendency from the first
        /// row's VoraussichtlicheAbschlussTendenzID, not from this value.
        /// </summary>
        public AbschlussTendenzType SelectedAbschluss
        {
            get { return (AbschlussTendenzType)GetValue(SelectedAbschlussProperty); }
            set { SetValue(SelectedAbschlussProperty, value); }
        }

        public static readonly DependencyProperty SelectedAbschlussProperty =
            DependencyProperty.Register("SelectedAbschluss", typeof(AbschlussTendenzType), typeof(RadGridViewZentraleAbschlussarbeiten),
                new FrameworkPropertyMetadata(null, OnSelectedAbschlussChanged));


        private static void OnSelectedAbschlussChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var abschluss = e.NewValue as AbschlussTendenzType;
            (d as RadGridViewZentraleAbschlussarbeiten)?.OnSelectedAbschlussChanged(abschluss);
        }

        private void OnSelectedAbschlussChanged(AbschlussTendenzType abschluss)
        {
            InitGrid(SchuelerListe);
        }

        /// <summary>
        /// Replacing the collection rebuilds every column; adding or removing rows in the same
        /// collection does not.
        /// </summary>
        public ObservableCollection<KursZentraleAbschlussarbeitViewModel> SchuelerListe
        {
            get { return (ObservableCollection<KursZentraleAbschlussarbeitViewModel>)GetValue(SchuelerListeProperty); }
            set { SetValue(SchuelerListeProperty, value); }
        }

        public static readonly DependencyProperty SchuelerListeProperty =
            DependencyProperty.Register("SchuelerListe", typeof(ObservableCollection<KursZentraleAbschlussarbeitViewModel>), typeof(RadGridViewZentraleAbschlussarbeiten),
                new FrameworkPropertyMetadata(null, OnSchuelerListePropertyChanged));


        private static void OnSchuelerListePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var schuelerListe = e.NewValue as ObservableCollection<KursZentraleAbschlussarbeitViewModel>;
            (d as RadGridViewZentraleAbschlussarbeiten)?.OnSchuelerListePropertyChanged(schuelerListe);
        }

        /// <summary>
        /// CellValidating also feeds _editedItem, which PunkteConverter.ConvertBack needs.
        /// </summary>
        public RadGridViewZentraleAbschlussarbeiten()
        {
            InitializeComponent();
            this.CellValidating += RadGridViewZentraleAbschlussarbeiten_CellValidating;
            this.PreviewKeyDown += RadGridViewZentraleAbschlussarbeiten_PreviewKeyDown;
        }

        /// <summary>
        /// Marking Escape handled in the preview phase keeps it from reaching the grid's own key
        /// handling.
        /// </summary>
        private void RadGridViewZentraleAbschlussarbeiten_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds from scratch on each call. The source is detached first and attached only after
        /// all columns exist, so rows bind to the finished column set. A null list leaves an empty
        /// grid with no columns.
        /// </summary>
        public void InitGrid(ObservableCollection<KursZentraleAbschlussarbeitViewModel> schuelerListe)
        {
            this.ItemsSource = null;
            this.Columns.Clear();

            if (schuelerListe == null)
                return;

            // Define the RadGridView columns
            this.FrozenColumnCount = 1;
            this.CanUserFreezeColumns = false;
            this.FrozenColumnsSplitterVisibility = Visibility.Visible;
            this.AlternationCount = 2;
            this.EnableLostFocusSelectedState = true;
            this.SelectionUnit = Telerik.Windows.Controls.GridView.GridViewSelectionUnit.Mixed;

            // The error column is added first, so it is the one column FrozenColumnCount = 1
            // freezes.
            InitErrorColumn();
            InitSchuelerColumn();
            // An empty list gets only the error and student columns, as InitZAAColumns reads the
            // first row.
            if (schuelerListe.Count() > 0)
            {
                InitZAAColumns(schuelerListe);
            }

            this.ItemsSource = schuelerListe;
        }


        private void OnSchuelerListePropertyChanged(ObservableCollection<KursZentraleAbschlussarbeitViewModel> schuelerListe)
        {
            InitGrid(schuelerListe);
        }


        /// <summary>
        /// Read-only column showing the row's error icon, with the error text as tooltip; the
        /// CellErrorStyle resource must be reachable from this grid.
        /// </summary>
        private void InitErrorColumn()
        {
            var errorColumnGrid = new GridViewDataColumn()
            {
                IsReadOnly = true,
                Header = "",
                ToolTip = new Binding("NotenErrorText"),
                Width = 27,
                DataMemberBinding = new System.Windows.Data.Binding("NotenErrorTextIcon"),
                IsReorderable = false,
                IsFilterable = false,
                IsResizable = false,
                IsSortable = false,
                IsReadOnlyBinding = new Binding("NotenErrorTextIcon")
                {
                    Mode = BindingMode.OneWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                },
                CellStyle = this.FindResource("CellErrorStyle") as Style
            };

            this.Columns.Add(errorColumnGrid);
        }

        /// <summary>
        /// Queries the catalogue on every call; CellValidating calls it once per recalculation.
        /// </summary>
        private IEnumerable<SchulnotenType> GetNoten()
        {
            return EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsByType((int)SchulnotenTypEnum.Note);
        }

        /// <summary>
        /// Lazy: each enumeration, as in each Contains in CellValidating, queries the three P1 to
        /// P3 ids again.
        /// </summary>
        private IEnumerable<int> Pruefungsfach1bis3()
        {
            yield return EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P1_Id();
            yield return EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P2_Id();
            yield return EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P3_Id();
        }

        /// <summary>
        /// True when the course's FachId is in the foreign-language subject group.
        /// </summary>
        private bool IstFremdsprache()
        {
            return EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachIds_FaechergruppeFremdsprachen().Contains(SelectedKurs.Model.FachId);
        }


        /// <summary>
        /// Handles edits in every column. The row is the edited cell's item, which need not be
        /// the selected one, and is kept for PunkteConverter. Oral and written grade
        /// columns only trigger a recalculation here. Task point cells are range-checked before the
        /// points and grades are recalculated.
        /// </summary>
        private void RadGridViewZentraleAbschlussarbeiten_CellValidating(object sender, GridViewCellValidatingEventArgs e)
        {
            KursZentraleAbschlussarbeitViewModel item = e.Cell.DataContext as KursZentraleAbschlussarbeitViewModel;
            _editedItem = item;

            // The checks run in this order, so an oral-grade edit on a P1 to P3 row, or a
            // written-grade edit in a foreign-language course, only recalculates, even on a P4
            // row.
            if ((e.Cell.Column.UniqueName == "MuendlicheSchulnote") && Pruefungsfach1bis3().Contains(item.AktuellesPruefungsFach.PruefungsfachID))
            {
                item.BerechneGesamtnote(GetNoten());
            }
            else if (e.Cell.Column.UniqueName == "SchriftlicheNote" && IstFremdsprache())
            {
                item.BerechneGesamtnote(GetNoten());
            }
            else if (item.AktuellesPruefungsFach.PruefungsfachID == EncDataAccess.Instance.KatalogService.SystemeinstellungService.GetPruefungsfach_P4_Id())
            {
                // Every other column edit on a P4 row ends here: the total is recalculated and the
                // row is marked modified, with no point range check.
                item.BerechneGesamtnote(GetNoten());
                item.SetIsModifiedModel();
            }
            else
            {
                // Only task point cells hold a SchuelerAbschlussArbeitHRType; any other cell
                // reaching this branch returns without validation.
                var abschlussArbeit = e.OldValue as SchuelerAbschlussArbeitHRType;
                if (abschlussArbeit == null)
                    return;

                // The task's maximum comes from the row's mapping, keyed by the old value's
                // ZentraleAufgabeId.
                var found = item.MappingZentraleAbschlussarbeitToZentraleAufgabeType.FirstOrDefault(x => x.Key == abschlussArbeit.ZentraleAufgabeId);
                int max = found.Value.MaxPunkte;
                string rangeErrorMessage = string.Format("Bitte geben Sie einen Wert ein zwischen 0 und {0} ein", max);

                // The previous error is cleared first, so a corrected value removes an earlier
                // message.
                item.ResetError();
                int punkte = 0;

                // Empty text short-circuits before TryParse, so punkte keeps 0, passes the check
                // below and later clears the points. For example, with max 20, the texts 25 and -3
                // are rejected and the text 12 is accepted.
                if (string.IsNullOrEmpty(e.NewValue.ToString()) || int.TryParse(e.NewValue.ToString(), out punkte))
                {
                    if (punkte < 0 || punkte > max)
                    {
                        e.IsValid = false;
                        e.ErrorMessage = rangeErrorMessage;
                        item.SetError(e.ErrorMessage);
                    }
                    else
                    {
                        e.IsValid = true;
                    }
                }
                else
                {
                    e.IsValid = false;
                    e.ErrorMessage = string.Format("Der eingebenen Wert muss nummerisch sein und zwischen 0 und {0} liegen.", max);
                    item.SetError(e.ErrorMessage);
                    return;
                }

                // An out-of-range number still reaches this recalculation after the error is set;
                // only non-numeric text returns early.
                item.BerechnePunkte();
                item.BerechneGesamtnote(GetNoten());
            }
        }

        /// <summary>
        /// Appends the task, sum and grade columns after the error and student columns. The exam
        /// tendency comes from the first row, so the list is assumed to share one tendency. With no
        /// course set, nothing is added and the grid shows only the first two columns.
        /// </summary>
        private void InitZAAColumns(ObservableCollection<KursZentraleAbschlussarbeitViewModel> schuelerListe)
        {
            var abschlusstendenz = schuelerListe.FirstOrDefault()?.VoraussichtlicheAbschlussTendenzID;
            if (SelectedKurs == null)
                return;

            // A missing course combination id is passed as 0 to the exam lookup.
            var usfb = SelectedKurs?.Model.UnterschulformBildungskombinationId ?? 0;

            var zaas = EncDataAccess.Instance.KatalogService.ZentraleAbschlussarbeitService.GetByFachUndAbschlusstendenzUsfbk(SelectedKurs?.Model.FachId ?? 0, abschlusstendenz.Value, usfb);

            // A course with this exact Kursbezeichnung gets no task columns: each row is switched
            // to presentation mode with no tasks, and only a subject and a grade column are added.
            if (SelectedKurs?.Model?.Kursbezeichnung == "Präsentation")
            {
                schuelerListe.ToList().ForEach(x =>
                {
                    x.SetAbschlussarbeiten(null, null, null, true);
                });

                // For praesentation, *only* the praesentation fach need be handled here.                
                {
                    var refreshedFachkombinationenColumn = new GridViewNotenPruefungsfachPraesentationFachColumn
                    {
                        Width = new GridViewLength(160, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                        IsReadOnly = false,
                        Header = "Fach",
                        HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                        HeaderTextAlignment = System.Windows.TextAlignment.Center,
                        UniqueName = "PraesentationFach",
                        DataMemberBinding = new Binding("Fachbezeichnung"),
                        TextAlignment = System.Windows.TextAlignment.Center,
                        GesperrteNoteStyle = this.GesperrteNoteStyle
                    };
                    this.Columns.Add(refreshedFachkombinationenColumn);
                }
                {
                    var refreshedNoteColumn = new GridViewNotenPruefungsfachSchriftlichColumn
                    {
                        Width = new GridViewLength(160, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                        IsReadOnly = false,
                        Header = "Note",
                        HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                        HeaderTextAlignment = System.Windows.TextAlignment.Center,
                        UniqueName = "SchriftlicheNote",
                        DataMemberBinding = new Binding("AktuellesPruefungsFach.SchriftlicheSchulnotenID"),
                        TextAlignment = System.Windows.TextAlignment.Center,
                        GesperrteNoteStyle = this.GesperrteNoteStyle
                    };
                    this.Columns.Add(refreshedNoteColumn);
                }

                return;
            }

            // Only the first exam found is used; with none, no task or grade columns are added.
            var zentraleAbschlussArbeitId = zaas.FirstOrDefault()?.ZentraleAbschlussArbeitId;
            if (zentraleAbschlussArbeitId == null)
                return;

            var aufgaben = EncDataAccess.Instance.KatalogService.ZentraleAufgabeService.GetItemsByZentraleAbschlussArbeitId(zentraleAbschlussArbeitId.Value);

            // Each row gets the same task set before the columns bind to it, so every
            // AbschlussArbeiten[id] path below has an entry.
            schuelerListe.ToList().ForEach(x =>
            {
                x.SetAbschlussarbeiten(aufgaben.Where(aufgabe => aufgabe.IstAufgabe), zentraleAbschlussArbeitId, SelectedKurs.Model.FachId, false);
            });

            // Add the Aufgabenteil
            foreach (var aufgabe in aufgaben.Where(x => x.IstAufgabe))
            {
                // A task named A with MaxPunkte 20 gets the header "A (20)", showing the limit
                // CellValidating enforces.
                string header = string.Format("{0} ({1})", aufgabe.Name, aufgabe.MaxPunkte);

                // The indexer path uses the task id as text, the same key ConvertBack looks up
                // with ToString(). The grid itself goes into the parameter so the converter can
                // reach _editedItem.
                var binding = new Binding(string.Format("AbschlussArbeiten[{0}]", aufgabe.ZentraleAufgabeId))
                {
                    Converter = new PunkteConverter(),
                    ConverterParameter = new Dictionary<string, object>()
                    {
                        { "ZentraleAufgabeId", aufgabe.ZentraleAufgabeId },
                        { "RadGridViewZentraleAbschlussarbeiten", this }
                    }
                };

                // Task columns are found by their cell value type, not by this UniqueName, so
                // CellValidating never reads it.
                var newColumn = new GridViewDataColumn
                {
                    Width = new GridViewLength(130, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                    UniqueName = string.Format("{0}", aufgabe.ZentraleAufgabeId),
                    Header = header,
                    HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                    Name = string.Format("ZentraleAufgabeId{0}", aufgabe.ZentraleAufgabeId),
                    DataMemberBinding = binding,
                    DataType = typeof(string),
                    IsReorderable = false,
                    IsResizable = false
                };

                this.Columns.Add(newColumn);
            }

            //// Sum of the points of the (single) task parts
            var summe = aufgaben.Where(x => x.IstAufgabe).Sum(x => x.MaxPunkte);
            // Tasks with MaxPunkte 20, 15 and 25 give the read-only header "∑ 60"; with no tasks
            // or a zero sum the column is left out.
            if (summe > 0)
            {
                this.Columns.Add(new GridViewDataColumn
                {
                    IsReadOnly = true,
                    Header = string.Format("∑ {0}", summe),
                    DataMemberBinding = new Binding("SummePunkte"),
                    IsReorderable = false,
                    IsResizable = false,
                    CellStyle = this.GesperrteZelleStyle
                });
            }


            // Foreign-language courses get a read-only written-grade column and an editable
            // speaking column before the overall column below.
            if (IstFremdsprache())
            {
                var refreshedItemsColumnFremdspracheSchriftlicheNote = new GridViewNotenPruefungsfachFremdspracheSchriftlichColumn
                {
                    Width = new GridViewLength(180, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                    IsReadOnly = true,
                    Header = "Schriftliche Note",
                    HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                    ToolTip = "Ergebnis der schriftlichen Noten",
                    UniqueName = "SchriftlicheNote",
                    DataMemberBinding = new Binding("FremdspracheSchriftlicheSchulnoten"),
                    TextAlignment = System.Windows.TextAlignment.Center,
                    GesperrteNoteStyle = this.GesperrteNoteStyle,
                    CellStyle = this.GesperrteZelleStyle
                };
                this.Columns.Add(refreshedItemsColumnFremdspracheSchriftlicheNote);

                var refreshedItemsColumnFremdspracheSprechfertigkeit = new GridViewNotenPruefungsfachFremdspracheSprechfertigkeitColumn
                {
                    Width = new GridViewLength(180, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                    IsReadOnly = false,
                    Header = "Sprechfertikeit",
                    HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                    UniqueName = "FremdspracheSprechfertigkeitSchulnoten",
                    DataMemberBinding = new Binding("FremdspracheSprechfertigkeitSchulnoten"),
                    TextAlignment = System.Windows.TextAlignment.Center
                };
                this.Columns.Add(refreshedItemsColumnFremdspracheSprechfertigkeit);
            }

            // Editable only in foreign-language courses, where it is headed as the total grade and
            // its edits trigger the recalculation in CellValidating; otherwise it is read-only
            // with the locked-cell style.
            var refreshedItemsColumn = new GridViewNotenPruefungsfachSchriftlichColumn
            {
                Width = new GridViewLength(160, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                IsReadOnly = !IstFremdsprache(),
                Header = IstFremdsprache() ? "Gesamtnote" : "Schriftliche Note",
                HeaderTextWrapping = System.Windows.TextWrapping.Wrap,
                HeaderTextAlignment = System.Windows.TextAlignment.Center,
                ToolTip = "Ergebnis der schriftlichen Noten",
                UniqueName = "SchriftlicheNote",
                DataMemberBinding = new Binding("AktuellesPruefungsFach.SchriftlicheSchulnotenID"),
                TextAlignment = System.Windows.TextAlignment.Center,
                GesperrteNoteStyle = this.GesperrteNoteStyle
            };

            if (!IstFremdsprache())
                refreshedItemsColumn.CellStyle = this.GesperrteZelleStyle;

            this.Columns.Add(refreshedItemsColumn);

            // The oral exam column is added only when the tendency is in the configured list and
            // the subject is German, maths or a foreign language.
            if (EncDataAccess.Instance.KatalogService.SystemeinstellungService.AbschlussTendenzenMsaEbbr().ToList().Contains(abschlusstendenz.Value))
            {
                if (SelectedKurs.Model.FachId == EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachId_GetDeutsch() || SelectedKurs.Model.FachId == EncDataAccess.Instance.KatalogService.SystemeinstellungService.FachId_GetMathe() || IstFremdsprache())
                {
                    var refreshedMdlPruefungsColumn = new GridViewNotenPruefungsfachMuendlicheColumn()
                    {
                        Width = new GridViewLength(130, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                        IsReadOnly = false,
                        Header = "mdl. Prüfung",
                        UniqueName = "MuendlicheSchulnote",
                        DataMemberBinding = new Binding("MuendlicheSchulnote"),
                        TextAlignment = System.Windows.TextAlignment.Center
                    };
                    this.Columns.Add(refreshedMdlPruefungsColumn);
                }
            }

            // Read-only total shown last; CellValidating recalculates it through
            // BerechneGesamtnote.
            var refreshedGesamtColumn = new GridViewNotenPruefungsfachGesamtColumn
            {
                Width = new GridViewLength(105, Telerik.Windows.Controls.GridViewLengthUnitType.Pixel),
                IsReadOnly = true,
                Header = "Ges.-N",
                ToolTip = "Gesamtnote schriftlich/mündlich",
                UniqueName = "GesamtSchulnote",
                DataMemberBinding = new Binding("GesamtSchulnote"),
                TextAlignment = System.Windows.TextAlignment.Center,
                GesperrteNoteStyle = this.GesperrteNoteStyle,
                CellStyle = this.GesperrteZelleStyle
            };
            this.Columns.Add(refreshedGesamtColumn);
        }

        /// <summary>
        /// Read-only column of student display names, 270 pixels wide.
        /// </summary>
        private void InitSchuelerColumn()
        {
            var newColumn = new GridViewDataColumn()
            {
                IsReadOnly = true,
                Header = "Schüler",
                DataMemberBinding = new System.Windows.Data.Binding("SchuelerItemType.DisplayText"),
                Width = 270,
                IsReorderable = false,
                IsResizable = false
            };

            this.Columns.Add(newColumn);

            // The sort is added only when none exists, so a repeated InitGrid does not stack
            // descriptors.
            if (!this.SortDescriptors.Any())
            {
                this.SortDescriptors.Add(new Telerik.Windows.Controls.GridView.ColumnSortDescriptor()
                {
                    Column = newColumn,
                    SortDirection = System.ComponentModel.ListSortDirection.Ascending
                });
            }
        }

        /// <summary>
        /// Bridges the row's SchuelerAbschlussArbeitHRType objects and the text shown in task
        /// columns; -1 points stands for no entry.
        /// </summary>
        public class PunkteConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                var zentraleAbschlussArbeit = value as SchuelerAbschlussArbeitHRType;
                // Points 12 show as "12"; -1 shows as an empty cell.
                return zentraleAbschlussArbeit.Punkte >= 0 ? System.Convert.ToInt32(zentraleAbschlussArbeit.Punkte).ToString() : string.Empty;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The parameter is the dictionary built in InitZAAColumns with the task id and
                // this grid.
                var param = parameter as Dictionary<string, object>;
                var zentraleAufgabeId = (int)param["ZentraleAufgabeId"];
                // The grid is passed in the converter parameter because a converter has no other
                // way to reach the edited row, which CellValidating keeps just before this call.
                var gridview = param["RadGridViewZentraleAbschlussarbeiten"] as RadGridViewZentraleAbschlussarbeiten;
                var item = gridview._editedItem;
                // AbschlussArbeiten is keyed by text, so the int id is turned into a string to
                // match.
                var abschlussArbeit = item.AbschlussArbeiten.FirstOrDefault(x => x.Key == zentraleAufgabeId.ToString());

                // Clearing a cell stores -1, which Convert shows as empty again, so a cleared cell
                // stays empty.
                if (string.IsNullOrEmpty(value.ToString()))
                {
                    abschlussArbeit.Value.Punkte = -1;
                }
                else
                {
                    abschlussArbeit.Value.Punkte = int.Parse(value.ToString());
                }

                // The row's point sum is recalculated here as each value is written back.
                item.BerechnePunkte();

                // The same object is returned with its Punkte updated.
                return abschlussArbeit.Value;
            }
        }
    }
}
