/*
 * Code-behind whose form view adds nothing beyond its XAML layout.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.PurchaseOrders
{
    public partial class ProfessionalPlainPaperPurchaseOrderFormView : FormView
    {
        public ProfessionalPlainPaperPurchaseOrderFormView()
        {
            // Builds the view from its XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
