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
	/// ViewModel class of Item - Dot-matrix 2 x 4 ship labels
	/// </summary>
	[Localizable(false)]
	public class ShippingLabels2_x_4PerPageWorkspaceViewModel : FormWorkspaceViewModel<ShippingLabels2_x_4PerPageFormView, MailingLabelDataViewModel>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingLabels2_x_4PerPageWorkspaceViewModel" /> class.
		/// </summary>
		public ShippingLabels2_x_4PerPageWorkspaceViewModel()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingLabels2_x_4PerPageWorkspaceViewModel">ShippingLabels2_x_4PerPageWorkspaceViewModel</see> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="dataParameterCollection">The data parameter collection.</param>
		public ShippingLabels2_x_4PerPageWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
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
			// The 2 x 4 shipping label form reads the "2-up shipping labels" resource keys.
			get { return ResxReader.Resxs.MailingLabelsString._2UpShippingLabels; }
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public override string Description
		{
			get { return ResxReader.Resxs.MailingLabelsString._2UpShippingLabelsDescription;}
		}
		/// <summary>
		/// Gets the form template type.
		/// </summary>
		/// <value>
		/// The form template type.
		/// </value>
		public override FormTemplateType FormTemplate
		{
			// The template is the 2 x 4 mailing label type, though the class is named for shipping
			// labels.
			get { return FormTemplateType.MailingLabels2x4; }
		}
	}
}
