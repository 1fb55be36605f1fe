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

    public class RFDataParameterCollection
    {
    }

    public class FormDataParams
    {
    }

}
