/*
 * Couples a FormView subclass to its XAML layout and holds no logic besides the constructor.
 */
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.PurchaseOrders
{
    public partial class ItemPrePrintedPurchaseOrderFormView : FormView
    {
        public ItemPrePrintedPurchaseOrderFormView()
        {
            // Loads the markup so that named elements exist.
            this.InitializeComponent();
        }
    }
}
