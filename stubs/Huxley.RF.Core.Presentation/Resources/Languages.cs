// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.Resources.Languages
{
    /// <summary>
    /// The host's user interface strings.
    /// </summary>
    public static class RFStrings
    {
        public static string FormDesignerRibbonWindow_WebRequestExceeded => "The form is too large to be saved. Remove some images or fields from it and save it again.";
        public static string FormDesignerRibbonWindow_WebRequestExceeded_MessageCaption => "Form too large";
        public static string MessageBoxAlert_Close => "Close";
    }
}
