/*
 * WPF view whose constructor loads its XAML layout and adds nothing more to what FormView
 * provides.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemPrePrintedInvoiceFormView.xaml
    /// </summary>
    public partial class ItemPrePrintedInvoiceFormView : FormView
    {
        public ItemPrePrintedInvoiceFormView()
        {
            // Instantiates the elements declared in the markup; anything needing them has to come
            // after this call.
            InitializeComponent();
        }
    }
}
