/*
 * Sets up the amended FBT payment summary view by loading its XAML and applying the first page
 * margin preset named Normal, or the default value when none matches.
 */
using System.Linq;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    public partial class PaymentSummaryFbtAmendedFormView : FormView
    {
        public PaymentSummaryFbtAmendedFormView()
        {
            this.InitializeComponent();

            var pageMarginNewValue = RFPageInfoFactory.GetPageMargins().FirstOrDefault(m => m.Name == PageMarginName.Normal);
            
            this.SetPageMargin(pageMarginNewValue);
        }
    }
}
