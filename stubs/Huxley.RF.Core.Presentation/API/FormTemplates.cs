// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.FormTemplates
{
    public enum FormTemplateType
    {
    }

    public class FormTemplateDefinition
    {
    }

    public enum FormCategories
    {
    }

    public enum FormSubCategories
    {
    }

    public class FormTemplatePair
    {
    }

    public class FormTemplatePairInfo
    {
    }

    public class FormTemplateInfo
    {
    }

}
