/*
 * WPF form view whose constructor only loads its XAML; all logic beyond that is inherited from
 * FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemMPoweredTaxExclusiveInvoiceFormView.xaml
    /// </summary>
    public partial class ItemMPoweredTaxExclusiveInvoiceFormView : FormView
    {
        public ItemMPoweredTaxExclusiveInvoiceFormView()
        {
            // Builds the element tree described in the XAML; code touching those elements must run
            // after this call.
            InitializeComponent();
        }
    }
}
