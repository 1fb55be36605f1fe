// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.Core.Commands;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;

namespace VALNEVIK.Huxley.RF.API.Core.Services
{
    /// <summary>
    /// Carries a command raised on the ribbon to the view that handles it.
    /// </summary>
    public interface IRFCommandService
    {
        event EventHandler<RFCommandExecutedEventArgs> CommandExecuted;

        event EventHandler<CanExecuteRFCommandEventArgs> CanExecuteCommand;

        void Execute(string commandId, object parameter);

        bool CanExecute(string commandId, object parameter);
    }

    public class RFCommandService : IRFCommandService
    {
        public event EventHandler<RFCommandExecutedEventArgs> CommandExecuted;

        public event EventHandler<CanExecuteRFCommandEventArgs> CanExecuteCommand;

        public void Execute(string commandId, object parameter)
        {
            CommandExecuted?.Invoke(this, new RFCommandExecutedEventArgs(commandId, parameter));
        }

        public bool CanExecute(string commandId, object parameter)
        {
            var args = new CanExecuteRFCommandEventArgs(commandId, parameter);
            CanExecuteCommand?.Invoke(this, args);
            return args.CanExecute;
        }
    }

    /// <summary>
    /// The components selected in the designer.
    /// </summary>
    public interface IRFComponentSelectionService
    {
        event EventHandler SelectionChanged;

        IEnumerable<ISelectableComponent> SelectedComponents();

        void SelectComponenet(object component);

        void RemoveFromSelection(object component);

        void RaiseSelectionChangedEvent();
    }

    public interface IMessageBoxAlert
    {
    }
}
