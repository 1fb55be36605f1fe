// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Documents
{
    public interface IFormPrintPage
    {
        IEnumerable<IFormPageTable> FormTables { get; }
    }

    /// <summary>
    /// The part of a table printed on one page.
    /// </summary>
    public interface IFormPageTable
    {
        IEnumerable<object> DataObjects { get; }
    }
}
