/*
 * Code-behind that only loads the XAML of this invoice form view. The Animation namespace is
 * imported, but no code here uses it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView : FormView
    {
        public ItemTaxInclusivePrePrintedPackingSlipInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
