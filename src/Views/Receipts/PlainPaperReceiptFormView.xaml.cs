/*
 * Binds a FormView subclass to its XAML layout, with only a constructor in code.
 */
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Receipts
{
    public partial class PlainPaperReceiptFormView : FormView
    {
        public PlainPaperReceiptFormView()
        {
            // Loads the markup before the view is shown.
            this.InitializeComponent();
        }
    }
}
