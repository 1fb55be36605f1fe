// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.RF.Core.Presentation
{
    public class RFPageMargin
    {
    }

    public class RFControlCollectionChangedEventAgrs : System.EventArgs
    {
    }

}
