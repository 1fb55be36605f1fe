// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.API.Core.Presentation.Windows
{
    /// <summary>
    /// The window a workspace is shown in.
    /// </summary>
    public interface IRFApplicationWindow
    {
        IRFWorkspaceViewModel WorkspaceViewModel { get; }
    }
}
