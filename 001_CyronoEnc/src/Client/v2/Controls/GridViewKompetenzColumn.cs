/*
 * Renders a competence's description in a grid cell as text in which placeholders become editable
 * controls. CreateCellElement scans KompetenzBezeichnung character by character. It adds literal
 * text as runs and hands each placeholder name to AddPlatzhalterElement, which finds the matching
 * placeholder view model and binds a TextBox or a CheckBox to it. Editing uses the same element,
 * so display mode and edit mode look alike.
 */
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class GridViewKompetenzColumn : GridViewDataColumn
    {
        /// <summary>
        /// Set at the start of each CreateCellElement call and read by AddPlatzhalterElement during
        /// that call; afterwards it refers to the row that was rendered last.
        /// </summary>
        KompetenzViewModel _viewModel;

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (!(dataItem is KompetenzViewModel kompetenzViewModel))
            {
                return null;
            }
            _viewModel = kompetenzViewModel;
            var tb = new TextBlock();

            var builder = new StringBuilder();
            // A '{' opens a placeholder and a '}' closes it, while '#' does both, so '#Name#' and
            // '{Name}' are read the same way. Example: 'Kann {Wert} Texte' yields the run 'Kann ',
            // the placeholder Wert and the run ' Texte'.
            var isInPlatzhalter = false;
            foreach (var c in kompetenzViewModel.KompetenzBezeichnung)
            {
                if (isInPlatzhalter)
                {
                    if (c == char.Parse("}") || c == char.Parse("#"))
                    {
                        var plname = builder.ToString();
                        AddPlatzhalterElement(tb, plname);

                        builder.Clear();
                        isInPlatzhalter = false;
                        continue;
                    }
                }

                // This is also reached inside a placeholder when a second '{' comes: the text
                // gathered so far is emitted as plain text and a new placeholder name starts. A
                // '}' outside a placeholder is kept as ordinary text.
                if (c == char.Parse("{") || c == char.Parse("#"))
                {
                    isInPlatzhalter = true;

                    AddRun(tb, builder.ToString());

                    builder.Clear();
                    continue;
                }

                builder.Append(c);
            }

            // The remaining text is either the tail after the last placeholder or an unclosed
            // placeholder, and in both cases it is shown as plain text.
            if (builder.Length > 0)
            {
                AddRun(tb, builder.ToString());
            }

            // A TextBox added to Inlines is wrapped in an InlineUIContainer. When that is the only
            // inline, the TextBox itself becomes the cell element rather than a TextBlock around
            // it.
            if (tb.Inlines.Count == 1)
            {
                if (tb.Inlines.First() is InlineUIContainer inlineContainer)
                {
                    if (inlineContainer.Child is TextBox tbOnly)
                    {
                        // Detached first: an element with a logical parent cannot be a cell's content.
                        inlineContainer.Child = null;
                        return tbOnly;
                    }
                }
            }
            return tb;
        }

        private void AddPlatzhalterElement(TextBlock container, string platzhalterName)
        {
            // Matches on the exact name, case included, and the first match wins if names repeat.
            var platzhalterViewModel = _viewModel.Platzhalter.FirstOrDefault(p => p.Model.Bezeichnung == platzhalterName);

            // A name without a matching placeholder has no value to edit and stays plain text.
            if (platzhalterViewModel == null)
            {
                AddRun(container, platzhalterName);
            }
            else if (platzhalterViewModel.IsString)
            {
                var textbox = new TextBox();

                // For {TextPlatzhalter} the placeholder manager returns the value "{TextPlatzhalter}"
                // when the placeholder does not exist. If that happens, the width must of course not
                // be set to 120 here.
                if (_viewModel.KompetenzBezeichnung != "{" + platzhalterName + "}")
                        textbox.Width = 120;
                textbox.SetBinding(TextBox.TextProperty, new Binding("ValueString")
                {
                    Mode = BindingMode.TwoWay,
                    Source = platzhalterViewModel
                });

                container.Inlines.Add(textbox);
            }
            else
            {
                // Placeholders that are not strings are treated as switches: the checkbox edits
                // ValueBool, and the name next to it is struck through while the value is false.
                CheckBox checkBox = new CheckBox();
                checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("ValueBool")
                {
                    Mode = BindingMode.TwoWay,
                    Source = platzhalterViewModel
                });

                Run run = new Run(platzhalterName);
                if (!platzhalterViewModel.ValueBool)
                {
                    run.TextDecorations = TextDecorations.Strikethrough;
                }

                // Both handlers keep the strike-through in step with later clicks; the initial
                // state was set from ValueBool above.
                checkBox.Checked += (s, e) => run.TextDecorations = checkBox.IsChecked == true ? new TextDecorationCollection() : TextDecorations.Strikethrough;
                checkBox.Unchecked += (s, e) => run.TextDecorations = checkBox.IsChecked == true ? new TextDecorationCollection() : TextDecorations.Strikethrough;

                container.Inlines.Add(checkBox);
                container.Inlines.Add(run);
            }
        }

        private void AddRun(TextBlock container, string str)
        {
            container.Inlines.Add(str);
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            return CreateCellElement(cell, dataItem);
        }
    }
}
