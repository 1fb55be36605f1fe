/*
 * Code-behind for a form view whose content is described entirely in XAML.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.PurchaseOrders
{
    public partial class ProfessionalTaxInclusivePrePrintedPurchaseOrderFormView : FormView
    {
        public ProfessionalTaxInclusivePrePrintedPurchaseOrderFormView()
        {
            // Loads that XAML content, so the view is empty without this call.
            InitializeComponent();
        }
    }
}
