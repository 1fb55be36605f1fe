/*
 * Declares the plain paper statement invoice workspace: it pairs its form view with the invoice
 * data view model shared by the other invoice statements, and reports fixed display text and a
 * template type, while everything else is inherited.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Statements;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Statements
{
    public class PlainPaperStatementInvoiceWorkspaceViewModel :
            FormWorkspaceViewModel<PlainPaperStatementInvoiceFormView,
                                   FormStatementInvoiceDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the data parameters to the two-argument
        /// constructor.
        /// </summary>
        public PlainPaperStatementInvoiceWorkspaceViewModel()
            : this(null, null)
        {
        }

        public PlainPaperStatementInvoiceWorkspaceViewModel(IRFServiceContext context,
                                                            RFDataParameterCollection
                                                                dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name
        {
            get { return "Plain Paper Statement"; }
        }

        public override string Description
        {
            get { return "Plain Paper Statement Description"; }
        }

        /// <summary>
        /// Name and Description match the activity variant, so only this template value tells the
        /// two workspaces apart.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.PlainPaperStatementInvoice; }
        }
    }
}
