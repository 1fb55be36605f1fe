/*
 * WPF view that only builds its XAML layout when constructed, relying on FormView for everything
 * else.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemMPoweredTaxInclusiveInvoiceFormView.xaml
    /// </summary>
    public partial class ItemMPoweredTaxInclusiveInvoiceFormView : FormView
    {
        public ItemMPoweredTaxInclusiveInvoiceFormView()
        {
            // Loads the matching XAML; elements named there are created and assigned by this
            // generated call.
            InitializeComponent();
        }
    }
}
