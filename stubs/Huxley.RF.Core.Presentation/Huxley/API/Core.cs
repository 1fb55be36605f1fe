// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An open company file.
    /// </summary>
    public interface ICompanyFile
    {
        Guid Id { get; }
    }

}
