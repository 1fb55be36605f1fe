// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Documents
{
    /// <summary>
    /// Something printed on pages of one size.
    /// </summary>
    public interface IRFDocument
    {
        Size PageSize { get; }
    }

    public class RFPageSizeInfo
    {
        public Size PageSize { get; set; }

        public Thickness PageMargin { get; set; }

        public double HeaderHeight { get; set; }

        public double FooterHeight { get; set; }
    }

    /// <summary>
    /// One printed page: its BodyVisual is placed inside the page margin, below the header, and
    /// sized to the work area between the margins, the header and the footer.
    /// </summary>
    public class RFPrintPage : Canvas
    {
        public RFPrintPage(RFPageSizeInfo pageSizeInfo)
        {
            PageSizeInfo = pageSizeInfo;
            Width = pageSizeInfo.PageSize.Width;
            Height = pageSizeInfo.PageSize.Height;
            Loaded += OnPrintPageLoaded;
        }

        public RFPageSizeInfo PageSizeInfo { get; }

        public int PageIndex { get; set; }

        public int TotalPageCount { get; set; }

        public UIElement BodyVisual { get; set; }

        public virtual void RenderPrintPage()
        {
            if (BodyVisual != null && !Children.Contains(BodyVisual))
            {
                Children.Clear();
                SetLeft(BodyVisual, PageSizeInfo.PageMargin.Left);
                SetTop(BodyVisual, PageSizeInfo.PageMargin.Top + PageSizeInfo.HeaderHeight);
                if (BodyVisual is FrameworkElement body)
                {
                    body.Width = PageSizeInfo.PageSize.Width - PageSizeInfo.PageMargin.Left - PageSizeInfo.PageMargin.Right;
                    body.Height = PageSizeInfo.PageSize.Height - PageSizeInfo.PageMargin.Top - PageSizeInfo.PageMargin.Bottom
                                  - PageSizeInfo.HeaderHeight - PageSizeInfo.FooterHeight;
                }

                Children.Add(BodyVisual);
            }

            InvalidateVisual();
        }

        protected virtual void OnPrintPageLoaded(object sender, RoutedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Builds a fixed document of the pages a subclass creates: pages are made, their header,
    /// body and footer filled, then each is rendered with its data.
    /// </summary>
    public abstract class RFPrintPreviewGenerator
    {
        protected RFPrintPreviewGenerator(IRFDocument document)
        {
            RFDocument = document;
        }

        private const double PictureDpi = 192;

        protected IRFDocument RFDocument { get; set; }

        public IEnumerable<RFPrintPage> Pages { get; private set; }

        public FixedDocument Document { get; private set; }

        protected abstract IEnumerable<RFPrintPage> CreatePages();

        protected virtual void RenderHeader()
        {
        }

        protected virtual void RenderFooter()
        {
        }

        protected virtual void RenderBody()
        {
        }

        protected virtual void OnPageRendering(int pageIndex, RFPrintPage page)
        {
        }

        protected virtual void OnPageRenderingCompleted()
        {
        }

        public virtual FixedDocument GetDocument()
        {
            Pages = CreatePages()?.ToList();
            if (Pages == null)
            {
                return null;
            }

            var pageList = Pages.ToList();
            for (var i = 0; i < pageList.Count; i++)
            {
                pageList[i].PageIndex = i;
                pageList[i].TotalPageCount = pageList.Count;
            }

            RenderHeader();
            RenderBody();
            RenderFooter();

            var document = new FixedDocument();
            document.DocumentPaginator.PageSize = RFDocument.PageSize;
            foreach (var page in pageList)
            {
                var fixedPage = new FixedPage { Width = RFDocument.PageSize.Width, Height = RFDocument.PageSize.Height };
                fixedPage.Children.Add(page);
                var pageContent = new PageContent();
                ((IAddChild)pageContent).AddChild(fixedPage);
                document.Pages.Add(pageContent);
            }

            Document = document;
            return document;
        }

        /// <summary>
        /// Renders every page with its data, in page order. A page draws the view's live
        /// controls, so they and then the page are laid out at once and, on its fixed page, a
        /// page holding a picture of it takes its place: each page keeps the values it showed.
        /// </summary>
        public void RenderPages()
        {
            var index = 0;
            foreach (var page in Pages)
            {
                OnPageRendering(index++, page);
                page.RenderPrintPage();
                if (page.Parent is FixedPage fixedPage)
                {
                    fixedPage.Children.Remove(page);
                    page.UpdateLayout();
                    var size = new Size(page.Width, page.Height);
                    page.Measure(size);
                    page.Arrange(new Rect(size));
                    var picture = new RenderTargetBitmap((int)Math.Ceiling(size.Width * PictureDpi / 96),
                        (int)Math.Ceiling(size.Height * PictureDpi / 96), PictureDpi, PictureDpi, PixelFormats.Pbgra32);
                    picture.Render(page);
                    var picturePage = new RFPrintPage(page.PageSizeInfo);
                    picturePage.Children.Add(new Image { Source = picture, Width = size.Width, Height = size.Height });
                    fixedPage.Children.Add(picturePage);
                }
            }

            OnPageRenderingCompleted();
        }
    }

    public class RFWatermark
    {
    }

    /// <summary>
    /// Shows a print preview and writes the previewed document to an XPS file.
    /// </summary>
    public class RFPrintView
    {
        public FixedDocument Document { get; private set; }

        /// <summary>
        /// Shows the document, whose rendered pages are pictures, in a window of its own.
        /// </summary>
        public void ShowPrintPreview(FixedDocument document)
        {
            Document = document;
            if (Application.Current != null)
            {
                new Window { Title = "Print preview", Content = new DocumentViewer { Document = document } }.Show();
            }
        }

        public void SaveAsXps(string fileName, PrintTicket printTicket)
        {
            if (Document == null)
                return;

            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            using (var xpsDocument = new XpsDocument(fileName, FileAccess.ReadWrite))
            {
                var writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
                writer.Write(Document, printTicket);
            }
        }
    }
}
