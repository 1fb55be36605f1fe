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

    /// <summary>
    /// Where a control prints. The module names each page option several ways: the print generator
    /// places All, Pages and Last, the ribbon and the field list set FirstPage, EveryPage and
    /// LastPage, a table pages its rows under FirstLastPage, and a rich text box is Printable by
    /// default; the names of one option share its value.
    /// </summary>
    public enum FormControlPrintOption
    {
        All = 0,
        FirstPage = All,
        Printable = All,
        Pages = 1,
        EveryPage = Pages,
        FirstLastPage = Pages,
        Last = 2,
        LastPage = Last,
        PrintAlways = 3,
        IfConditionSpecified = 4,
        ScreenOnly = 5,
        Editable = 6,
        Selectable = 7
    }
}
