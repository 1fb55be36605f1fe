// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Documents
{
    public class RFPrintPage : Canvas
    {
        public virtual void RenderPrintPage()
        {
        }

        protected virtual void OnPrintPageLoaded(object sender, RoutedEventArgs e)
        {
        }
    }

    public abstract class RFPrintPreviewGenerator
    {
        protected RFPrintPreviewGenerator(object view)
        {
        }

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
            return Document;
        }

        public void RenderPages()
        {
        }
    }

    public class RFPageSizeInfo
    {
    }

    public class RFWatermark
    {
    }

}
