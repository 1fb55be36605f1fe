/*
 * Pairs the credit-refunds remittance advice form view with its data view model, and reports a
 * fixed name, description and template type. Before printing, it has the view filter its currency
 * code column using the data view model, then leaves building the document to the base class.
 */
using System;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.RemittanceAdvice;
using System.Windows.Documents;


namespace VALNEVIK.Huxley.RF.Forms.ViewModels.RemittanceAdvice
{
    public class RemittanceAdviceCreditRefundsWorkspaceViewModel : FormWorkspaceViewModel<RemittanceAdviceCreditRefundsFormView,RemittanceAdviceCreditRefundsDataViewModel>
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null context and a null parameter
        /// collection.
        /// </summary>
        public RemittanceAdviceCreditRefundsWorkspaceViewModel()
            : this(null, null)
        { }

        public RemittanceAdviceCreditRefundsWorkspaceViewModel(IRFServiceContext context,
                                                               RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        { }

        public override string Name
        {
            get { return "Remittance Advice Credit Refunds"; }
        }

        public override string Description
        {
            get { return "Remittance Advice Credit Refunds Description"; }
        }

        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.RemittanceAdviceCreditRefunds; }
        }

        /// <summary>
        /// The filter runs only when both casts succeed; otherwise the base builds the document
        /// from the view as it stands. numOfCopies and companyFileId pass through unchanged.
        /// </summary>
        public override FixedDocument GetPrintViewDocument(int numOfCopies, Guid? companyFileId = null)
        {
            var remittanceAdviceCreditRefundsFormView = this.View as RemittanceAdviceCreditRefundsFormView;

            if (remittanceAdviceCreditRefundsFormView != null)
            {
                var remittanceAdviceCreditRefundsDataViewModel = remittanceAdviceCreditRefundsFormView.DataViewModel as RemittanceAdviceCreditRefundsDataViewModel;

                if (remittanceAdviceCreditRefundsDataViewModel != null)
                {
                    remittanceAdviceCreditRefundsFormView.FilterCurrencyCodeColumn(remittanceAdviceCreditRefundsDataViewModel);
                }
            }

            return base.GetPrintViewDocument(numOfCopies, companyFileId);
        }
    }
}
