/*
 * Grid column for one subject in a table of students, where each row is a SchuelerViewModel and
 * the column header text is the subject name. The header is matched against each FachNoten entry's
 * FachBezeichnung. Subjects the student does not take get NichtBelegtesFachStyle, and taken ones
 * show the base element beside a check icon tied to the first course grade. Editing offers a
 * drop-down that saves at once when the subject has a single course grade without a competence
 * choice. In every other case it offers a '...' button that passes the whole subject grade to
 * MultiKursnotenEditCommand.
 */
using Cyrono.Enc.Business;
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class GridViewNotenColumn : GridViewDataColumn
    {
        public Style NichtBelegtesFachStyle { get; set; }

        public Style MultiKursnotenEditStyle { get; set; }

        public Style SingleKursnoteEditStyle { get; set; }

        public System.Windows.Input.ICommand MultiKursnotenEditCommand { get; set; }
        
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            // If the subject has no grades at all (= not taken), show nothing
            var schueler = dataItem as SchuelerViewModel;
            // A header that is not a plain string gives null here and skips the subject lookup,
            // leaving only the base element.
            var fachBezeichnung = GetHeaderText(cell);

            if (schueler is not null && !string.IsNullOrEmpty(fachBezeichnung))
            {
                // All is also true for an empty FachNoten list, so a student with no grades at all
                // shows every subject as not taken.
                if (schueler.FachNoten.All(f => f.FachBezeichnung != fachBezeichnung))
                {
                    cell.Style = NichtBelegtesFachStyle;

                    return base.CreateCellElement(cell, dataItem);
                }

                // If two entries share the subject name, the first one is used, which is the same
                // entry FirstOrDefault picks in edit mode.
                var fach = schueler.FachNoten.Where(f => f.FachBezeichnung == fachBezeichnung).First();
                // The check icon reflects only this first course grade, even when the subject has
                // several.
                var firstNote = fach.KursNoten.First();

                var vollKompetenzzeichen = new EncCircleButton
                {
                    Kind = Wpf.Framework.Icons.PackIconFontAwesomeKind.CheckSolid,
                    Foreground = Brushes.Green,
                    IsHitTestVisible = false,
                    Margin = new Thickness(5, 0, 0, 0)
                };
                var bindConvertVis = new Binding(nameof(KursNoteViewModel.IsKompetenzenVollstaendigErfasst))
                {
                    Source = firstNote,
                    Converter = new BooleanToVisibilityConverter(),
                };
                vollKompetenzzeichen.SetBinding(VisibilityProperty, bindConvertVis);

                cell.Content = null;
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

            return base.CreateCellElement(cell, dataItem);
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            var schueler = cell.DataContext as SchuelerViewModel;
            var fachBezeichnung = GetHeaderText(cell);
            if (schueler is not null && !string.IsNullOrEmpty(fachBezeichnung))
            {
                var schuelerFachNote = schueler.FachNoten.FirstOrDefault(f => f.FachBezeichnung == fachBezeichnung);
                if (schuelerFachNote is not null)
                {
                    var kursNote = schuelerFachNote.KursNoten.First();

                    // If the subject has only one course grade, a "normal" dropdown must be shown.
                    // Unless the student (Abitur!) has a choice of competences.
                    if (schuelerFachNote.KursNoten.Count() == 1 && !HatKompetenzenDialog(kursNote))
                    {
                        var cb = new RadComboBox();
                        var schulnoten = EncDataAccess.Instance.KatalogService.SchulNotenService.GetItemsBySchueler(schueler.Model).ToList();

                        cb.ItemsSource = schulnoten;
                        cb.SelectedValuePath = "SchulnotenID";
                        cb.DisplayMemberPath = "Note";
                        // Preselects the current grade before the handler is attached, so this
                        // assignment does not trigger a save.
                        cb.SelectedItem = schulnoten.FirstOrDefault(a => a.SchulnotenID == kursNote.SchulnoteID);
                        cb.SelectionChanged += (_, __) =>
                        {
                            // SelectedValue is the SchulnotenID of the chosen item. Each selection
                            // is followed at once by ApplyChanges on the subject grade, rather
                            // than waiting for the cell edit to be committed.
                            kursNote.SchulnoteID = (int)cb.SelectedValue;
                            schuelerFachNote.ApplyChanges();
                        };

                        cb.IsDropDownOpen = true;
                        return cb;
                    }


                    // Because First above requires at least one course grade, reaching this point
                    // means there are several course grades or a competence choice, so this test
                    // holds here.
                    if (schuelerFachNote?.KursNoten?.Count() > 1 || HatKompetenzenDialog(kursNote))
                    {
                        return new RadButton()
                        {
                            Content = "...",
                            Command = MultiKursnotenEditCommand,
                            CommandParameter = schuelerFachNote
                        };
                    }
                }
            }

            // Returned when the row is not a student, the header gives no name, or the student
            // does not take the subject.
            return null;
        }

        // In a student's detail view there are grades with a choice of competences.
        // These are active only in the Abitur, so it is also checked whether this is
        // the Abitur.
        private bool HatKompetenzenDialog(KursNoteViewModel kursNote)
        {
            return kursNote.SchuelerModel.BeurteilungsartID.HasValue && kursNote.SchuelerModel.IstExtern != true && kursNote.Model.Kompetenzgruppen?.Any() == true;
        }



        /// <summary>
        /// Does not throw for a missing cell or column, since both give an empty string. A
        /// non-string header gives null, which callers treat the same way through IsNullOrEmpty.
        /// </summary>
        private static string GetHeaderText(GridViewCell cell)
        {
            if (cell == null)
            {
                return string.Empty;
            }

            if (cell.Column == null)
            {
                return string.Empty;
            }

            return cell.Column.Header as string;
        }
    }
}
