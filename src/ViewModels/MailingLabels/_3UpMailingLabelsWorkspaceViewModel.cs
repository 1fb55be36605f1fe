using System.ComponentModel;
using System.ComponentModel.Composition;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.MailingLabels;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.Views.MailingLabels;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.MailingLabels
{
	/// <summary>
	/// ViewModel class of Item - Dot-matrix 3 up mailing labels
	/// </summary>
	[Localizable(false)]
	public class _3UpMailingLabelsWorkspaceViewModel : FormWorkspaceViewModel<_3UpMailingLabelsFormView, MailingLabelDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="_3UpMailingLabelsWorkspaceViewModel" /> class.
		/// </summary>
		public _3UpMailingLabelsWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="_3UpMailingLabelsWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public _3UpMailingLabelsWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
			: base(context, dataParameterCollection)
		{
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public override string Name
		{
			// The name comes from the 3-up resource key, not a literal string.
			get { return ResxReader.Resxs.MailingLabelsString._3UpMailingLabels; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.MailingLabelsString._3UpMailingLabelsDescription; }
		}
		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// This template type pairs with the 3-up view; all mailing label forms share one data
			// view model.
			get { return FormTemplateType.MailingLabels3Up; }
		}
	}
}
