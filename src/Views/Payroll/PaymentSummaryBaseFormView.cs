/*
 * Gives each derived form view one named page margin, chosen and applied in the shared
 * constructor.
 */
using System.Linq;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
   public abstract class PaymentSummaryBaseFormView : FormView
    {
        protected PaymentSummaryBaseFormView()
        {
            // When no margin has this name, FirstOrDefault returns null and that null is passed
            // on.
            var margin = RFPageInfoFactory.GetPageMargins().FirstOrDefault(m => m.Name == PageMarginName.P5_595X5_6cm);
            SetPageMargin(margin);
        }
    }
}
