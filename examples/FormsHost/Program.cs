using System;
using System.IO;
using System.Linq;
using System.Windows;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.Forms.Forms;
using VALNEVIK.Huxley.RF.Resources.Utilities;
using VALNEVIK.Huxley.Utilities;

namespace FormsHost
{
    /// <summary>
    /// The host's part: with no argument it prints the form templates; with a template name it
    /// opens that form in the designer, or with --xps FILE after the name saves it as XPS.
    /// </summary>
    public static class Program
    {
        private static readonly HostContext Context = new HostContext();

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                PrintTemplates();
                return 0;
            }

            var xps = args.Length == 3 && args[1] == "--xps";
            if (!Enum.TryParse(args[0], out FormTemplateType templateType) || (args.Length != 1 && !xps))
            {
                Console.Error.WriteLine("usage: FormsHost [TEMPLATE] [--xps FILE]");
                return 1;
            }

            // Kept apart from Main so that listing the templates loads no WPF type.
            return OpenForm(templateType, xps ? Path.GetFullPath(args[2]) : null);
        }

        private static void PrintTemplates()
        {
            var helper = new FormTemplateHelper(Context);
            var subCategories = Enum.GetValues(typeof(FormSubCategories)).Cast<FormSubCategories>().Distinct().ToList();
            foreach (FormCategories category in Enum.GetValues(typeof(FormCategories)))
            {
                foreach (var subCategory in subCategories)
                {
                    foreach (var definition in helper.GetFormTemplateDefinitions(category, subCategory))
                    {
                        Console.WriteLine(FormTypesUtil.GetStandardName(definition.TemplateType));
                    }
                }
            }
        }

        private static int OpenForm(FormTemplateType templateType, string xpsFile)
        {
            // The field list and tables read the product from here, as the host sets it at start.
            RFResourcesProductInfo.Current = new RFResourcesProductInfo { ProductCode = Context.ProductCode, ComplianceRegion = Context.ComplianceRegion };
            // A cheque is opened on one of its layouts, here the regular one.
            var cheques = new[] { FormTemplateType.LaserCheque_2004, FormTemplateType.LaserCheque_2009, FormTemplateType.LaserPayCheque, FormTemplateType.ContinuousFeedCheque };
            var parameters = cheques.Contains(templateType)
                ? new FormChequeParams { RecordId = 1, Layout = ChequeLayout.Regular }
                : new RFDataParameterCollection { RecordId = 1 };
            var workspace = FormWorkspaceHelper.GetFormWorkspaceViewModel(new FormTemplateDefinition(templateType),
                parameters, null, null, Context);
            if (workspace == null)
            {
                Console.Error.WriteLine("No form for " + templateType);
                return 1;
            }

            // The view opens in Design mode, where the data view model gives its family's sample;
            // the host has no records, so it hands that sample over as the record the run modes show.
            var dataViewModel = workspace.DataViewModel;
            dataViewModel.SetDataModel(dataViewModel.CurrentDataModel);

            if (xpsFile == null)
            {
                new Application().Run(new FormWindow(workspace));
                return 0;
            }

            // Shown in no window, the view is laid out at its page size before it is printed.
            var view = (FrameworkElement)workspace.View;
            view.Measure(new Size(view.Width, view.Height));
            view.Arrange(new Rect(0, 0, view.Width, view.Height));
            view.UpdateLayout();
            return workspace.SaveAsXps(xpsFile) ? 0 : 1;
        }
    }

    /// <summary>
    /// The running context the host gives the module: the time-billing edition in Australia,
    /// which sees every template, with no services.
    /// </summary>
    public sealed class HostContext : IRFServiceContext, IProductProfile
    {
        public IProductProfile ProductProfile => this;

        public ProductCode ProductCode => ProductCode.TimeBilling;

        public ComplianceRegion ComplianceRegion => ComplianceRegion.Australia;

        public T CreateService<T>() where T : class => null;
    }
}
