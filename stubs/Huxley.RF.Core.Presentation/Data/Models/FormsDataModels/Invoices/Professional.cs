// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Professional
{
    public class FormProfessionalInvoiceDataModel : FormInvoiceBaseHeaderDataModel
    {
    }

}
