// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.ComponentModel;
using VALNEVIK.Huxley.RF.API.Core.Commands;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;

namespace VALNEVIK.Huxley.RF.Core.Presentation.ViewModels
{
    /// <summary>
    /// The ribbon of a workspace window: its commands go to the workspace's command service,
    /// which hands them to the view, and it follows the workspace's selection.
    /// </summary>
    public class RFRibbonWindowViewModel : INotifyPropertyChanged
    {
        public RFRibbonWindowViewModel(IRFApplicationWindow appWindow, IFormWorkspaceViewModel workspaceViewModel, bool isReadOnly)
        {
            WorkspaceViewModel = workspaceViewModel;
            IsReadOnly = isReadOnly;
            SelectionService = workspaceViewModel?.GetService(typeof(IRFComponentSelectionService)) as IRFComponentSelectionService;
            CommandService = workspaceViewModel?.GetService(typeof(IRFCommandService)) as IRFCommandService;
            if (SelectionService != null)
            {
                SelectionService.SelectionChanged += OnSelectionServiceSelectionChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IFormWorkspaceViewModel WorkspaceViewModel { get; }

        public bool IsReadOnly { get; }

        protected IRFComponentSelectionService SelectionService { get; }

        protected IRFCommandService CommandService { get; }

        protected void OnRFCommandExecuted(RFCommandParam commandParam)
        {
            CommandService?.Execute(commandParam.CommandId, commandParam.Parameter);
        }

        protected bool CanRFCommandExecute(RFCommandParam commandParam)
        {
            return !IsReadOnly && CommandService != null && CommandService.CanExecute(commandParam.CommandId, commandParam.Parameter);
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnSelectionServiceSelectionChanged(object sender, EventArgs e)
        {
        }
    }
}
