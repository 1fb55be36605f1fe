// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.Core.Commands
{
    public class RFCommand
    {
    }

    public class RFCommandParam
    {
    }

    public class RFCommandExecutedEventArgs : System.EventArgs
    {
    }

    public class CanExecuteRFCommandEventArgs : System.EventArgs
    {
    }

    public static class RFRibbonCommandName
    {
    }

}
