/*
 * Paints the body area of a FormTable: one background strip per visible column in display order,
 * divider lines between columns when the table's border type is Grid or InnerGrid, and a dashed
 * band around a selected column. The parent table is found through a FindAncestor binding. Loaded
 * subscribes to the table's column-property, reorder and property-change events, each of which
 * only triggers a repaint, and Unloaded removes them. When the panel is marked selected, the
 * column under the mouse becomes the selected column, and the IRFTextComponent members then read
 * and write that column's cell formatting.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    /// <summary>
    /// A body panel that behaves as a selectable, designable text component. Its text settings are
    /// not its own; they go to the column chosen at selection time.
    /// </summary>
    public class FormTableBodyPanel : VirtualizingStackPanel
        , IFormTableComponent
        , ISelectableComponent
        , IRFTextComponent
        , IDesignComponent
        , IRFControl
    {
        #region Fields

        /// <summary>
        /// Filled by the binding set in the constructor. It stays null while the panel has no
        /// FormTable ancestor, and then rendering, event wiring, selection and column lookup all
        /// stop early.
        /// </summary>
        public static readonly DependencyProperty ParentTableProperty = DependencyProperty.Register("ParentTable", typeof(FormTable), typeof(FormTableBodyPanel),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Column whose Cells* properties the IRFTextComponent members read and write. It is set
        /// from the mouse position when the panel becomes selected and cleared when it is
        /// deselected. While it is null, getters return defaults (null, 0, Normal, Left) and
        /// setters do nothing.
        /// </summary>
        private FormTableColumn _selectedColumn;

        private bool _isSelected;

        /// <summary>
        /// selection band offset if necessary
        /// </summary>
        private const double SelectionBandOffset = 1.0;

        #endregion

        #region ctor

        public FormTableBodyPanel()
        {
            // Ancestor level 1 means the nearest FormTable above the panel. The binding resolves
            // only once the panel is in the tree, so ParentTable can still be null when Loaded
            // runs.
            SetBinding(ParentTableProperty, new Binding {RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(FormTable), 1)});
            // A transparent brush, unlike a null background, makes the whole panel hit-testable.
            // Because of that, presses on empty areas still reach OnPreviewMouseDown.
            Background = Brushes.Transparent;
            // The table's handlers are attached here and detached in the Unloaded handler, as a
            // pair.
            Loaded += OnFormTableBodyPanelLoaded;
            Unloaded += OnFormTableBodyPanelUnLoaded;
        }

        #endregion

        #region Properties

        public bool AllowTransparentBackground
        {
            get { return true; }
        }

        #endregion

        #region Events

        private void OnFormTableBodyPanelLoaded(object sender, RoutedEventArgs e)
        {
            // With no table resolved yet, nothing is subscribed, and the Unloaded handler makes
            // the same check before unsubscribing.
            if (ParentTable == null) return;

            ParentTable.ColumnPropertyChanged += OnColumnPropertyChanged;
            ParentTable.ColumnReordered += OnParentTableColumnReordered;
            ParentTable.PropertyChanged += ParentTablePropertyChanged;
        }

        /// <summary>
        /// Any table property change repaints, because BorderType, Stroke and StrokeThickness are
        /// read by OnRender for the dividers.
        /// </summary>
        private void ParentTablePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// A reorder changes DisplayIndex values, which decide the left-to-right order of the
        /// strips and dividers.
        /// </summary>
        private void OnParentTableColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            InvalidateVisual();
        }

        /// <summary>
        /// Only cell background, width and visibility changes affect this panel's painting.
        /// </summary>
        private void OnColumnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == FormTableColumn.CellsBackgroundProperty || e.Property == DataGridColumn.WidthProperty || e.Property == DataGridColumn.VisibilityProperty)
            {
                InvalidateVisual();
            }
        }

        private void OnFormTableBodyPanelUnLoaded(object sender, RoutedEventArgs e)
        {
            if (ParentTable == null) return;

            ParentTable.ColumnPropertyChanged -= OnColumnPropertyChanged;
            ParentTable.ColumnReordered -= OnParentTableColumnReordered;
            ParentTable.PropertyChanged -= ParentTablePropertyChanged;
        }

        public FormTable ParentTable
        {
            get
            {
                return (FormTable)GetValue(ParentTableProperty);
            }
            set
            {
                SetValue(ParentTableProperty, value);
            }
        }

        /// <summary>
        /// Lays strips from x = 0 using each visible column's ActualWidth. For example, widths 50,
        /// 80 and 60 give strips starting at 0, 50 and 130. Dividers sit at 50 and 130, shifted
        /// left by half StrokeThickness (49 and 129 for a thickness of 2), so a 2-wide line ends
        /// exactly on the column boundary.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            if (ParentTable == null) return;
            // Only FormTableColumn instances are painted; other column types are skipped and take
            // up no width here.
            var visibleColumns = ParentTable.Columns.OfType<FormTableColumn>()
                .Where(c => c.Visibility == Visibility.Visible)
                .OrderBy(c => c.DisplayIndex);
            // visibleColumns is a deferred query, so Count and every ElementAt below re-evaluate
            // it against the table's current Columns.
            var visibleColumnsCount = visibleColumns.Count();
            double left = 0;
            for (int i = 0; i < visibleColumnsCount; i++)
            {
                dc.DrawRectangle(visibleColumns.ElementAt(i).CellsBackground, null, new Rect(left, 0, visibleColumns.ElementAt(i).ActualWidth, ActualHeight));

                // The first column gets no divider on its left edge.
                if (i > 0)
                {
                    var visible = ParentTable.BorderType == TableBorderType.Grid || ParentTable.BorderType == TableBorderType.InnerGrid;
                    // For border types other than Grid and InnerGrid the pen is null, and a null
                    // pen leaves the line undrawn.
                    dc.DrawLine(
                        visible ? new Pen(ParentTable.Stroke, ParentTable.StrokeThickness) : null,
                        new Point(left - ParentTable.StrokeThickness / 2, 0),
                        new Point(left - ParentTable.StrokeThickness / 2, ActualHeight)
                    );
                }
                left = left + visibleColumns.ElementAt(i).ActualWidth;
            }

            //draw selection band
            if (_selectedColumn != null && _selectedColumn.DisplayIndex >= 0)
            {
                // The offset sums the visible columns shown before the selected one; DisplayIndex
                // counts hidden columns too, so it is compared rather than counted.
                double offset = 0;
                // Example: visible columns with DisplayIndex 0, 2 and 3 and widths 50, 80 and 60,
                // with the column at index 3 selected. The loop adds 50 + 80 and stops at index 3,
                // giving an offset of 130.
                for (int i = 0; i < visibleColumnsCount && visibleColumns.ElementAt(i).DisplayIndex < _selectedColumn.DisplayIndex; i++)
                {
                    offset += visibleColumns.ElementAt(i).ActualWidth;
                }

                // The band reaches SelectionBandOffset past each side of the column and is inset 2
                // at the top and bottom. With offset 130 and width 60, the rectangle is x 129,
                // width 62, height ActualHeight - 4.
                dc.DrawRectangle(null,
                    new Pen(Brushes.RoyalBlue, 1.4) { DashStyle = DashStyles.Dash },
                    new Rect(offset - SelectionBandOffset, 2, _selectedColumn.ActualWidth + (SelectionBandOffset *2), ActualHeight - 4));
            }
        }

        /// <summary>
        /// Preview runs before child elements handle the press, so clicks on cells also reach here.
        /// Outside the table's editing mode the press is left alone.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);

            if (ParentTable == null || !ParentTable.IsEditing) return;

            ParentTable.SelectTableItem(this, true);
        }

        /// <summary>
        /// Walks the visible columns in display order, summing widths, and returns the column whose
        /// range [start, start + width) contains X. With widths 50 and 80, X = 50 returns the
        /// second column, and X = 130 or more returns null.
        /// </summary>
        private FormTableColumn FindColumn(Point point)
        {
            if (ParentTable == null)
            {
                return null;
            }

            double width = 0;
            // Unlike OnRender, this query keeps all column types; a non-FormTableColumn hit
            // becomes null through the as cast.
            var visibleColumns = ParentTable.Columns.Where(c => c.Visibility == Visibility.Visible).OrderBy(c => c.DisplayIndex);
            for (int i = 0; i < visibleColumns.Count(); i++)
            {
                if (point.X >= width && point.X < width + visibleColumns.ElementAt(i).ActualWidth)
                {
                    return visibleColumns.ElementAt(i) as FormTableColumn;
                }

                width += visibleColumns.ElementAt(i).ActualWidth;
            }

            return null;
        }

        #endregion

        #region IDesignComponent

        string IRFControl.RFControlId
        {
            get;
            set;
        }

        bool ISelectableComponent.CanSelect
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The selected column is taken from wherever the pointer is at the moment of selection. A
        /// pointer outside all columns leaves _selectedColumn null, so no band is drawn and the
        /// text members have no effect.
        /// </summary>
        bool ISelectableComponent.IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                if (_isSelected)
                {
                    var point = Mouse.GetPosition(this);
                    _selectedColumn = FindColumn(point);
                }
                else
                {
                    _selectedColumn = null;
                }

                InvalidateVisual();
            }
        }

        bool IDesignComponent.CanDesign
        {
            get { return true; }
        }

        bool IDesignComponent.CanDelete
        {
            get;
            set;
        }

        ViewMode IDesignComponent.Mode { get; set; }

        #endregion

        #region IRFTextComponent

        /// <summary>
        /// The font, brush, alignment and decoration members below map to the selected column's
        /// Cells* properties, with the same null-column fallback.
        /// </summary>
        FontFamily IRFTextComponent.FontFamily
        {
            get
            {
                return _selectedColumn != null ? _selectedColumn.CellsFontFamily : null;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsFontFamily = value;
                }
            }
        }

        double IRFTextComponent.FontSize
        {
            get
            {
                return _selectedColumn != null ? _selectedColumn.CellsFontSize : 0;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsFontSize = value;
                }
            }
        }

        /// <summary>
        /// FontStretch, Text, TextWrapping, Stroke and StrokeThickness are plain stored values
        /// here; OnRender uses the table's Stroke, not these.
        /// </summary>
        FontStretch IRFTextComponent.FontStretch { get; set; }

        FontStyle IRFTextComponent.FontStyle
        {
            get
            {
                if (_selectedColumn != null)
                {
                    return _selectedColumn.CellsFontStyle;
                }

                return FontStyles.Normal;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsFontStyle = value;
                }
            }
        }

        FontWeight IRFTextComponent.FontWeight
        {
            get
            {
                if (_selectedColumn != null)
                {
                    return _selectedColumn.CellsFontWeight;
                }

                return FontWeights.Normal;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsFontWeight = value;
                }
            }
        }

        /// <summary>
        /// Writing CellsBackground changes what OnRender paints; the repaint comes when the table
        /// raises ColumnPropertyChanged for CellsBackgroundProperty.
        /// </summary>
        Brush IRFTextComponent.Background
        {
            get { return _selectedColumn != null ? _selectedColumn.CellsBackground : null; }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsBackground = value;
                }
            }
        }

        Brush IRFTextComponent.Foreground
        {
            get { return _selectedColumn != null ? _selectedColumn.CellsForeground : null; }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsForeground = value;
                }
            }
        }

        string IRFTextComponent.Text
        {
            get;
            set;
        }

        TextAlignment IRFTextComponent.TextAlignment
        {
            get
            {
                if (_selectedColumn != null)
                {
                    return _selectedColumn.CellsTextAlignment;
                }

                return TextAlignment.Left;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsTextAlignment = value;
                }
            }
        }

        TextWrapping IRFTextComponent.TextWrapping { get; set; }

        TextDecorationCollection IRFTextComponent.TextDecorations
        {
            get
            {
                return _selectedColumn != null ? _selectedColumn.CellsTextDecorations : null;
            }
            set
            {
                if (_selectedColumn != null)
                {
                    _selectedColumn.CellsTextDecorations = value;
                }
            }
        }

        Brush IRFTextComponent.Stroke
        {
            get;
            set;
        }

        double IRFTextComponent.StrokeThickness
        {
            get;
            set;
        }

        #endregion
    }
}
