// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Design
{
    /// <summary>
    /// The designer's selection service, tied to the workspace whose view it serves.
    /// </summary>
    public class RFDesignService : IRFComponentSelectionService
    {
        public RFDesignService(IRFWorkspaceViewModel workspaceViewModel)
        {
            WorkSpaceViewModel = workspaceViewModel;
        }

        public IRFWorkspaceViewModel WorkSpaceViewModel { get; }

        private readonly List<ISelectableComponent> _selected = new List<ISelectableComponent>();

        public event EventHandler SelectionChanged;

        public IEnumerable<ISelectableComponent> SelectedComponents()
        {
            return _selected.ToList();
        }

        /// <summary>
        /// Selects one component in place of the current selection.
        /// </summary>
        public void SelectComponenet(object component)
        {
            foreach (var selected in _selected)
            {
                selected.IsSelected = false;
            }

            _selected.Clear();
            if (component is ISelectableComponent selectable)
            {
                _selected.Add(selectable);
                selectable.IsSelected = true;
            }

            RaiseSelectionChangedEvent();
        }

        public void RemoveFromSelection(object component)
        {
            if (component is ISelectableComponent selectable && _selected.Remove(selectable))
            {
                selectable.IsSelected = false;
                RaiseSelectionChangedEvent();
            }
        }

        public void RaiseSelectionChangedEvent()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
