/*
 * Code-behind for a single FormView subclass whose constructor does nothing beyond loading the
 * elements declared in its XAML markup.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServiceMailingLabels2 x 7perpageInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceMailingLabels2_x_7perpageInvoiceFormView : FormView
    {
        public ServiceMailingLabels2_x_7perpageInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
