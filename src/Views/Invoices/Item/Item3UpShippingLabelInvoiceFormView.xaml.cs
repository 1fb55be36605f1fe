/*
 * WPF view that adds no code of its own besides building its XAML layout; it inherits everything
 * else from FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for Item3UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Item3UpShippingLabelInvoiceFormView : FormView
    {
        public Item3UpShippingLabelInvoiceFormView()
        {
            // The markup is loaded here, so named controls from the XAML are null until this call
            // finishes.
            InitializeComponent();
        }
    }
}
