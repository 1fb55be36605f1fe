// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.IO;
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.Undo;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Design;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;

namespace VALNEVIK.Huxley.RF.API.Core.ViewModels
{
    /// <summary>
    /// The parameters a workspace is opened with.
    /// </summary>
    public class RFDataParameterCollection : FormDataParams
    {
    }

    /// <summary>
    /// A data model a form binds to.
    /// </summary>
    public interface IRFDataModel
    {
    }

    public interface IRFDataViewModel
    {
        Type DataModelType { get; }

        IRFDataModel CurrentDataModel { get; }

        void SetDataModel(object dataModel);
    }

    /// <summary>
    /// Fetches the data a view shows, through the context it was made with.
    /// </summary>
    public abstract class RFDataViewModel
    {
        protected RFDataViewModel(IRFServiceContext context, FormDataParams dataParameters)
        {
            Context = context;
            DataParameters = dataParameters as RFDataParameterCollection;
        }

        public IRFServiceContext Context { get; }

        public RFDataParameterCollection DataParameters { get; }

        public virtual Type DataModelType { get { return null; } }
    }

    public interface IRFWorkspaceViewModel : IServiceProvider
    {
        IRFServiceContext Context { get; }

        IRFView View { get; }

        IRFDataViewModel DataViewModel { get; }

        string CustomName { get; set; }

        string CustomDescription { get; set; }

        RFUndoManager UndoMgr { get; }
    }

    /// <summary>
    /// A workspace: the view of type FV over the data view model of type FDVM, with the
    /// selection, command and undo services the view uses, saving and loading the view's layout
    /// through Serializer and a print view for previews and XPS export.
    /// </summary>
    public abstract class RFWorkspaceViewModel<FV, FDVM> : IRFWorkspaceViewModel
    {
        private readonly IRFComponentSelectionService _selectionService;
        private readonly IRFCommandService _commandService = new RFCommandService();
        private IRFView _view;

        protected RFWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
        {
            _selectionService = new RFDesignService(this);
            Context = context;
            DataParameters = dataParameterCollection;
        }

        /// <summary>
        /// For callers that hand in a message box instead of data parameters; the stand-in shows
        /// its own message boxes, so it keeps no reference to it.
        /// </summary>
        protected RFWorkspaceViewModel(IRFServiceContext context, object messageBoxAlert)
        {
            _selectionService = new RFDesignService(this);
            Context = context;
        }

        public IRFServiceContext Context { get; }

        public RFDataParameterCollection DataParameters { get; set; }

        public virtual string Name { get { return GetType().Name; } }

        public virtual string Description { get { return Name; } }

        public string CustomName { get; set; }

        public string CustomDescription { get; set; }

        public RFUndoManager UndoMgr { get; } = new RFUndoManager();

        public RFPrintView PrintView { get; } = new RFPrintView();

        public virtual IRFView View
        {
            get { return _view ?? (_view = CreateView()); }
        }

        public virtual IRFDataViewModel DataViewModel { get { return null; } }

        protected virtual RFViewSerializer Serializer { get { return null; } }

        /// <summary>
        /// Creates the view and hands it this workspace.
        /// </summary>
        protected virtual IRFView CreateView()
        {
            var view = Activator.CreateInstance(typeof(FV)) as IRFView;
            if (view is RFViewBase viewBase)
            {
                viewBase.WorkspaceViewModel = this;
            }

            return view;
        }

        /// <summary>
        /// Makes this workspace the view's data context, once the view has handed its mode on;
        /// the view reads the data through its DataViewModel.
        /// </summary>
        public virtual void Bind()
        {
            (View as RFViewBase)?.RaiseModeChanged();
            if (View is FrameworkElement element)
            {
                element.DataContext = this;
            }
        }

        public virtual void Rebind()
        {
            if (View is FrameworkElement element)
            {
                element.DataContext = null;
            }

            Bind();
        }

        public virtual void ShowPreview()
        {
        }

        public virtual void ShowPreview(ViewMode usedMode)
        {
            ShowPreview();
        }

        public virtual bool SaveAsXps(string fileName)
        {
            return false;
        }

        /// <summary>
        /// Writes the view's layout to the stream.
        /// </summary>
        public virtual void Save(Stream stream)
        {
            Serializer?.SaveView(View as RFViewBase, stream);
        }

        public virtual void Save(string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                Save(stream);
            }
        }

        /// <summary>
        /// Reads a layout written by Save into the view; the loaded controls take the view's mode
        /// and data.
        /// </summary>
        public virtual void Load(Stream stream)
        {
            Serializer?.LoadView(View as RFViewBase, stream);
            Rebind();
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IRFComponentSelectionService))
                return _selectionService;
            if (serviceType == typeof(IRFCommandService))
                return _commandService;
            if (serviceType == typeof(RFUndoManager))
                return UndoMgr;
            return null;
        }
    }
}
