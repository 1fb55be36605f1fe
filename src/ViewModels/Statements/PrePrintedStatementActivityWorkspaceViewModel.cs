/*
 * Declares the pre-printed statement activity workspace: it pairs its form view with the activity
 * data view model shared by the other activity statements, and reports fixed display text and a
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
    public class PrePrintedStatementActivityWorkspaceViewModel :
        FormWorkspaceViewModel<PrePrintedStatementActivityFormView,
                               FormStatementActivityDataViewModel>
    {
        /// <summary>
        /// Passes null for both the context and the data parameters to the two-argument
        /// constructor.
        /// </summary>
        public PrePrintedStatementActivityWorkspaceViewModel()
            : this(null, null)
        { }

        public PrePrintedStatementActivityWorkspaceViewModel(IRFServiceContext context,
                                                             RFDataParameterCollection
                                                                 dataParameterCollection)
            : base(context, dataParameterCollection)
        { }

        public override string Name
        {
            get { return "Pre Printed Statement"; }
        }

        public override string Description
        {
            get { return "Pre Printed Statement Description"; }
        }

        /// <summary>
        /// The invoice variant reports the same Name, so this template value is what separates the
        /// two.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get { return FormTemplateType.PrePrintedStatementActivity; }
        }
    }
}
