/*
 * WPF form view that does no work of its own beyond loading its XAML; FormView carries the rest.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemPrePrintedPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ItemPrePrintedPackingSlipInvoiceFormView : FormView
    {
        public ItemPrePrintedPackingSlipInvoiceFormView()
        {
            // Generated from the XAML, this call builds the layout, so its named controls only
            // exist once it returns.
            InitializeComponent();
        }
    }
}
