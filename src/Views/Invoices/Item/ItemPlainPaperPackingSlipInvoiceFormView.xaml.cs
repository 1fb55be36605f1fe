/*
 * WPF view that only turns its XAML into live elements on construction; FormView supplies all
 * other behavior.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemPlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ItemPlainPaperPackingSlipInvoiceFormView : FormView
    {
        public ItemPlainPaperPackingSlipInvoiceFormView()
        {
            // The build generates this method from the XAML; it must run before any named control
            // is used.
            InitializeComponent();
        }
    }
}
