// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Documents
{
    public interface IFormPrintPage
    {
    }

    public interface IFormPageTable
    {
    }

}
