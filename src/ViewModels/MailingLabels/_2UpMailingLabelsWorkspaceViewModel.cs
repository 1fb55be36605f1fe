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
	/// ViewModel class for 2 up mailing labels form.
	/// </summary>
	[Localizable(false)]
	public class _2UpMailingLabelsWorkspaceViewModel : FormWorkspaceViewModel<_2UpMailingLabelsFormView, MailingLabelDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="_2UpMailingLabelsWorkspaceViewModel" /> class.
		/// </summary>
		public _2UpMailingLabelsWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="_2UpMailingLabelsWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public _2UpMailingLabelsWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// Name and description come from localised resources, so the displayed text follows
			// the resource culture.
			get { return ResxReader.Resxs.MailingLabelsString._2UpMailingLabels;}
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.MailingLabelsString._2UpMailingLabelsDescription;}
		}


		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// This template type pairs with the 2-up view; all mailing label forms share the
			// mailing label data view model.
			get { return FormTemplateType.MailingLabels2Up; }
		}
	}
}
