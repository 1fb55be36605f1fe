/*
 * Draws vertical separator lines between the visible columns of a table when its border type is
 * Vertical or Both, on top of the panel's normal rendering. Columns are walked in DisplayIndex
 * order, and their widths are summed to find the x position of each line.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class TableDataStackPanel : StackPanel
    {
        private readonly TableVisual _tableVisual;

        public TableDataStackPanel(TableVisual tableVisual)
        {
            _tableVisual = tableVisual;
        }

        /// <summary>
        /// Lines are drawn only between columns, with none before the first column or after the
        /// last. Each line sits half the border thickness left of the column boundary, so the
        /// stroke lies inside the preceding column. For example, widths 100 and 80 with thickness 2
        /// give one line at x 99.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (_tableVisual == null)
            {
                return;
            }

            if (_tableVisual.BorderType != TableBorderType.Vertical && _tableVisual.BorderType != TableBorderType.Both)
            {
                return;
            }

            var visibleColumns = _tableVisual.Columns.Where(c => c.Visibility == Visibility.Visible)
                .OrderBy(c => c.DisplayIndex);
            var columnCount = visibleColumns.Count();
            double left = 0;
            if (columnCount < 1)
            {
                return;
            }

            for (var i = 0; i < columnCount; i++)
            {
                if (i > 0)
                {
                    //draw border at the left side for Columns at index 1 and onwards
                    dc.DrawLine(new Pen(_tableVisual.BorderBrush, _tableVisual.BorderThickness),
                        new Point(left - _tableVisual.BorderThickness / 2, 0),
                        new Point(left - _tableVisual.BorderThickness / 2, ActualHeight));
                }

                left += visibleColumns.ElementAt(i).ActualWidth;
            }
        }
    }
}
