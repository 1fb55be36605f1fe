/*
 * Declares two FormView subclasses; the first also has two click handlers that switch the
 * inherited Mode between ViewMode.Default and ViewMode.Dummy, while the second only loads its
 * XAML.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Service
{
    /// <summary>
    /// Interaction logic for ServiceTaxInclusivePlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceTaxInclusivePlainPaperInvoiceFormView : FormView
    {
        public ServiceTaxInclusivePlainPaperInvoiceFormView()
        {
            InitializeComponent();
        }

        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            // Sets the Mode inherited from FormView; what a mode change does is decided there, not
            // in this handler.
            Mode = ViewMode.Default;
        }

        private void btnDummy_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as btnRun_Click, selecting ViewMode.Dummy instead.
            Mode = ViewMode.Dummy;
        }
    }

    /// <summary>
    /// Interaction logic for ServiceTaxInclusivePlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ServiceTaxInclusivePlainPaperPackingSlipInvoiceFormView : FormView
    {
        public ServiceTaxInclusivePlainPaperPackingSlipInvoiceFormView()
        {
            InitializeComponent();
        }
    }
}
