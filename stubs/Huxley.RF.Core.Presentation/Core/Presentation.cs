// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;

namespace VALNEVIK.Huxley.RF.Core.Presentation
{
    public class RFControlCollectionChangedEventAgrs : EventArgs
    {
        public RFControlCollectionChangedEventAgrs(object added, object removed)
        {
            RFControlAdded = added;
            RFControlRemoved = removed;
        }

        public object RFControlAdded { get; }

        public object RFControlRemoved { get; }
    }
}
