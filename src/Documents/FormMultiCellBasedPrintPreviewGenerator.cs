/*
 * Builds the pages that print several form views as a grid of cells, with several cells on each
 * sheet. The constructor takes page size, margins, header and footer heights, background and
 * watermark from the first view. CreatePages counts how many full pages of rows × columns cells
 * the total cell count fills, and then adds one partial page for any remainder. RenderBody must
 * run after CreatePages, because it hands every body item of every view to each page already
 * created. Each FormMultiCellPrintPage then picks the cells it shows. The header and footer
 * overrides draw nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormMultiCellBasedPrintPreviewGenerator : RFPrintPreviewGenerator
    {
        private readonly int _totalDataCellsCount;
        private readonly IList<FormView> _views;
        private readonly FormPageSizeInfo _pageSizeInfo;
        private readonly int _dataCellsCount;
        private readonly List<FormMultiCellPrintPage> _formPageList = new List<FormMultiCellPrintPage>();

        public FormMultiCellBasedPrintPreviewGenerator(IList<FormView> views, int dataCellsCount)
            : base((IRFDocument)null)
        {
            _views = views;
            var firstView = views.First();
            RFDocument = firstView;

            // Throws only when both counts are below two, which means a 1×1 view. A 1×3 or 3×1
            // view passes.
            if (firstView.Rows < 2 && firstView.Columns < 2)
            {
                throw new Exception("View does not have multiple rows and columns.");
            }

            _dataCellsCount = dataCellsCount;
            // Each view contributes dataCellsCount cells. For example, 3 per view with 4 views
            // gives 12 cells to place.
            _totalDataCellsCount = dataCellsCount*views.Count;

            _pageSizeInfo = new FormPageSizeInfo
            {
                PageSize = firstView.PageSize,
                PageMargin = firstView.PageMargin,
                HeaderHeight = firstView.ViewParts.Header.ActualHeight,
                FooterHeight = firstView.ViewParts.Footer.ActualHeight,
                PageBackground = firstView.PageColor,
                Watermark = firstView.Watermark
            };
        }

        protected override IEnumerable<RFPrintPage> CreatePages()
        {
            var view = _views.First();
            var rows = view.Rows;
            var columns = view.Columns;
            var cellCount = rows*columns;
            int remainder;

            // With 12 cells on a 2×4 grid (8 cells a page), this gives 1 full page with remainder
            // 4. The call below then adds a second page that shows 4 cells.
            int noOfPages = Math.DivRem(_totalDataCellsCount, cellCount, out remainder);
            if (noOfPages > 0)
            {
                for (int i = 0; i < noOfPages; i++)
                {
                    AddPage(rows, columns, cellCount);
                }
                
            }
            // When the total divides evenly the remainder is 0, and AddPage adds no page.
            AddPage(rows, columns, remainder);
            return _formPageList.AsEnumerable();
        }

        private void AddPage(int rowCount, int columnCount, int cellCount)
        {
            // Skips zero-sized pages. This covers the empty remainder page and a total of zero
            // cells.
            if (rowCount > 0 && columnCount > 0 && cellCount > 0)
            {
                // Every page gets the view count and the per-view cell count, so it can map its
                // cells to view blocks.
                _formPageList.Add(new FormMultiCellPrintPage(_pageSizeInfo, rowCount, columnCount, cellCount, _views.Count, _dataCellsCount));
            }
        }

        protected override void RenderHeader()
        {
        }

        protected override void RenderFooter()
        {
      
        }

        protected override void RenderBody()
        {
            // Pages receive the visuals in view order: all of view 0's body items first, then view
            // 1's, and so on. FormMultiCellPrintPage relies on that order to split them into equal
            // per-view blocks.
            foreach (var page in _formPageList)
            {
                foreach (var view in _views)
                {
                    foreach (var visual in view.BodyItems.OfType<FrameworkElement>())
                    {
                        page.AddCellVisual(visual);
                    }
                }
            }
        }
    }
}
