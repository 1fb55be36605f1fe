// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Windows;
using System.Windows.Media;

namespace VALNEVIK.Huxley.RF.API.Core.Views
{
    /// <summary>
    /// How a view or a data view model is being used. Several names stand for one mode: the
    /// module's files use both spellings.
    /// </summary>
    public enum ViewMode
    {
        Default = 0,
        Edit = 1,
        Editing = Edit,
        Design = 2,
        Designing = 3,
        Dummy = Designing,
        Layout = 4,
        Preview = 5,
        Previewing = Preview,
        PreviewDummyData = 6,
        Display = 7,
        View = Display,
        Print = 8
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
