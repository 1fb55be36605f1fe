/*
 * Code-behind for a form view: a partial class deriving from FormView whose constructor just
 * builds its markup-defined layout.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for Service2UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Service2UpShippingLabelInvoiceFormView : FormView
    {
        public Service2UpShippingLabelInvoiceFormView()
        {
            // Creates the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
