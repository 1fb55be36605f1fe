/*
 * WPF form view whose own code just loads its XAML markup, leaving every other behavior to
 * FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemMailingLabel2 x 7perpageInvoiceFormView.xaml
    /// </summary>
    public partial class ItemMailingLabel2_x_7perpageInvoiceFormView : FormView
    {
        public ItemMailingLabel2_x_7perpageInvoiceFormView()
        {
            // Creates the controls declared in the XAML; their fields hold null until this
            // generated method has run.
            InitializeComponent();
        }
    }
}
