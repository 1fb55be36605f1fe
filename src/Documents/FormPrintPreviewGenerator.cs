/*
 * Builds a multi-page print preview of a form view and decides which tables and other body
 * controls go on each page. CreatePages sets the page count from the largest table page count.
 * RenderBody fills each page's table list and label list according to each control's print option.
 * The page rendering hooks pass the current data model to data-bound controls and notify the view
 * model. GetDocument can then cut the finished document down to its first page when the view asks
 * to print on one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class FormPrintPreviewGenerator : RFPrintPreviewGenerator
    {
        /// <summary>
        /// Holds every page created by CreatePages. Entries are only ever appended, so the list
        /// grows with each call.
        /// </summary>
        private readonly LinkedList<FormPrintPage> _formPageList = new LinkedList<FormPrintPage>();

        /// <summary>
        /// The header and footer heights are read from ActualHeight, so they reflect the view's
        /// layout at the moment the generator is built.
        /// </summary>
        public FormPrintPreviewGenerator(FormView view) : base(view)
        {
            View = view;
            PageSizeInfo = new FormPageSizeInfo
            {
                PageSize = View.PageSize,
                PageMargin = View.PageMargin,
                HeaderHeight = View.ViewParts.Header.ActualHeight,
                FooterHeight = View.ViewParts.Footer.ActualHeight,
                PageBackground = View.PageColor,
                Watermark = View.Watermark
            };
        }

        private FormView View { get; set; }

        private FormPageSizeInfo PageSizeInfo { get; set; }

        #region Private methods

        /// <summary>
        /// The page count is the largest PrintPageCount of any form table, with a floor of one. For
        /// example, tables needing 2 and 3 pages give three pages, and a form with no tables gives
        /// one.
        /// </summary>
        protected override IEnumerable<RFPrintPage> CreatePages()
        {
            var pageCount = 1; //pageCount if there's is no table

            foreach (var formTable in View.FormControls.OfType<FormTable>())
            {
                // Each table computes its page split here, before its PrintPageCount is read and
                // before SetPageTableData later indexes its PrintPages.
                formTable.CalculateRequiredPages();
                var tempPageCount = formTable.PrintPageCount;
                pageCount = Math.Max(pageCount, tempPageCount);
            }

            //Create printpage based on highest page count we have so far.
            for (var i = 0; i < pageCount; i++)
            {
                var page = new FormPrintPage(PageSizeInfo);
                _formPageList.AddLast(page);
            }

            // Returns the whole field list, so pages left from an earlier call are included too.
            return _formPageList.AsEnumerable();
        }

        /// <summary>
        /// Left empty, so this generator adds nothing in the header and footer steps.
        /// </summary>
        protected override void RenderHeader()
        {
        }

        protected override void RenderFooter()
        {
        }

        private IEnumerable<UIElement> GetBodyItems()
        {
            return View.BodyItems.OfType<UIElement>();
        }

        /// <summary>
        /// Collects the form tables that are direct children of the body's subview placeholders,
        /// then filters them with the caller's predicate. Tables nested any deeper are not
        /// searched.
        /// </summary>
        private IEnumerable<FormTable> GetSubViewTables(Func<FormTable, bool> query)
        {
            var result = new List<FormTable>();
            var subViewPlaceHolders =
                View.BodyItems.OfType<SubFormViewPlaceHolder>();

            foreach (var subViewPlaceHolder in subViewPlaceHolders)
            {
                result.AddRange(subViewPlaceHolder.Children.OfType<FormTable>());
            }

            return result.Where(query);
        }

        /// <summary>
        /// Follows the same walk as GetSubViewTables but keeps the placeholder children that are
        /// form controls other than tables.
        /// </summary>
        private IEnumerable<IFormControl> GetSubViewNonTableItems(Func<IFormControl, bool> query)
        {
            var subViewPlaceHolders =
                View.BodyItems.OfType<SubFormViewPlaceHolder>();

            var result = new List<IFormControl>();
            foreach (var subViewPlaceHolder in subViewPlaceHolders)
            {
                result.AddRange(subViewPlaceHolder.Children.OfType<IFormControl>()
                    .Where(c => !(c is FormTable)));
            }

            return result.Where(query);
        }

        /// <summary>
        /// Places content by print option: All goes on the first page, Pages goes on every page,
        /// and Last goes on the last page. With a single page, the first and last page are the same
        /// object, so that page receives all three groups.
        /// </summary>
        protected override void RenderBody()
        {
            if (Pages == null || !Pages.Any())
            {
                return;
            }

            //We will always have at least 1 page which is the first Page and last Page, but won't have any table data.

            var formPages = Pages.Cast<FormPrintPage>();
            // Each table set merges body tables with the matching subview tables through Union.
            // Union drops duplicates, so a table appears only once per set.
            var firstPageTables = View.BodyItems.OfType<FormTable>()
                .Where(t => t.FormControlPrintOption == FormControlPrintOption.All);

            var firstPageSubViewTables = GetSubViewTables(t => t.FormControlPrintOption == FormControlPrintOption.All);

            firstPageTables =
                firstPageTables.Union(firstPageSubViewTables); // Include subview tables which match the filter

            var otherPageTables = View.BodyItems.OfType<FormTable>()
                .Where(t => t.FormControlPrintOption == FormControlPrintOption.Pages);

            var otherPageSubViewTables =
                GetSubViewTables(t => t.FormControlPrintOption == FormControlPrintOption.Pages);

            otherPageTables =
                otherPageTables.Union(otherPageSubViewTables); // Include subview tables which match the filter

            var lastPageTables = View.BodyItems.OfType<FormTable>()
                .Where(t => t.FormControlPrintOption == FormControlPrintOption.Last);

            var lastPageSubViewTables = GetSubViewTables(t => t.FormControlPrintOption == FormControlPrintOption.Last);

            lastPageTables =
                lastPageTables.Union(lastPageSubViewTables); // Include subview tables which match the filter

            // Running page number for the every-page loop. It starts at 1 to match the 1-based
            // index that SetPageTableData expects.
            int pageIndex = 1;
            var items = GetBodyItems();

            //First page
            var firstPage = formPages.FirstOrDefault();
            // The first page always gets slice 1 of its tables, so All tables print only the rows
            // of their first print page.
            if (firstPage != null)
            {
                //Add table data to this first page
                SetPageTableData(firstPage, 1, firstPageTables);

                //Add all other non table body items to this first page
                //Including the non table sub form view place holder items
                var nonTableBodyItems = items.OfType<IFormControl>()
                    .Where(e => e.FormControlPrintOption == FormControlPrintOption.All);

                var nonTableSubViewPlaceHolderItems = GetSubViewNonTableItems(c => c.FormControlPrintOption == FormControlPrintOption.All);
                
                nonTableBodyItems = nonTableBodyItems.Union(nonTableSubViewPlaceHolderItems);

                // Controls are filtered as IFormControl and then narrowed to FrameworkElement, so
                // form controls that are not framework elements are dropped. The following OrderBy
                // is stable, so labels with equal ZIndex keep the order in which they were added.
                firstPage.LabelVisuals.AddRange(nonTableBodyItems.OfType<FrameworkElement>());

                // Sort the constructed labels by DependencyProperty ZIndex so the the ZIndex can be handled properly.
                firstPage.LabelVisuals = firstPage.LabelVisuals.OrderBy(e => e.GetValue(Panel.ZIndexProperty)).ToList();
            }

            //other pages
            foreach (var page in formPages)
            {
                //add table data to this page
                SetPageTableData(page, pageIndex, otherPageTables);

                // Page 1 of the loop gets table slice 1, page 2 gets slice 2, and so on. A table
                // with fewer print pages than the document is left off the later pages.
                pageIndex++;

                //add all other non table body items to this page
                var nonTableBodyItems = items.OfType<IFormControl>() //For PageNumber
                    .Where(e => e.FormControlPrintOption == FormControlPrintOption.Pages);
                var nonTableSubViewPlaceHolderItems = GetSubViewNonTableItems(c => c.FormControlPrintOption == FormControlPrintOption.Pages);
                
                nonTableBodyItems = nonTableBodyItems.Union(nonTableSubViewPlaceHolderItems);

                page.LabelVisuals.AddRange(nonTableBodyItems.OfType<FrameworkElement>());

                // Page number controls are added to every page whatever their print option, in
                // addition to the Pages items added above.
                var pageNumbers = items.OfType<RFPageNumber>();
                page.LabelVisuals.AddRange(pageNumbers);

                // Sort the constructed labels by DependencyProperty ZIndex so the the ZIndex can be handled properly.
                page.LabelVisuals = page.LabelVisuals.OrderBy(e => e.GetValue(Panel.ZIndexProperty)).ToList();
            }

            //last page
            var lastPage = formPages.LastOrDefault();
            // The last page is filled with slice 1 of its Last tables, not the slice matching its
            // position. For example, in a three-page document a Last table shows the rows of its
            // first print page.
            if (lastPage != null)
            {
                //add table data to this last page
                SetPageTableData(lastPage, 1, lastPageTables);

                var nonTableBodyItems = items.OfType<IFormControl>()
                    .Where(e => e.FormControlPrintOption == FormControlPrintOption.Last);

                var nonTableSubViewPlaceHolderItems = GetSubViewNonTableItems(c => c.FormControlPrintOption == FormControlPrintOption.Last);

                nonTableBodyItems = nonTableBodyItems.Union(nonTableSubViewPlaceHolderItems);

                lastPage.LabelVisuals.AddRange(nonTableBodyItems.OfType<FrameworkElement>());

                // Sort the constructed labels by DependencyProperty ZIndex so the the ZIndex can be handled properly.
                lastPage.LabelVisuals = lastPage.LabelVisuals.OrderBy(e => e.GetValue(Panel.ZIndexProperty)).ToList();
            }
        }

        /// <summary>
        /// For each table, wraps the rows of one print page into a TableVisual and adds it to the
        /// page. The pageIndex is 1-based; a value of zero or below, a null page, or an empty or
        /// null table set leaves the page unchanged.
        /// </summary>
        private static void SetPageTableData(FormPrintPage page, int pageIndex, IEnumerable<FormTable> tables)
        {
            if (page == null || pageIndex <= 0 || tables == null || !tables.Any())
            {
                return;
            }

            foreach (var formTable in tables)
            {
                // Skip tables without valid columns
                if (!formTable.Columns.Where(c => c is FormTableColumn).Any())
                {
                    // A table with no FormTableColumn has no columns to lay out, so it adds no
                    // visual.
                    continue;
                }

                // Tables with fewer print pages than the page index are left off. For example,
                // PrintPageCount 2 with pageIndex 3 adds nothing.
                if (formTable.PrintPageCount >= pageIndex)
                {
                    // PrintPages is indexed directly with the 1-based pageIndex. The visual list
                    // starts with that page's header visual, followed by its data visuals.
                    var currentPage = formTable.PrintPages[pageIndex];
                    var itemVisuals = new List<FrameworkElement> { currentPage.HeaderVisual };
                    itemVisuals.AddRange(currentPage.DataVisuals);
                    // A table inside a subview placeholder uses the margin stored on it through
                    // the MarginToView attached property instead of its own Margin.
                    var tableMargin = formTable.Parent is SubFormViewPlaceHolder
                        ? (Thickness)formTable.GetValue(SubFormViewPlaceHolder.MarginToViewProperty)
                        : formTable.Margin;

                    // An auto (NaN) width or height falls back to the table's laid-out actual
                    // size.
                    var tableVisual = new TableVisual
                    {
                        Width = double.IsNaN(formTable.Width) ? formTable.ActualWidth : formTable.Width,
                        Height = double.IsNaN(formTable.Height) ? formTable.ActualHeight : formTable.Height,
                        Margin = tableMargin,
                        ItemVisuals = itemVisuals,
                        BorderBrush = formTable.Stroke,
                        BorderThickness = formTable.StrokeThickness,
                        Columns = formTable.Columns.OfType<FormTableColumn>(),
                        BorderType = formTable.BorderType
                    };
                    page.Tables.Add(tableVisual);
                }
            }
        }

        /// <summary>
        /// The data model is read before the view model's OnPageRendering hook runs, and that same
        /// instance is then assigned to every data-bound label on the page. Pages of other types,
        /// and views without a form view model, only reach the base call.
        /// </summary>
        protected override void OnPageRendering(int pageIndex, RFPrintPage page)
        {
            var formPage = page as FormPrintPage;
            if (formPage != null)
            {
                var formDataBoundControls = formPage.LabelVisuals.OfType<IFormDataBoundControl>();
                if (View.DataContext != null)
                {
                    var viewModel = View.DataViewModel as IFormDataViewModel;
                    if (viewModel != null)
                    {
                        var dataModel = viewModel.CurrentDataModel;
                        viewModel.OnPageRendering(pageIndex, formPage);
                        foreach (var control in formDataBoundControls)
                        {
                            control.FormDataContext = dataModel;
                        }
                    }
                }
            }

            base.OnPageRendering(pageIndex, page);
        }

        /// <summary>
        /// The base completion runs first. The view model is notified only when the view has a
        /// DataContext and its DataViewModel is a form view model.
        /// </summary>
        protected override void OnPageRenderingCompleted()
        {
            base.OnPageRenderingCompleted();
            if (View.DataContext == null)
            {
                return;
            }
            var viewModel = View.DataViewModel as IFormDataViewModel;
            if (viewModel != null)
            {
                viewModel.OnPageRenderingCompleted();
            }
        }

        /// <summary>
        /// When PrintOnlyOnOnePage is set and the document has more than one page, returns a new
        /// document holding only the first print page. Otherwise, or if any step throws, the base
        /// document is returned and the error is logged.
        /// </summary>
        public override FixedDocument GetDocument()
        {
            var document = base.GetDocument();
            try
            {
                if (View.PrintOnlyOnOnePage && document != null && document.Pages.Count > 1)
                {
                    var firstPageContent = document.Pages.FirstOrDefault();

                    if (firstPageContent != null)
                    {
                        var firstFixedPage = firstPageContent.Child;
                        if (firstFixedPage != null && firstFixedPage.Children.Count > 0)
                        {
                            var firstFormPrintPage = firstFixedPage.Children[0] as RFPrintPage;
                            if (firstFormPrintPage != null)
                            {
                                var resultDocument = new FixedDocument
                                {
                                    //preserve the page size of the original file
                                    DocumentPaginator = { PageSize = RFDocument.PageSize }
                                };
                                //
                                //detach the printPage from its old FixedPage
                                //
                                var existingParentFixedPage = firstFormPrintPage.Parent as FixedPage;
                                // A WPF element can have only one logical parent, so the print
                                // page must leave its old FixedPage before it can be added to the
                                // new one.
                                if (existingParentFixedPage != null)
                                {
                                    existingParentFixedPage.Children.Remove(firstFormPrintPage);
                                }
                                //
                                //attach it to a new FixedPage and this new page to the new document
                                //
                                var newParentFixedPage = new FixedPage();
                                newParentFixedPage.Children.Add(firstFormPrintPage);
                                // The new FixedPage is given to the PageContent through IAddChild.
                                var newPageContent = new PageContent();
                                ((IAddChild)newPageContent).AddChild(newParentFixedPage);
                                resultDocument.Pages.Add(newPageContent);
                                
                                return resultDocument;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers still receive the base
                // document.
                RFLogger.LogError(ex);
            }

            return document;
        }
        #endregion
    }

    /// <summary>
    /// Page settings for form pages: the base size data plus the page background brush and the
    /// watermark taken from the view.
    /// </summary>
    public class FormPageSizeInfo : RFPageSizeInfo
    {
        public Brush PageBackground { get; set; }

        public RFWatermark Watermark { get; set; }
    }
}
