/*
 * Pairs the pay-bills remittance advice form view with its data view model, and reports a fixed
 * name, description and template type. Before printing, it has the view filter its currency code
 * column using the data view model, then leaves building the document to the base class.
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
    public class RemittanceAdvicePayBillsWorkspaceViewModel : FormWorkspaceViewModel<RemittanceAdvicePayBillsFormView, RemittanceAdvicePayBillsDataViewModel>
    {
        /// <summary>
        /// Chains to the two-argument constructor with a null context and a null parameter
        /// collection.
        /// </summary>
        public RemittanceAdvicePayBillsWorkspaceViewModel()
            : this(null, null)
        { }

        public RemittanceAdvicePayBillsWorkspaceViewModel(IRFServiceContext context,
                                                          RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        { }

        public override string Name
        {
            get { return "Remittance Advice Pay Bills"; }
        }

        public override string Description
        {
            get { return "Remittance Advice Pay Bills Description"; }
        }

        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.RemittanceAdvicePayBills; }
        }

        /// <summary>
        /// The filter is applied only when the view and its data view model both have the pay-bills
        /// types; otherwise printing goes straight to the base with the same copy count and company
        /// file id.
        /// </summary>
        public override FixedDocument GetPrintViewDocument(int numOfCopies, Guid? companyFileId = null)
        {
            var remittanceAdvicePayBillsFormView = this.View as RemittanceAdvicePayBillsFormView;

            if (remittanceAdvicePayBillsFormView != null)
            {
                var remittanceAdvicePayBillsDataViewModel = remittanceAdvicePayBillsFormView.DataViewModel as RemittanceAdvicePayBillsDataViewModel;

                if (remittanceAdvicePayBillsDataViewModel != null)
                {
                    remittanceAdvicePayBillsFormView.FilterCurrencyCodeColumn(remittanceAdvicePayBillsDataViewModel);
                }
            }

            return base.GetPrintViewDocument(numOfCopies, companyFileId);
        }
    }
}
