// Stand-in for Telerik UI for WPF, which no registry here serves: the grid members the client
// calls, built on WPF's own DataGrid. A licensed copy replaces it by a reference change.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.GridView.Cells;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Grid over WPF's DataGrid. Its cells come from the columns' CreateCellElement and
    /// CreateCellEditElement; CellValidating is raised before each cell edit is written. Whole rows
    /// are selected, so SelectedItem is the row of the cell being edited.
    /// </summary>
    public class RadGridView : DataGrid
    {
        public RadGridView()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            SortDescriptors.CollectionChanged += (s, e) => ApplySortDescriptors();
        }

        /// <summary>
        /// Raised before a cell edit is written; IsValid = false keeps the cell in edit mode.
        /// </summary>
        public event EventHandler<GridViewCellValidatingEventArgs> CellValidating;

        /// <summary>
        /// The row order, applied again whenever ItemsSource changes.
        /// </summary>
        public ObservableCollection<ColumnSortDescriptor> SortDescriptors { get; } = new ObservableCollection<ColumnSortDescriptor>();

        /// <summary>
        /// CellClick starts editing with the first click on a cell (the DataGrid's own triggers
        /// stay: a click on the current cell, F2, typing).
        /// </summary>
        public GridViewEditTriggers EditTriggers { get; set; }

        /// <summary>
        /// Kept only: the stand-in always selects whole rows.
        /// </summary>
        public new GridViewSelectionUnit SelectionUnit { get; set; }

        // Kept only: the stand-in has no user freezing, no splitter and no separate look for a
        // selection without focus.
        public bool CanUserFreezeColumns { get; set; }
        public Visibility FrozenColumnsSplitterVisibility { get; set; }
        public bool EnableLostFocusSelectedState { get; set; }

        internal void OnCellValidating(GridViewCellValidatingEventArgs e) => CellValidating?.Invoke(this, e);

        protected override void OnBeginningEdit(DataGridBeginningEditEventArgs e)
        {
            if (e.Column is GridViewDataColumn column && column.IsReadOnlyBinding != null
                && GridViewDataColumn.Evaluate(column.IsReadOnlyBinding, e.Row.Item, true) is true)
            {
                e.Cancel = true;
            }
            base.OnBeginningEdit(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (EditTriggers == GridViewEditTriggers.CellClick && Mouse.LeftButton == MouseButtonState.Pressed)
            {
                Dispatcher.BeginInvoke(new Action(() => BeginEdit()), DispatcherPriority.Input);
            }
        }

        /// <summary>
        /// Commits the pending edit through CommitCellEdit when keyboard focus moves to another
        /// control of the same window (not to a dialog that the commit opens), as Telerik's does.
        /// </summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!IsKeyboardFocusWithin && Keyboard.FocusedElement is DependencyObject next
                && Window.GetWindow(next) == Window.GetWindow(this))
            {
                CommitEdit();
            }
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            ApplySortDescriptors();
        }

        private void ApplySortDescriptors()
        {
            Items.SortDescriptions.Clear();
            foreach (var descriptor in SortDescriptors)
            {
                Items.SortDescriptions.Add(new SortDescription(descriptor.Column.SortMemberPath, descriptor.SortDirection));
                descriptor.Column.SortDirection = descriptor.SortDirection;
            }
        }
    }

    /// <summary>
    /// Grid column. CreateCellElement makes a cell's display element, CreateCellEditElement its
    /// editor (null: the cell shows its display element and writes nothing). The plain column
    /// shows DataMemberBinding in a TextBlock and edits it in a TextBox, whose text is written
    /// through DataMemberBinding once CellValidating accepts it.
    /// </summary>
    public class GridViewDataColumn : DataGridColumn
    {
        private static readonly DependencyProperty ValueProperty =
            DependencyProperty.RegisterAttached("Value", typeof(object), typeof(GridViewDataColumn));

        private Binding _dataMemberBinding;
        private TextWrapping _headerTextWrapping;
        private TextAlignment _headerTextAlignment;

        /// <summary>
        /// The cell's value; its path (when it has no converter) is also the sort path.
        /// </summary>
        public Binding DataMemberBinding
        {
            get => _dataMemberBinding;
            set
            {
                _dataMemberBinding = value;
                if (value?.Converter == null)
                {
                    SortMemberPath = value?.Path?.Path;
                }
            }
        }

        /// <summary>
        /// Evaluated on the row when editing starts; true refuses the edit.
        /// </summary>
        public Binding IsReadOnlyBinding { get; set; }

        public string UniqueName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The cells' tooltip: a value, or a binding on the row.
        /// </summary>
        public object ToolTip { get; set; }

        public TextAlignment TextAlignment { get; set; }

        /// <summary>
        /// When set, the cells show this template over the row's item instead of the TextBlock.
        /// </summary>
        public DataTemplate CellTemplate { get; set; }

        // Kept only: the stand-in neither filters nor converts by type.
        public Type DataType { get; set; }
        public bool IsFilterable { get; set; }

        public bool IsSortable { get => CanUserSort; set => CanUserSort = value; }

        public bool IsResizable { get => CanUserResize; set => CanUserResize = value; }

        public bool IsReorderable { get => CanUserReorder; set => CanUserReorder = value; }

        public TextWrapping HeaderTextWrapping
        {
            get => _headerTextWrapping;
            set { _headerTextWrapping = value; SetHeaderTemplate(); }
        }

        public TextAlignment HeaderTextAlignment
        {
            get => _headerTextAlignment;
            set { _headerTextAlignment = value; SetHeaderTemplate(); }
        }

        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (CellTemplate != null)
            {
                return new ContentPresenter { Content = dataItem, ContentTemplate = CellTemplate };
            }
            var text = new TextBlock { TextAlignment = TextAlignment };
            if (DataMemberBinding != null)
            {
                text.SetBinding(TextBlock.TextProperty, DataMemberBinding);
            }
            return text;
        }

        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            if (DataMemberBinding == null)
            {
                return null;
            }
            var binding = Copy(DataMemberBinding, true);
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.Explicit;
            var box = new TextBox { TextAlignment = TextAlignment };
            box.SetBinding(TextBox.TextProperty, binding);
            return box;
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem) => MakeCell(dataItem, false);

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem) => MakeCell(dataItem, true);

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var editor = (editingElement as GridViewCell)?.Editor;
            editor?.Focus();
            (editor as TextBox)?.SelectAll();
            return null;
        }

        /// <summary>
        /// Raises CellValidating with the value before the edit (read through DataMemberBinding's
        /// path, without its converter) and the editor's value; writes the TextBox editor's text
        /// only when valid.
        /// </summary>
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            var cell = editingElement as GridViewCell;
            var editor = cell?.Editor;
            if (editor == null)
            {
                return true;
            }
            var textBox = editor as TextBox;
            var args = new GridViewCellValidatingEventArgs(cell, cell.OldValue, textBox != null ? textBox.Text : (editor as Selector)?.SelectedValue);
            (DataGridOwner as RadGridView)?.OnCellValidating(args);
            if (!args.IsValid)
            {
                return false;
            }
            textBox?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            return true;
        }

        internal static object Evaluate(Binding binding, object dataItem, bool withConverter)
        {
            var copy = Copy(binding, withConverter);
            copy.Mode = BindingMode.OneTime;
            if (copy.Source == null)
            {
                copy.Source = dataItem;
            }
            var probe = new DependencyObject();
            BindingOperations.SetBinding(probe, ValueProperty, copy);
            return probe.GetValue(ValueProperty);
        }

        private static Binding Copy(Binding binding, bool withConverter)
        {
            var copy = new Binding { Path = binding.Path };
            if (withConverter)
            {
                copy.Converter = binding.Converter;
                copy.ConverterParameter = binding.ConverterParameter;
            }
            if (binding.Source != null)
            {
                copy.Source = binding.Source;
            }
            return copy;
        }

        private GridViewCell MakeCell(object dataItem, bool edit)
        {
            var cell = new GridViewCell(this, dataItem);
            if (edit)
            {
                cell.OldValue = DataMemberBinding == null ? null : Evaluate(DataMemberBinding, dataItem, false);
                cell.Editor = CreateCellEditElement(cell, dataItem);
            }
            cell.Content = cell.Editor ?? CreateCellElement(cell, dataItem);
            return cell;
        }

        private void SetHeaderTemplate()
        {
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding());
            text.SetValue(TextBlock.TextWrappingProperty, _headerTextWrapping);
            text.SetValue(TextBlock.TextAlignmentProperty, _headerTextAlignment);
            HeaderTemplate = new DataTemplate { VisualTree = text };
        }
    }

    /// <summary>
    /// A column width; converts to the DataGrid's DataGridLength.
    /// </summary>
    public struct GridViewLength
    {
        private readonly double _value;
        private readonly GridViewLengthUnitType _unitType;

        public GridViewLength(double value, GridViewLengthUnitType unitType)
        {
            _value = value;
            _unitType = unitType;
        }

        public static implicit operator DataGridLength(GridViewLength length) =>
            new DataGridLength(length._value, (DataGridLengthUnitType)length._unitType);
    }

    public enum GridViewLengthUnitType
    {
        Pixel = DataGridLengthUnitType.Pixel
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// A cell of a RadGridView: holds the element its column made (Content), the column and the
    /// row's item (DataContext). Styles for it set Background, BorderBrush, BorderThickness, Padding.
    /// </summary>
    public class GridViewCell : ContentControl
    {
        static GridViewCell()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(typeof(GridViewCell)));
            FocusableProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(false));
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(PaddingProperty));
            border.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            TemplateProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(new ControlTemplate(typeof(GridViewCell)) { VisualTree = border }));
        }

        internal GridViewCell(GridViewDataColumn column, object dataItem)
        {
            Column = column;
            DataContext = dataItem;
            if (column.ToolTip is BindingBase binding)
            {
                SetBinding(ToolTipProperty, binding);
            }
            else
            {
                ToolTip = column.ToolTip;
            }
        }

        public GridViewDataColumn Column { get; }

        internal FrameworkElement Editor { get; set; }

        internal object OldValue { get; set; }
    }

    public class ColumnSortDescriptor
    {
        public GridViewDataColumn Column { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    public enum GridViewSelectionUnit
    {
        Cell,
        Mixed
    }

    public enum GridViewEditTriggers
    {
        CellClick = 1
    }
}

namespace Telerik.Windows.Controls.GridView.Cells
{
    /// <summary>
    /// A cell's value before an edit (OldValue) and the editor's value (NewValue).
    /// </summary>
    public class CellRoutedEventArgs : EventArgs
    {
        public CellRoutedEventArgs(GridViewCell cell, object oldValue, object newValue)
        {
            Cell = cell;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public GridViewCell Cell { get; }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>
    /// Set IsValid to false to refuse the edit.
    /// </summary>
    public class GridViewCellValidatingEventArgs : CellRoutedEventArgs
    {
        public GridViewCellValidatingEventArgs(GridViewCell cell, object oldValue, object newValue)
            : base(cell, oldValue, newValue)
        {
        }

        public bool IsValid { get; set; } = true;

        public string ErrorMessage { get; set; }
    }
}
