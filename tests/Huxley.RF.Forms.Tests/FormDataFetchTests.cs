/*
 * Tests FormWorkspaceHelper.GetDataModelByBatches and the SplitInto extension against the static
 * FormDataModelRepository store. Each fetch test seeds the store with models by record id, then
 * runs the batched fetch through a view model. It then checks which parameter keys end up in the
 * result dictionary. The constructor clears the store first, so no test sees models left by
 * another.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Invoices;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Statements;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Statements;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Statements;
using VALNEVIK.Huxley.RF.Forms.Forms;
using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so another class using the same static
    /// repository store cannot change it mid-test.
    /// </summary>
    [Collection("repository")]
    public class FormDataFetchTests
    {
        private readonly HostContext _context = new HostContext();

        public FormDataFetchTests()
        {
            FormDataModelRepository.ClearStore();
        }

        [Fact]
        public void BatchesKeyEachFetchedModelByACopyOfItsParameters()
        {
            var parameters = Enumerable.Range(1, 25)
                .Select(id => (FormDataParams)new FormInvoiceParams { RecordId = id, InvoiceStatus = InvoiceStatus.Closed })
                .ToList();
            // Record 13 gets no stored model, so one of the 25 parameters has nothing to fetch and
            // must be left out, giving 24 entries.
            foreach (var id in Enumerable.Range(1, 25).Where(id => id != 13))
            {
                FormDataModelRepository.StoreDataModel(id, new FormItemInvoiceDataModel());
            }
            var models = new Dictionary<FormDataParams, object>();

            FormWorkspaceHelper.GetDataModelByBatches(models, parameters,
                new FormItemInvoiceDataViewModel(_context, null), FormWorkspaceHelper.numOfFormsPerBatch);

            Assert.Equal(24, models.Count);
            Assert.All(models, pair =>
            {
                var key = Assert.IsType<FormInvoiceParams>(pair.Key);
                // No key may equal a passed parameter object, so each result is keyed by a
                // separate object that still carries the same status and record id.
                Assert.DoesNotContain(key, parameters);
                Assert.Equal(InvoiceStatus.Closed, key.InvoiceStatus);
                Assert.Equal(key.RecordId, ((FormBaseModel)pair.Value).Id);
            });
        }

        [Fact]
        public void BatchesGoOnPastABatchTheProviderHasNoModelsFor()
        {
            // With a batch size of 2, the first batch holds the two invoice parameters and the
            // second holds only the statement one. The statement view model finds nothing for the
            // first batch, and the fetch must still go on to the second.
            var parameters = new List<FormDataParams>
            {
                new FormInvoiceParams { RecordId = 1 },
                new FormInvoiceParams { RecordId = 2 },
                new FormStatementParams { RecordId = 3 }
            };
            foreach (var id in new[] { 1, 2, 3 })
            {
                FormDataModelRepository.StoreDataModel(id, new FormStatementActivityDataModel());
            }
            var models = new Dictionary<FormDataParams, object>();

            FormWorkspaceHelper.GetDataModelByBatches(models, parameters,
                new FormStatementActivityDataViewModel(_context, null), 2);

            Assert.Equal(3, Assert.Single(models).Key.RecordId);
        }

        [Theory]
        [InlineData(25, 10, "10,10,5")]
        public void SplitIntoKeepsTheOrderInBatchesOfAtMostTheSize(int count, int size, string batchSizes)
        {
            var items = Enumerable.Range(0, count).ToList();

            var batches = items.SplitInto(size);

            // For example, 25 items in batches of 10 give two full batches and a last one of 5,
            // and flattening them back must give the items in their first order.
            Assert.Equal(batchSizes, string.Join(",", batches.Select(b => b.Count)));
            Assert.Equal(items, batches.SelectMany(b => b));
        }
    }
}
