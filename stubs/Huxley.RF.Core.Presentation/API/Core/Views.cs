// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Windows;
using System.Windows.Media;

namespace VALNEVIK.Huxley.RF.API.Core.Views
{
    /// <summary>
    /// How a view or a data view model is being used. The module's files name each mode several
    /// ways: the design modes, where a form is laid out over sample data, share one value, and the
    /// run modes, where a form shows, previews and prints its record, share another.
    /// </summary>
    public enum ViewMode
    {
        Preview = 0,
        Default = Preview,
        Previewing = Preview,
        Display = Preview,
        View = Preview,
        Print = Preview,
        Edit = 1,
        Editing = Edit,
        Design = 2,
        Designing = Design,
        Dummy = Design,
        Layout = Design,
        PreviewDummyData = Design
    }

    public interface IRFView
    {
    }

    public enum FormControlPrintOption
    {
        All = 0,
        Pages = 1,
        EveryPage = 2,
        FirstPage = 3,
        LastPage = 4,
        FirstLastPage = 5,
        Last = 6,
        PrintAlways = 7,
        IfConditionSpecified = 8,
        ScreenOnly = 9,
        Editable = 10,
        Printable = 11,
        Selectable = 12
    }
}
