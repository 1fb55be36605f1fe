// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.Windows;

namespace VALNEVIK.Huxley.RF.API.Core.Presentation.Components
{
    /// <summary>
    /// The visuals of a table split over printed pages: one header visual for every page and the
    /// row visuals of each page, keyed by page number.
    /// </summary>
    public class FormTablePrintPageCollection : Dictionary<int, List<UIElement>>
    {
        public UIElement TableHeaderVisual { get; set; }

        public void AddNewPage(int pageIndex)
        {
            this[pageIndex] = new List<UIElement>();
        }

        public void AddDataVisual(int pageIndex, UIElement visual)
        {
            this[pageIndex].Add(visual);
        }
    }
}
