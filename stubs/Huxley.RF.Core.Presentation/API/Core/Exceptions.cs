// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.RF.API.Core.Exceptions
{
    public class RFException : Exception
    {
        public RFException(string message) : base(message)
        {
        }
    }
}
