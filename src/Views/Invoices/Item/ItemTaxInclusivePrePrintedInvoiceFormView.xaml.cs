/*
 * WPF view whose constructor only turns its XAML into elements; all remaining behavior comes from
 * the FormView base.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemTaxInclusivePrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ItemTaxInclusivePrePrintedInvoiceFormView : FormView
    {
        public ItemTaxInclusivePrePrintedInvoiceFormView()
        {
            // Generated from the XAML at build time; controls defined in the markup are usable
            // only after this call.
            InitializeComponent();
        }
    }
}
