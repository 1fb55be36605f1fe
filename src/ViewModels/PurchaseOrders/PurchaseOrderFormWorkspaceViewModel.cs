/*
 * Pairs each of twelve purchase-order form templates with a view type and one of three data view
 * models: item, professional or service. Each class passes its view and data view model as type
 * arguments to FormWorkspaceViewModel and forwards both constructor arguments to the base
 * unchanged. Each also overrides Name, Description and FormTemplate with constants. Within a
 * family, the four classes differ by paper style (plain paper or pre-printed) and by tax handling,
 * and they share one data view model type. Every Description is its Name text followed by "
 * Description".
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Professional;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.PurchaseOrders.Service;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.PurchaseOrders;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.PurchaseOrders
{
	/// <summary>
	/// Item family, plain paper, not tax inclusive. All four Item classes bind
	/// FormItemPurchaseOrderDataViewModel, so the data side is shared and only the view and
	/// template differ.
	/// </summary>
	public class ItemPlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ItemPlainPaperPurchaseOrderFormView, FormItemPurchaseOrderDataViewModel>
	{
		/// <summary>
		/// Passes null for both the context and the data parameters, for callers that create the
		/// workspace without arguments.
		/// </summary>
		public ItemPlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ItemPlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters) : base(context, dataParameters)
		{
		}

		/// <summary>
		/// Unlike the Professional and Service names, every Item name starts with "Item - ".
		/// </summary>
		public override string Name
		{
			get
			{
				return "Item - Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Item - Plain Paper Purchase Order Description";
			}
		}

		/// <summary>
		/// This value and the view type argument share one name stem here,
		/// ItemPlainPaperPurchaseOrder, and the same pattern holds in every class in this file.
		/// </summary>
		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ItemPlainPaperPurchaseOrder;
			}
		}
	}

	/// <summary>
	/// Pre-printed counterpart of the class above: same data view model, with a different view and
	/// template.
	/// </summary>
	public class ItemPrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ItemPrePrintedPurchaseOrderFormView, FormItemPurchaseOrderDataViewModel>
	{
		public ItemPrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ItemPrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters) : base(context, dataParameters)
		{
		}

		public override string Name
		{
			get
			{
				return "Item - Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Item - Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ItemPrePrintedPurchaseOrder;
			}
		}
	}

	public class ItemTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ItemTaxInclusivePlainPaperPurchaseOrderFormView, FormItemPurchaseOrderDataViewModel>
	{
		public ItemTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ItemTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters) : base(context, dataParameters)
		{
		}

		public override string Name
		{
			get
			{
				// Written as "TaxInclusive" with no space, unlike the spaced "Tax Inclusive" in
				// the Professional and Service names.
				return "Item - TaxInclusive Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Item - TaxInclusive Plain Paper Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ItemTaxInclusivePlainPaperPurchaseOrder;
			}
		}
	}

	/// <summary>
	/// Last Item variant, combining pre-printed stationery with tax-inclusive amounts.
	/// </summary>
	public class ItemTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ItemTaxInclusivePrePrintedPurchaseOrderFormView, FormItemPurchaseOrderDataViewModel>
	{
		public ItemTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ItemTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters) : base(context, dataParameters)
		{
		}

		public override string Name
		{
			get
			{
				return "Item - TaxInclusive Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Item - TaxInclusive Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ItemTaxInclusivePrePrintedPurchaseOrder;
			}
		}
	}

	/// <summary>
	/// Professional family: all four classes here bind FormProfessionalPurchaseOrderDataViewModel.
	/// </summary>
	public class ProfessionalPlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ProfessionalPlainPaperPurchaseOrderFormView, FormProfessionalPurchaseOrderDataViewModel>
	{
		public ProfessionalPlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ProfessionalPlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				// Same text as ServicePlainPaperPurchaseOrderWorkspaceViewModel.Name, so two
				// workspaces show identical names; only FormTemplate and the view type tell them
				// apart.
				return "Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Plain Paper Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ProfessionalPlainPaperPurchaseOrder;
			}
		}
	}

	public class ProfessionalPrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ProfessionalPrePrintedPurchaseOrderFormView, FormProfessionalPurchaseOrderDataViewModel>
	{
		public ProfessionalPrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ProfessionalPrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				// Also matches the Service pre-printed Name exactly, as with the plain paper pair.
				return "Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ProfessionalPrePrintedPurchaseOrder;
			}
		}
	}

	public class ProfessionalTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ProfessionalTaxInclusivePlainPaperPurchaseOrderFormView, FormProfessionalPurchaseOrderDataViewModel>
	{
		public ProfessionalTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ProfessionalTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				// Unlike the two Professional names above, the tax-inclusive ones carry the
				// "Professional - " prefix.
				return "Professional - Tax Inclusive Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Professional - Tax Inclusive Plain Paper Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ProfessionalTaxInclusivePlainPaperPurchaseOrder;
			}
		}
	}

	public class ProfessionalTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ProfessionalTaxInclusivePrePrintedPurchaseOrderFormView, FormProfessionalPurchaseOrderDataViewModel>
	{
		public ProfessionalTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ProfessionalTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				return "Professional - Tax Inclusive Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Professional - Tax Inclusive Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ProfessionalTaxInclusivePrePrintedPurchaseOrder;
			}
		}
	}

	/// <summary>
	/// Service family: all four classes here bind FormServicePurchaseOrderDataViewModel.
	/// </summary>
	public class ServicePlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ServicePlainPaperPurchaseOrderFormView, FormServicePurchaseOrderDataViewModel>
	{
		public ServicePlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ServicePlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				return "Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Plain Paper Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ServicePlainPaperPurchaseOrder;
			}
		}
	}

	public class ServicePrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ServicePrePrintedPurchaseOrderFormView, FormServicePurchaseOrderDataViewModel>
	{
		public ServicePrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ServicePrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				return "Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ServicePrePrintedPurchaseOrder;
			}
		}
	}

	public class ServiceTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ServiceTaxInclusivePlainPaperPurchaseOrderFormView, FormServicePurchaseOrderDataViewModel>
	{
		public ServiceTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ServiceTaxInclusivePlainPaperPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				// No family prefix, so this text does not say Service; the Professional
				// tax-inclusive names do carry theirs.
				return "Tax Inclusive Plain Paper Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Tax Inclusive Plain Paper Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ServiceTaxInclusivePlainPaperPurchaseOrder;
			}
		}
	}

	/// <summary>
	/// Pre-printed, tax-inclusive Service variant, the last of the twelve template bindings.
	/// </summary>
	public class ServiceTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel : FormWorkspaceViewModel<ServiceTaxInclusivePrePrintedPurchaseOrderFormView, FormServicePurchaseOrderDataViewModel>
	{
		public ServiceTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel() : this(null, null)
		{
		}

		public ServiceTaxInclusivePrePrintedPurchaseOrderWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection) : base(context, dataParameterCollection)
		{
		}

		public override string Name
		{
			get
			{
				return "Tax Inclusive Pre Printed Purchase Order";
			}
		}

		public override string Description
		{
			get
			{
				return "Tax Inclusive Pre Printed Purchase Order Description";
			}
		}

		public override FormTemplateType FormTemplate
		{
			get
			{
				return FormTemplateType.ServiceTaxInclusivePrePrintedPurchaseOrder;
			}
		}
	}
}
