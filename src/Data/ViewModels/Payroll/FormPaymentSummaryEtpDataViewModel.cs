using System.Linq;
using System.Collections.Generic;

using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Data.Models;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Payroll
{
    /// <summary>
    /// Payment Summary ETP Data View Model
    /// </summary>
    public class FormPaymentSummaryEtpDataViewModel : FormDataViewModel<FormPaymentSummaryEtpDataModel>
    {
        #region Constructor

        /// <summary>
        /// Create an instance of the FormPaymentSummaryEtpDataViewModel class.
        /// </summary>
        /// <param name="context">The running context</param>
        public FormPaymentSummaryEtpDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Create an instance of the FormPaymentSummaryEtpDataViewModel class.
        /// </summary>
        /// <param name="context">The running context</param>
        /// <param name="dataParameterCollection">The data parameter</param>
        public FormPaymentSummaryEtpDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Create an instance of the FormPaymentSummaryEtpDataViewModel class.
        /// </summary>
        /// <param name="context">The running context</param>
        /// <param name="dataParameterCollection">The data parameter</param>
        /// <param name="dataModel">The data model</param>
        public FormPaymentSummaryEtpDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, FormPaymentSummaryEtpDataModel dataModel)
            : base(context, dataParameterCollection, dataModel)
        {
        }

        #endregion

        #region Data Service Implementation

        /// <summary>
        /// Get the dummy data model
        /// </summary>
        /// <returns>The instance of FormPaymentSummaryEtpDataModel</returns>
        protected override FormPaymentSummaryEtpDataModel GetDummyDataModel(RFDataParameterCollection dataParameters)
        {
            // No sample model, so Dummy mode shows this termination payment form with no data.
            return null;
        }

        #endregion

        #region IFormDataProvider<FormPaymentSummaryEtpDataModel> Members

        /// <summary>
        /// Gets a form data model that are specfic to this view
        /// </summary>
        /// <param name="dataParameters">Data parameters</param>
        /// <returns>The instance of the data context</returns>
        public override IEnumerable<FormPaymentSummaryEtpDataModel> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            if (dataParameters != null)
            {
                // Each parameter's RecordId is taken as an employee pay id; order and duplicates
                // are passed on unchanged.
                int[] employeePayIds = dataParameters.Select(p => p.RecordId).ToArray();
                var repository = new FormDataModelRepository(this.Context);
                // A new repository per call, bound to this view model's context.
                return repository.GetPaymentSummaryEtpDataModel(employeePayIds);
            }

            // Null parameters give null, not an empty sequence, so callers must check for null.
            return null;
        }

        #endregion
    }
}
