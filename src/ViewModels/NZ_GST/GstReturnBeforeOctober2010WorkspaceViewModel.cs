/*
 * Binds GSTReturnBeforeOctober2010View to GstReturnDataViewModel through the generic workspace
 * base and reports the GSTReturnBeforeOctober2010 template. The MAF attribute ties it to the NZGST
 * tax return preference.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.NZ_GST;
using VALNEVIK.Huxley.RF.Forms.MAF;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.NZ_GST;
using VALNEVIK.Huxley.RF.Resources;
using VALNEVIK.Huxley.RF.Utilities;
using VALNEVIK.Huxley.Utilities;
using System.Windows;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels;
using VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.NZ_GST
{
	/// <summary>
	/// ViewModel for Goods and Services Tax Before October 01, 2010
	/// </summary> 
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.NZGST)]
	[Localizable(false)]
	public class GstReturnBeforeOctober2010WorkspaceViewModel : FormWorkspaceViewModel<GSTReturnBeforeOctober2010View, GstReturnDataViewModel>
	{
		/// <summary>
		/// This is the only constructor, so callers must supply both arguments. Nothing is kept
		/// here; both go straight to the base.
		/// </summary>
		public GstReturnBeforeOctober2010WorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection parameterCollection) : base(context, parameterCollection)
		{
		}

		/// <summary>
		/// This value, not the name, tells this form apart from the later GST return.
		/// </summary>
		public override FormTemplateType FormTemplate => FormTemplateType.GSTReturnBeforeOctober2010;

		/// <summary>
		/// Name reads the same resource key as GstReturnWorkspaceViewModel, so both forms show one
		/// name.
		/// </summary>
		public override string Name
		{
			get
			{
				return ResxReader.Resxs.FormNamesDescription.GoodsAndServicesTaxReturn;
			}
		}
	}
}
