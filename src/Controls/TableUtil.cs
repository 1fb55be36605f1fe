/*
 * Extension that climbs logical Parent links from a table component and returns the first
 * FormTable found. It returns null when the component is not a FrameworkElement or when no
 * ancestor is a FormTable.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public static class TableUtil
    {
        public static FormTable FindParentTable(this IFormTableComponent component)
        {
            if (!(component is FrameworkElement element))
            {
                return null;
            }

            // The search starts at the parent, so a component that is itself a FormTable is not
            // returned. It ends at the first parent that is null or not a FrameworkElement.
            FrameworkElement parent = element.Parent as FrameworkElement;
            while (parent != null)
            {
                var table = parent as FormTable;
                if (table != null)
                {
                    return table;
                }

                parent = parent.Parent as FrameworkElement;
            }

            return null;
        }
    }
}
