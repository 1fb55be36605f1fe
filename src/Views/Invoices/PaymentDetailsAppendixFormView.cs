/*
 * Code-behind for a form view whose content comes entirely from its markup and the FormView base.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    public partial class PaymentDetailsAppendixFormView : FormView
    {
        public PaymentDetailsAppendixFormView()
        {
            InitializeComponent();
        }
    }
}
