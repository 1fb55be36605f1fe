// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Views;

namespace VALNEVIK.Huxley.RF.API.Core.Presentation.Components
{
    /// <summary>
    /// The visuals of a table split over printed pages: one header visual for every page and the
    /// row visuals of each page, keyed by page number.
    /// </summary>
    public class FormTablePrintPageCollection : Dictionary<int, FormTablePrintPage>
    {
        public FrameworkElement TableHeaderVisual { get; set; }

        public void AddNewPage(int pageIndex)
        {
            this[pageIndex] = new FormTablePrintPage { HeaderVisual = TableHeaderVisual };
        }

        public void AddDataVisual(int pageIndex, FrameworkElement visual)
        {
            this[pageIndex].DataVisuals.Add(visual);
        }
    }

    public class FormTablePrintPage
    {
        public FrameworkElement HeaderVisual { get; set; }

        public List<FrameworkElement> DataVisuals { get; } = new List<FrameworkElement>();
    }

    public interface IRFControl
    {
        string RFControlId { get; set; }
    }

    public interface ISelectableComponent
    {
        bool CanSelect { get; }

        bool IsSelected { get; set; }
    }

    public interface IDesignComponent
    {
        bool CanDesign { get; }

        bool CanDelete { get; set; }

        ViewMode Mode { get; set; }
    }

    public interface IRFTextComponent
    {
        FontFamily FontFamily { get; set; }

        double FontSize { get; set; }

        FontStretch FontStretch { get; set; }

        FontStyle FontStyle { get; set; }

        FontWeight FontWeight { get; set; }

        Brush Background { get; set; }

        Brush Foreground { get; set; }

        string Text { get; set; }

        TextAlignment TextAlignment { get; set; }

        TextWrapping TextWrapping { get; set; }

        TextDecorationCollection TextDecorations { get; set; }

        Brush Stroke { get; set; }

        double StrokeThickness { get; set; }
    }

    public interface IEditibaleControl : IDesignComponent, ISelectableComponent, IRFControl
    {
    }

    public interface IRFShapeControl
    {
    }

    public interface IRFSubView
    {
    }
}
