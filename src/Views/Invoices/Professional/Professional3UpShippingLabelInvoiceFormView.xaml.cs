/*
 * A FormView subclass for WPF whose constructor only builds the element tree described by its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for Professional3UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Professional3UpShippingLabelInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public Professional3UpShippingLabelInvoiceFormView()
        {
            // Setup that reads named elements belongs after this call.
            InitializeComponent();
        }
    }
}
