// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.RF.API.Undo
{
    public enum UndoModes
    {
        UndoRedo
    }

    public class RFUndoAction
    {
        public Action Undo { get; set; }
    }
}
