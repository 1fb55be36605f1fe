/*
 * Declares the plain paper statement activity workspace: it pairs its form view with the same
 * activity data view model the other activity statements use, and reports fixed display text and a
 * template type.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Statements;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Statements
{
    public class PlainPaperStatementActivityWorkspaceViewModel :
        FormWorkspaceViewModel<PlainPaperStatementActivityFormView, FormStatementActivityDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the data parameters to the two-argument
        /// constructor.
        /// </summary>
        public PlainPaperStatementActivityWorkspaceViewModel()
            : this(null, null)
        { }

        public PlainPaperStatementActivityWorkspaceViewModel(IRFServiceContext context,
            RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        { }

        public override string Name
        {
            get { return "Plain Paper Statement"; }
        }

        public override string Description
        {
            get { return "Plain Paper Statement Description"; }
        }

        /// <summary>
        /// The invoice variant reports the same Name, so this template value is what separates the
        /// two.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.PlainPaperStatementActivity; }
        }
    }
}
