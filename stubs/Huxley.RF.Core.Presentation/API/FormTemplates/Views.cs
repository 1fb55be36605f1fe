// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Views
{
    public interface IFormView
    {
    }

    public interface IFormControl
    {
    }

    public interface IFormTableComponent
    {
    }

    public enum TableBorderType
    {
    }

    public interface IFormDataBoundControl
    {
    }

    public interface ISnapableControl
    {
    }

    public interface IHasFormRibbonOptions
    {
    }

    public interface IFormDataFieldControl
    {
    }

    public interface IFormTable
    {
    }

    public interface IFormDataCollectionControl
    {
    }

}
