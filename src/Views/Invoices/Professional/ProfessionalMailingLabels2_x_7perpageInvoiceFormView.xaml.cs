/*
 * WPF form view deriving from FormView; its constructor just loads the XAML describing the layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for ProfessionalMailingLabels2_x_7perpageInvoiceFormView.xaml
    /// </summary>
    public partial class ProfessionalMailingLabels2_x_7perpageInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public ProfessionalMailingLabels2_x_7perpageInvoiceFormView()
        {
            // Elements named in the XAML become usable only after this call.
            InitializeComponent();
        }
    }
}
