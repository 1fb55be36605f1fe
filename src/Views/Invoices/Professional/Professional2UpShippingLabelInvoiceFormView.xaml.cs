/*
 * Code-behind for a WPF form view derived from FormView; constructing it just loads the layout
 * declared in its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

using VALNEVIK.Huxley.RF.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Professional
{
    /// <summary>
    /// Interaction logic for Professional2UpShippingLabelInvoiceFormView.xaml
    /// </summary>
    public partial class Professional2UpShippingLabelInvoiceFormView : VALNEVIK.Huxley.RF.Forms.Views.Base.FormView
    {
        public Professional2UpShippingLabelInvoiceFormView()
        {
            // Named XAML elements are null until this returns.
            InitializeComponent();
        }
    }
}
