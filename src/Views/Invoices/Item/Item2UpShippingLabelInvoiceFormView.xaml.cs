/*
 * WPF view that does nothing itself beyond loading its XAML markup; any other behavior comes from
 * FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for Item2UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Item2UpShippingLabelInvoiceFormView : FormView
    {
        public Item2UpShippingLabelInvoiceFormView()
        {
            // Generated from the XAML at build time, this call creates the declared elements, so
            // they exist only after it returns.
            InitializeComponent();
        }
    }
}
