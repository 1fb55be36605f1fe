/*
 * Binds the plain paper and pre-printed receipt templates to their views. Both classes share
 * FormReceiptsDataViewModel and differ only in view type, their constant Name and Description, and
 * their FormTemplate value. The parameterless constructors pass null for both arguments, and the
 * others forward theirs to the base unchanged.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Receipts;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Receipts;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Receipts
{
	public class PlainPaperReceiptWorkspaceViewModel : FormWorkspaceViewModel<PlainPaperReceiptFormView, FormReceiptsDataViewModel>
	{
		public PlainPaperReceiptWorkspaceViewModel() : this(null, null)
		{
		}

		public PlainPaperReceiptWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				// The Description below is this Name with " Description" appended, and the
				// pre-printed class follows the same pattern.
				return "Plain Paper Receipt";
			}
		}

		public override string Description
		{
			get
			{
				return "Plain Paper Receipt Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.PlainPaperReceipt;
			}
		}
	}

	public class PrePrintedReceiptWorkspaceViewModel : FormWorkspaceViewModel<PrePrintedReceiptFormView, FormReceiptsDataViewModel>
	{
		public PrePrintedReceiptWorkspaceViewModel() : this(null, null)
		{
		}

		public PrePrintedReceiptWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				return "Pre Printed Receipt";
			}
		}

		public override string Description
		{
			get
			{
				return "Pre Printed Receipt Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				// Selects the pre-printed receipt template, the only other receipt template bound
				// in this file.
				return FormTemplateType.PrePrintedReceipt;
			}
		}
	}
}
