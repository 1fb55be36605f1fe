/*
 * Sets up the INB payment summary view by loading its XAML and applying the first page margin
 * preset named Normal, or the default value if none matches.
 */
using System.Linq;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    public partial class PaymentSummaryINBFormView : FormView
    {
        public PaymentSummaryINBFormView()
        {
            this.InitializeComponent();

            var pageMarginNewValue = RFPageInfoFactory.GetPageMargins().FirstOrDefault(m => m.Name == PageMarginName.Normal);
            this.SetPageMargin(pageMarginNewValue);
        }
    }
}
