namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices
{
    using System.Diagnostics.CodeAnalysis;

    using VALNEVIK.Huxley.RF.API.Core.Models;
    using VALNEVIK.Huxley.RF.API.Core.ViewModels;
    using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices;
    using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;

    /// <summary>
    /// The form invoice base data view model.
    /// </summary>
    /// <typeparam name="DM">
    /// The Data Model
    /// </typeparam>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Complicated Form")]
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1501:AvoidExcessiveInheritance",
        Justification = "Support for Jira issue RFFORMS-1862")]
    public abstract class FormInvoiceBaseDataViewModel<DM> : FormDataViewModel<DM>
        where DM : FormInvoiceBaseHeaderDataModel, IRFDataModel
    {
        /// <summary>
        /// The na.
        /// </summary>
        public const string NA = "Not Available";

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInvoiceBaseDataViewModel{DM}"/> class. 
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        protected FormInvoiceBaseDataViewModel(IRFCompanyDataContext context)
            : this(context, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInvoiceBaseDataViewModel{DM}"/> class. 
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameters">
        /// The data parameters.
        /// </param>
        protected FormInvoiceBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormInvoiceBaseDataViewModel{DM}"/> class.
        /// </summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="dataParameters">
        /// The data parameters.
        /// </param>
        /// <param name="dataModel">
        /// The data model.
        /// </param>
        protected FormInvoiceBaseDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters, DM dataModel)
            : base(context, dataParameters, dataModel)
        {
        }

        /// <summary>
        /// Check if Invoice is ELECTRONIC AND MPS Customer and Customer Reference is empty
        /// update Customer Reference with default value which is Not Available.
        /// </summary>
        /// <param name="dm">
        /// The data Model
        /// </param>
        protected void CheckMPSCustomerReferenceValue(FormInvoiceBaseHeaderDataModel dm)
        {
            // Only the header customer reference is changed, and only when a workspace exists and
            // its template is an MPS form; a null model or a missing workspace is left untouched.
            if (dm != null && this.WorkspaceViewModel != null && this.WorkspaceViewModel.GetTemplateInfo().IsMPSForm
                && string.IsNullOrEmpty(dm.Customerreference))
            {
                // Both null and empty references become "Not Available", while a reference that
                // holds only whitespace is left unchanged.
                dm.Customerreference = NA;
            }
        }
    }
}
