/*
 * Workspace view model that binds PaymentFormView to PaymentDataViewModel through the shared form
 * workspace base and reports the bank payment template. Name and Description are not overridden
 * here, so they come from the base.
 */
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.ImportAssist;
using VALNEVIK.Huxley.RF.Forms.Views.ImportAssist;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.ImportAssist
{
    using VALNEVIK.Huxley.RF.API.FormTemplates;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;VALNEVIK.Huxley.RF.Forms.Views.ImportAssist.PaymentFormView, VALNEVIK.Huxley.RF.Forms.Data.ViewModels.ImportAssist.PaymentDataViewModel&gt;" />
    public class PaymentWorkspaceViewModel : VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<PaymentFormView, PaymentDataViewModel>
    {
        /// <summary>
        /// Passes null for both the service context and the parameter collection on to the
        /// two-argument constructor.
        /// </summary>
        public PaymentWorkspaceViewModel()
            : this(null, null)
        {
        }

        public PaymentWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection) { }        

        /// <summary>
        /// This constant is the only template identity this class adds; everything else is
        /// inherited.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.ImportAssistBankPayment; }
        }
    }
}
