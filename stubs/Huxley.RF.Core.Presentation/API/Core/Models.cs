// Stand-in for the host application that loads the form designer module: only the members the module calls.
namespace VALNEVIK.Huxley.RF.API.Core.Models
{
    public interface IRFServiceContext
    {
    }

    public interface IRFCompanyDataContext : IRFServiceContext
    {
    }

    public interface IRFDataModel
    {
    }

    /// <summary>
    /// The parameters of one record that a form prints.
    /// </summary>
    public class FormDataParams
    {
    }
}
