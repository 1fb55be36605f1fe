/*
 * Supports the show/hide columns dialog. ColumnInfo pairs a table column with a pending visibility
 * that the dialog's lists can bind to, and AddRemoveColumnAction records one requested change. The
 * extension methods find table columns by binding path rather than by instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Windows
{
   /// <summary>
   /// Deriving from DependencyObject lets Visibility be a dependency property, so bound controls
   /// see its changes; Column is a plain property and raises no change notification.
   /// </summary>
   public class ColumnInfo : DependencyObject  
    {
        public FormTableColumn Column { get; set; }

        /// <summary>
        /// Reads as Visible until a value is set.
        /// </summary>
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register(
                                                                        "Visibility", typeof(Visibility),
                                                                         typeof(ColumnInfo), new UIPropertyMetadata(Visibility.Visible));

        public Visibility Visibility
        {
            get
            {
                return (Visibility)GetValue(VisibilityProperty);
            }
            set
            {
                SetValue(VisibilityProperty, value);
            }
        }
    }

    /// <summary>
    /// One queued change; the dialog keeps these in order and replays them only when OK is pressed.
    /// </summary>
    internal class AddRemoveColumnAction
    {
        public FormTableColumn Column { get; set; }

        public ColumnActionType ActionType { get; set; }
    }


    internal static class TableColumnUtils
    {

        /// <summary>
        /// True only when both columns are non-null, both bindings are Binding instances with a
        /// non-null Path, and their path strings are equal. Any other binding type gives false,
        /// even when a column is compared with itself.
        /// </summary>
        public static bool ColumnEquals(this FormTableColumn column1, FormTableColumn column2)
        {
            if (column1 != null && column2 != null)
            {
                var col1Binding = column1.Binding as Binding;
                var col2Binding = column2.Binding as Binding;

                if (col1Binding != null
                        && col1Binding.Path != null
                        && col2Binding != null
                        && col2Binding.Path != null)
                {
                    return (col1Binding.Path.Path) == (col2Binding.Path.Path);
                }
                

            }
            return false;
        }


        /// <summary>
        /// Only FormTableColumn entries are scanned; the first one whose binding path matches is
        /// returned, or null. A null column matches nothing.
        /// </summary>
        public static FormTableColumn GetColumnIfExists(this IEnumerable<System.Windows.Controls.DataGridColumn> columnCollection, FormTableColumn column)
        {
            FormTableColumn retVal = null;
            foreach (var col in columnCollection.OfType<FormTableColumn>())
            {
                if (col.ColumnEquals(column))
                {
                    retVal = col;
                    break;
                }
            }
            return retVal;
        }

        public static FormTableColumn GetColumn(this IEnumerable<System.Windows.Controls.DataGridColumn> columnCollection, FormDataColumnInfo columnInfo)
        {
           // Returns the first column whose binding path equals the property name, or null if none
           // does; a binding with no path matches nothing.
           return  columnCollection.OfType<FormTableColumn>().FirstOrDefault(c => c.Binding != null
                                                            && c.Binding is Binding
                                                            && ((Binding)c.Binding).Path?.Path == columnInfo.PropertyName);
        }
    }
}
