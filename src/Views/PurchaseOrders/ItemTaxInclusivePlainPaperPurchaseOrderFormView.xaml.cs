/*
 * Gives a FormView subclass its XAML-defined layout; apart from the constructor, the class has no
 * code of its own.
 */
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.PurchaseOrders
{
    public partial class ItemTaxInclusivePlainPaperPurchaseOrderFormView : FormView
    {
        public ItemTaxInclusivePlainPaperPurchaseOrderFormView()
        {
            // Builds the element tree from the XAML.
            this.InitializeComponent();
        }
    }
}
