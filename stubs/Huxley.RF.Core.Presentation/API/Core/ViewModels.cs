// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;

namespace VALNEVIK.Huxley.RF.API.Core.ViewModels
{
    /// <summary>
    /// The parameters a workspace is opened with.
    /// </summary>
    public class RFDataParameterCollection : FormDataParams
    {
    }

    public abstract class RFDataViewModel : IRFDataViewModel
    {
        public virtual System.Type DataModelType { get { return null; } }
    }

    public interface IRFDataViewModel
    {
    }

    public abstract class RFWorkspaceViewModel<FV, FDVM>
    {
        public virtual string Name { get { return null; } }

        public virtual string Description { get { return null; } }

        public virtual IRFView View { get { return null; } }

        public virtual IRFDataViewModel DataViewModel { get { return null; } }

        protected virtual RFViewSerializer Serializer { get { return null; } }

        protected virtual IRFView CreateView() { return null; }

        public virtual void ShowPreview() { }

        public virtual void ShowPreview(ViewMode usedMode) { }

        public virtual bool SaveAsXps(string fileName) { return false; }

        public virtual void Save(string fileName) { }

        public virtual void Save(System.IO.Stream stream) { }
    }

}
