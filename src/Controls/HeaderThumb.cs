/*
 * A Thumb inside a DataGrid column header template that serves as the visible divider for a
 * FormTable column. Both the table and the header are found through FindAncestor bindings. When a
 * table is assigned, the thumb's width is bound to the table's TableInnerBorderWidth, it
 * subscribes to the table's reorder, property and column events, and it unsubscribes from any
 * previous table. Each relevant change reruns SetBackground, which uses the table's stroke brush
 * unless the border type is NoBorder or Outline, and SetVisibility, which hides the divider on the
 * last visible column under the other border types.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class HeaderThumb : Thumb
    {
        #region DependencyProperties

        public static readonly DependencyProperty ColumnHeaderProperty = DependencyProperty.Register("ColumnHeader", typeof(DataGridColumnHeader),
                typeof(HeaderThumb), new UIPropertyMetadata(null, OnColumnHeaderPropertyChanged));

        public static readonly DependencyProperty ParentTableProperty = DependencyProperty.Register("ParentTable", typeof(FormTable), typeof(HeaderThumb),
                new UIPropertyMetadata(null, OnParentTablePropertyChanged));

        #endregion

        #region Ctor

        public HeaderThumb()
        {
            SetBinding(ParentTableProperty, new Binding { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(FormTable), 1) });

            // Finds the nearest enclosing DataGridColumnHeader. SetBackground needs this to be
            // set, while SetVisibility uses TemplatedParent instead.
            SetBinding(ColumnHeaderProperty, new Binding { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(DataGridColumnHeader), 1) });
        }

        #endregion

        #region Properties

        public DataGridColumnHeader ColumnHeader
        {
            get
            {
                return (DataGridColumnHeader)GetValue(ColumnHeaderProperty);
            }
            set
            {
                SetValue(ColumnHeaderProperty, value);
            }
        }

        /// <summary>
        /// A new header re-evaluates both background and visibility, since either may have been
        /// skipped while it was null.
        /// </summary>
        private static void OnColumnHeaderPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var view = dependencyObject as HeaderThumb;
            if (view == null)
            {
                return;
            }

            view.SetBackground();
            view.SetVisibility();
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

        private static void OnParentTablePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var view = dependencyObject as HeaderThumb;
            if (view == null)
            {
                return;
            }

            // The table it leaves keeps no handler to this thumb.
            if (args.OldValue is FormTable oldTable)
            {
                oldTable.ColumnReordered -= view.OnTableColumnReordered;
                oldTable.PropertyChanged -= view.OnTablePropertyChanged;
                oldTable.ColumnPropertyChanged -= view.OnColumnPropertyChanged;
            }

            var table = args.NewValue as FormTable;
            if (table == null)
            {
                return;
            }

            // One-way: the thumb's width follows the table's TableInnerBorderWidth, and the thumb
            // never writes back to it.
            view.SetBinding(WidthProperty, new Binding("TableInnerBorderWidth") { Source = table, Mode = BindingMode.OneWay });
            view.SetBackground();
            view.SetVisibility();
            // Handlers are attached every time a new table is assigned, and detached above from
            // the table before it.
            table.ColumnReordered += view.OnTableColumnReordered;
            table.PropertyChanged += view.OnTablePropertyChanged;
            table.ColumnPropertyChanged += view.OnColumnPropertyChanged;
        }

        private void OnColumnPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // DisplayIndex and Visibility changes can change which column is last visible, so both
            // setters run again.
            if (e.Property == DataGridColumn.DisplayIndexProperty || e.Property == FormTableColumn.HeaderBackgroundProperty || e.Property == DataGridColumn.VisibilityProperty)
            {
                SetBackground();
                SetVisibility();
            }
        }

        private void OnTablePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these three table properties trigger an update, and only once the header is
            // known.
            if (e.PropertyName == "BorderType" ||
                e.PropertyName == "Stroke" ||
                e.PropertyName == "ShowColumnHeaders")
            {
                if (ColumnHeader != null)
                {
                    SetBackground();
                    SetVisibility();
                }
            }
        }

        /// <summary>
        /// A reorder can move a different column into the last visible position.
        /// </summary>
        private void OnTableColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            SetVisibility();
        }

        #endregion

        private void SetBackground()
        {
            if (ParentTable == null || ColumnHeader == null)
            {
                return;
            }

            // NoBorder and Outline make the divider transparent; every other border type paints it
            // with the table's Stroke brush.
            if (ParentTable.BorderType == TableBorderType.NoBorder || ParentTable.BorderType == TableBorderType.Outline)
            {
                Background = System.Windows.Media.Brushes.Transparent;
            }
            else
            {
                Background = ParentTable.Stroke;
            }
        }

        private void SetVisibility()
        {
            // The header is taken from TemplatedParent. A thumb not templated by a
            // DataGridColumnHeader keeps its current visibility.
            if (!(TemplatedParent is DataGridColumnHeader parent))
            {
                return;
            }

            if (ParentTable == null)
            {
                return;
            }

            // For NoBorder and Outline the thumb stays visible, though transparent, so it can
            // still be grabbed.
            if (ParentTable.BorderType == TableBorderType.NoBorder || ParentTable.BorderType == TableBorderType.Outline)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                // The last visible column hides its divider, so it does not double the table's
                // outer border. DisplayIndex counts hidden columns too, so the column is compared.
                var lastVisibleColumn = ParentTable.Columns.Where(c => c.Visibility == Visibility.Visible).OrderBy(c => c.DisplayIndex).LastOrDefault();
                // Example: columns A (DisplayIndex 0), B (1, hidden) and C (2). The last visible
                // column is C, so C's thumb collapses while A's stays visible.
                Visibility = parent.Column == lastVisibleColumn ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
