// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques
{
    /// <summary>
    /// Which cheque is printed. The host asks for a layout by the kind of payment (Regular,
    /// Payable, Refund, PayCheque); the laser cheque views name the same layouts after their
    /// sub-forms, so each pair of names shares one value.
    /// </summary>
    public enum ChequeLayout
    {
        /// <summary>
        /// No layout; a view is set to it before a layout is applied again.
        /// </summary>
        Unset = -1,
        Default = 0,
        Regular = 1,
        LaserPayment = Regular,
        Payable = 2,
        LaserPayable = Payable,
        Refund = 3,
        LaserRefund = Refund,
        PayCheque = 4,
        LaserPayCheque = PayCheque
    }

    /// <summary>
    /// The parameters of one cheque to print.
    /// </summary>
    public class FormChequeParams : RFDataParameterCollection
    {
        public ChequeLayout Layout { get; set; }
    }

}
