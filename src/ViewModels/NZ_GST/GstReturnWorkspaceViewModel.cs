/*
 * Binds GSTReturnView to the same GstReturnDataViewModel used by the pre-October-2010 form, and
 * reports the GSTReturn template. It carries the same MAF attribute, tied to the NZGST tax return
 * preference.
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
	/// ViewModel for Goods and Services Tax on or after October 01, 2010
	/// </summary> 
	[MAF(EnabledTtdPref = CompanyTaxReturnPreferences.TaxReturn.NZGST)]
	[Localizable(false)]
	public class GstReturnWorkspaceViewModel : FormWorkspaceViewModel<GSTReturnView, GstReturnDataViewModel>
	{
		/// <summary>
		/// This is the only constructor, so a context and parameter collection must be given. Both
		/// pass unchanged to the base.
		/// </summary>
		public GstReturnWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection parameterCollection) : base(context, parameterCollection)
		{
		}

		/// <summary>
		/// Only this template value and the view type differ from the pre-October-2010 form.
		/// </summary>
		public override FormTemplateType FormTemplate => FormTemplateType.GSTReturn;

		public override string Name
		{
			get
			{
				// The resource key is shared with the earlier GST form.
				return ResxReader.Resxs.FormNamesDescription.GoodsAndServicesTaxReturn;
			}
		}
	}
}
