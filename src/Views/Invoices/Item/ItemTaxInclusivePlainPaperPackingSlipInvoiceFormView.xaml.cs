/*
 * WPF form view that adds no logic beyond loading its XAML markup, leaving all further behavior to
 * FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView.xaml
    /// </summary>
    public partial class ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView : FormView
    {
        public ItemTaxInclusivePlainPaperPackingSlipInvoiceFormView()
        {
            // Builds every element the XAML declares and assigns the named ones, so nothing in the
            // layout exists before this runs.
            InitializeComponent();
        }
    }
}
