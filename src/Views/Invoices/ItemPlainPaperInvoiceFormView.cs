/*
 * Defines a FormView whose constructor only builds the controls declared in its markup, so its
 * layout and bindings live entirely there.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    using VALNEVIK.Huxley.RF.Forms.Views.Base;

    //--------------------------------------------------------------------
    public partial class ItemPlainPaperInvoiceFormView : FormView
    {
        //----------------------------------------------------------------
        public ItemPlainPaperInvoiceFormView()
        {
            this.InitializeComponent();
        }
    }
}
