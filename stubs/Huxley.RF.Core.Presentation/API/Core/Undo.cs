// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Undo;

namespace VALNEVIK.Huxley.RF.API.Core.Undo
{
    /// <summary>
    /// A stack of undo steps; each step undoes one or several actions, the last added first.
    /// </summary>
    public class RFUndoManager
    {
        private readonly Stack<IList<RFUndoAction>> _steps = new Stack<IList<RFUndoAction>>();

        public int Count => _steps.Count;

        public void CreateSimpleUndo(UndoModes mode, Action undo)
        {
            _steps.Push(new List<RFUndoAction> { new RFUndoAction { Undo = undo } });
        }

        public void CreateSimpleUndoList(UndoModes mode, IEnumerable<RFUndoAction> actions)
        {
            _steps.Push(actions.ToList());
        }

        public void Undo()
        {
            if (_steps.Count == 0)
                return;

            foreach (var action in _steps.Pop().Reverse())
            {
                action.Undo?.Invoke();
            }
        }
    }
}
