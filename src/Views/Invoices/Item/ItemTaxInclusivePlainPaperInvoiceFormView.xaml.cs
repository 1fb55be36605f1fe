/*
 * WPF view whose only own step is building its XAML layout during construction; other behavior is
 * inherited from FormView.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Invoices.Item;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices.Item
{
    /// <summary>
    /// Interaction logic for ItemTaxInclusivePlainPaperInvoiceFormView.xaml
    /// </summary>
    public partial class ItemTaxInclusivePlainPaperInvoiceFormView : FormView
    {
        public ItemTaxInclusivePlainPaperInvoiceFormView()
        {
            // Loads the XAML markup into elements; controls named there stay null until this
            // generated call completes.
            InitializeComponent();
        }
    }
}
