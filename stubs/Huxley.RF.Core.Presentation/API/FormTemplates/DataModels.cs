// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.FormTemplates.DataModels
{
    public enum FormFieldType
    {
    }

}
