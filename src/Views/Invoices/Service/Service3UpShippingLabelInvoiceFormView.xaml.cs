/*
 * Partial code-behind for a FormView subclass; the constructor only loads the layout declared in
 * its XAML, adding no behavior of its own.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for Service3UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Service3UpShippingLabelInvoiceFormView : FormView
    {
        public Service3UpShippingLabelInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
