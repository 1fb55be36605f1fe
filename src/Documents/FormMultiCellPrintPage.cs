/*
 * Builds a print page as a grid of rows × columns equal star-sized cells, each filled by a
 * FormMultiCellPrintControl. The generator adds all views' visuals in view order. On first render
 * they are split into one block per view. Each cell then picks a block from a running item number
 * that continues across pages, so each view fills repeatCount consecutive cells. Construction
 * happens once, when the page loads, guarded by a flag. The page background is painted in
 * OnRender.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormMultiCellPrintPage : RFPrintPage
    {
        private readonly int _viewCount;
        private readonly int _repeatCount;
        /// <summary>
        /// Keeps the grid from being rebuilt, and the cells from being duplicated, when
        /// RenderPrintPage is called again.
        /// </summary>
        private bool _hasRendered;

        public FormMultiCellPrintPage(FormPageSizeInfo pageSizeInfo, int rows, int columns, int cellCount, int viewCount, int repeatCount)
            :base(pageSizeInfo)
        {
            _viewCount = viewCount;
            _repeatCount = repeatCount;
            ColumnsCount = columns;
            RowsCount = rows;
            PrintCellCount = cellCount; 
            FormVisuals = new List<FrameworkElement>();
            FrmPageSizeInfo = pageSizeInfo;
        }

        protected override void OnPrintPageLoaded(object sender, RoutedEventArgs e)
        {
            RenderPrintPage();
        }

        private FormPageSizeInfo FrmPageSizeInfo { get; set; }
        private int ColumnsCount { get; set; }
        private int RowsCount { get; set; }
        private int PrintCellCount { get; set; }

        public void AddCellVisual(FrameworkElement formVisual)
        {
            FormVisuals.Add(formVisual);
        }

        public List<FrameworkElement> FormVisuals { get; private set; }

        public override void RenderPrintPage()
        {
            if (!_hasRendered)
            {
                var grid = new Grid { Name = "TestGrid"} ;
                for (var i = 0; i < ColumnsCount; i++)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                }
                
                for (var i = 0; i < RowsCount; i++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                }
                
                var cellNo = 0;
                // The block size is the number of visuals per view. For example, 6 visuals over 2
                // views gives 3: indexes 0 to 2 form block 0 and 3 to 5 form block 1. With fewer
                // visuals than views the size is 0, and the grouping then throws
                // DivideByZeroException.
                var blockSize = FormVisuals.Count / _viewCount;
                var blocks = FormVisuals.Select((element, idx) => new { element, idx })
                                        .GroupBy(x => x.idx / blockSize, x => x.element)
                                        .Select(b => b.ToArray())
                                        .ToArray();

                // Item numbering starts at PageIndex × cells per page, which counts every earlier
                // page as full. On a 2×2 grid with repeatCount 3, page 0 uses items 0 to 3,
                // mapping to blocks 0,0,0,1. Page 1 uses items 4 to 7, mapping to blocks 1,1,2,2.
                var itemNo = PageIndex*(RowsCount*ColumnsCount);

                for (var i = 0; i < RowsCount; i++)
                {
                    for (var j = 0; j < ColumnsCount; j++)
                    {
                        // Cells past PrintCellCount stay empty on the partial last page. cellNo
                        // still advances, so the row-major order is kept.
                        if (cellNo < PrintCellCount)
                        {
                            var blockIndex = itemNo++/_repeatCount;
                            var formPrintControl = new FormMultiCellPrintControl(FrmPageSizeInfo);
                            formPrintControl.SetValue(Grid.RowProperty, i);
                            formPrintControl.SetValue(Grid.ColumnProperty, j);
                            // The same block array can go to several cells. That is safe to share
                            // here because each cell only draws the elements as brushes.
                            formPrintControl.AddToPrintElements(blocks[blockIndex]);
                            formPrintControl.PageIndex = PageIndex;
                            formPrintControl.TotalPageCount = TotalPageCount;
                            grid.Children.Add(formPrintControl);
                        }
                        cellNo++;
                    }
                }
                // BodyVisual is assigned before base.RenderPrintPage runs.
                BodyVisual = grid;
                _hasRendered = true;
            }
            base.RenderPrintPage();
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);

            if (FrmPageSizeInfo.PageBackground != null)
            {
                // The background fills the whole page with a brushless pen, so no outline is drawn
                // around it.
                dc.DrawRectangle(FrmPageSizeInfo.PageBackground, new Pen(), new Rect(0, 0, ActualWidth, ActualHeight));
            }
        }
    }
}
