// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;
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

        private readonly List<object> _selected = new List<object>();

        public event EventHandler SelectionChanged;

        public IEnumerable<object> SelectedComponents()
        {
            return _selected.ToList();
        }

        /// <summary>
        /// Selects one component in place of the current selection.
        /// </summary>
        public void SelectComponenet(object component)
        {
            foreach (var selectable in _selected.OfType<ISelectableComponent>())
            {
                selectable.IsSelected = false;
            }

            _selected.Clear();
            if (component != null)
            {
                _selected.Add(component);
                if (component is ISelectableComponent selectable)
                {
                    selectable.IsSelected = true;
                }
            }

            RaiseSelectionChangedEvent();
        }

        public void RemoveFromSelection(object component)
        {
            if (_selected.Remove(component))
            {
                if (component is ISelectableComponent selectable)
                {
                    selectable.IsSelected = false;
                }

                RaiseSelectionChangedEvent();
            }
        }

        public void RaiseSelectionChangedEvent()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
