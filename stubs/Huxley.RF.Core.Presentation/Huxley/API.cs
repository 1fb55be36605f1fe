// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.API
{
    public enum HuxleyWebError
    {
        FormsTransportWebRequestExceeded
    }

    /// <summary>
    /// A failure of the host's data service, with the error that caused it.
    /// </summary>
    public class HuxleyDataException : Exception
    {
        public HuxleyWebError ExceptionCode { get; }
    }
}
