// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.API.Core.Models;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.ImportAssist
{
    public class PaymentStatement : IRFDataModel
    {
    }

}
