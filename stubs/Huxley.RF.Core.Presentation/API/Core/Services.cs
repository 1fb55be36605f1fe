// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.API.Core.Services
{
    public interface IRFCommandService
    {
    }

    public interface IRFComponentSelectionService
    {
    }

    public interface IMessageBoxAlert
    {
    }

}
