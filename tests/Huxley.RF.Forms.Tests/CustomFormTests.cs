/*
 * Checks how custom form layouts saved through FormDataModelRepository are listed, matched to a
 * template definition and opened as a workspace. xUnit makes a new instance of the class for each
 * test, so the constructor empties the repository's static store before every test. The
 * "repository" collection keeps these tests from running in parallel with other classes in that
 * collection that share the store. Each test saves layouts through Save and then asks
 * FormTemplateHelper or FormWorkspaceHelper what they find.
 */
using System.IO;
using System.Linq;
using System.Text;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Forms.Forms;
using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    [Collection("repository")]
    public class CustomFormTests
    {
        private readonly HostContext _context = new HostContext();

        public CustomFormTests()
        {
            FormDataModelRepository.ClearStore();
        }

        /// <summary>
        /// Stores a layout as a custom form under a name, wrapping the bytes in a stream and
        /// passing the template type as its number.
        /// </summary>
        private void Save(string name, string description, FormTemplateType type, byte[] layout)
        {
            new FormDataModelRepository(_context).SaveCustomForm(name, description, (int)type, new MemoryStream(layout));
        }

        [Fact]
        public void FindsAListedCustomFormWithItsStoredLayout()
        {
            var layout = Encoding.UTF8.GetBytes("<Form />");
            Save("Shop invoice", "Counter sales", FormTemplateType.VALNEVIKInvoiceItemPlainPaper, layout);
            // Same name, other template type and layout. Single below throws unless the Sales
            // listing holds exactly one custom definition, so this test expects the match to
            // depend on the type as well as the name.
            Save("Shop invoice", "Hours", FormTemplateType.VALNEVIKInvoiceTimeBillingPlainPaper, new byte[] { 1 });
            var definition = new FormTemplateHelper(_context)
                .GetFormTemplateDefinitions(FormCategories.Sales, FormSubCategories.Sales)
                .Single(d => !d.IsBaseTemplate);

            var form = FormWorkspaceHelper.GetCustomForm(_context, definition);

            Assert.Equal("Counter sales", form.Description);
            Assert.Equal(layout, form.FormData);
        }

        [Fact]
        public void AStandardTemplateHasNoCustomFormEvenWhenOneSharesItsName()
        {
            var definition = new FormTemplateDefinition(FormTemplateType.VALNEVIKInvoiceItemPlainPaper);
            // Saves a custom form under the standard template's own name and type, to show that
            // the name alone does not make a definition custom.
            Save(definition.FormTemplateName, null, definition.TemplateType, new byte[] { 1 });

            Assert.Null(FormWorkspaceHelper.GetCustomForm(_context, definition));
        }

        [Fact]
        public void OpensNothingForACustomFormWhoseLayoutNamesNoWorkspace()
        {
            Save("Shop invoice", null, FormTemplateType.VALNEVIKInvoiceItemPlainPaper, Encoding.UTF8.GetBytes("<Form />"));
            var definition = new FormTemplateDefinition(FormTemplateType.VALNEVIKInvoiceItemPlainPaper, "Shop invoice", null);
            var form = FormWorkspaceHelper.GetCustomForm(_context, definition);

            // The layout is a bare Form element. The test expects no workspace view model for it,
            // with no owner window and no parameters given.
            Assert.Null(FormWorkspaceHelper.GetFormWorkspaceViewModel(definition, null, null, form, _context));
        }
    }
}
