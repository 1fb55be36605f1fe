// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Diagnostics;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    public interface ILogger
    {
        void Information(string message);
    }

    public static class LogManager
    {
        /// <summary>
        /// A logger that writes to System.Diagnostics.Trace.
        /// </summary>
        public static ILogger GetCurrentClassLogger()
        {
            return new TraceLogger();
        }
    }

    internal sealed class TraceLogger : ILogger
    {
        public void Information(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
