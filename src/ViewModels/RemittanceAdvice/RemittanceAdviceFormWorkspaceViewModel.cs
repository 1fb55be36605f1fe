/*
 * Defines the spend-money remittance advice workspace and a helper that hides currency-only table
 * columns when a remittance advice is not in a foreign currency. Before the base builds the print
 * document, the workspace checks that its view and data view model have the expected concrete
 * types. If so, it runs the helper on them, so the printed copy is built after the columns are
 * hidden. The helper finds which line properties carry ForeignCurrencyOnlyColumnAttribute and
 * collapses the matching columns of the first FormTable.
 */
using System.Linq;
using System.Reflection;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.RemittanceAdvice;
using VALNEVIK.Huxley.RF.Forms.ViewModels.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.Views.RemittanceAdvice;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.RemittanceAdvice
{
    public class RemittanceAdviceSpendMoneyWorkspaceViewModel : FormWorkspaceViewModel<RemittanceAdviceSpendMoneyFormView, RemittanceAdviceSpendMoneyDataViewModel>
    {
        public RemittanceAdviceSpendMoneyWorkspaceViewModel()
            : this(null, null)
        {
        }

        public RemittanceAdviceSpendMoneyWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        public override string Name => "Remittance Advice Spend Money";

        public override string Description => "Remittance Advice Spend Money Description";

        public override FormTemplateType FormTemplate => FormTemplateType.RemittanceAdviceSpendMoney;

        public override System.Windows.Documents.FixedDocument GetPrintViewDocument(int numOfCopies, System.Guid? companyFileId = null)
        {
            // Both type checks must pass, otherwise filtering is skipped. Filtering runs before
            // the base call so the columns are already collapsed when the document is built.
            if (this.View is RemittanceAdviceSpendMoneyFormView view && view.DataViewModel is RemittanceAdviceSpendMoneyDataViewModel viewModel)
                view.FilterCurrencyCodeColumn(viewModel);

            return base.GetPrintViewDocument(numOfCopies, companyFileId);
        }
    }

    public static class RemittanceAdviceWorkspaceExtension
    {
        public static void FilterCurrencyCodeColumn(this FormView view, FormDataViewModel<FormRemittanceAdviceDataModel> model)
        {
            // Foreign-currency documents keep every column, and this method never sets a collapsed
            // column back to visible.
            if (model.DataModel.IsForeignCurrency)
                return;

            // Attributes are read from the runtime type of the first line only; with no lines or a
            // null first line the result is null and nothing is hidden.
            var propertyInfos = model.DataModel.remittanceAdviceLine.FirstOrDefault()?.GetType()?.GetProperties();
            if (propertyInfos == null)
                return;

            var fxOnlyPropNames = propertyInfos.Where(x => x.CustomAttributes.Any(a => a.AttributeType == typeof(ForeignCurrencyOnlyColumnAttribute))).Select(x => x.Name);
            // Take(1) limits this to the first FormTable in BodyItems. Example: if only
            // CurrencyCode is marked, a column whose Binding Path is "CurrencyCode" collapses.
            // Columns bound to "Amount" or to "Line.CurrencyCode" stay visible, since the path
            // must equal the property name exactly. ToList gathers the matches before any
            // visibility changes.
            var columns = view.BodyItems.OfType<FormTable>().Take(1).SelectMany(t => t.Columns).Where(x => x is FormTableColumn a && a.Binding is System.Windows.Data.Binding b && fxOnlyPropNames.Contains(b.Path.Path)).ToList();

            foreach (var item in columns)
                item.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
