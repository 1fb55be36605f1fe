// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Diagnostics;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Utils
{
    public static class RFLogger
    {
        public static void LogError(Exception exception)
        {
            Trace.TraceError(exception.ToString());
        }

        public static void LogInfo(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
