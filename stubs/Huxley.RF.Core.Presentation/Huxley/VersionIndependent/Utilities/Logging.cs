// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.VersionIndependent.Utilities.Logging
{
    public interface ILogger
    {
        void Information(string message);
    }

    public static class LogManager
    {
        /// <summary>
        /// A logger named after the class whose code calls this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ILogger GetCurrentClassLogger()
        {
            var callerType = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return new TraceLogger(callerType?.FullName ?? string.Empty);
        }
    }

    internal sealed class TraceLogger : ILogger
    {
        private readonly string _name;

        public TraceLogger(string name)
        {
            _name = name;
        }

        public void Information(string message)
        {
            Trace.TraceInformation("{0}: {1}", _name, message);
        }
    }
}
