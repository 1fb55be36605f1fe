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
	/// Item - Dot-matrix 2 x 7 mailing labels
	/// </summary>
	[Localizable(false)]
	public class MailingLabels2_x_7PerPageWorkspaceViewModel : FormWorkspaceViewModel<MailingLabels2_x_7perpageFormView, MailingLabelDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MailingLabels2_x_7PerPageWorkspaceViewModel" /> class.
		/// </summary>
		public MailingLabels2_x_7PerPageWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MailingLabels2_x_7PerPageWorkspaceViewModel" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public MailingLabels2_x_7PerPageWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// The 2 x 7 form reads its text from the "2-up shipping" resource keys, not from keys
			// named for 2 x 7.
			get { return ResxReader.Resxs.MailingLabelsString._2UpMailingLabelsShipping;}
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.MailingLabelsString._2UpMailingLabelsShippingDescription;}
		}
		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// The template value is what binds this class to the 2 x 7 layout, whatever its
			// resource keys are called.
			get { return FormTemplateType.MailingLabels2x7; }
		}
	}
}
