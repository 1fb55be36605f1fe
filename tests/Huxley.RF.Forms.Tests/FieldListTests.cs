/*
 * Checks that DataModelsUtil.GetElementType maps arrays, generic lists and string to their element
 * type. It returns null for a dictionary, a plain value type, object and a null argument.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Windows.Components;
using Xunit;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    public class FieldListTests
    {
        /// <summary>
        /// A table's columns are read from the element type of its collection property.
        /// </summary>
        [Theory]
        [InlineData(typeof(FormItemInvoiceLine[]), typeof(FormItemInvoiceLine))]
        [InlineData(typeof(List<FormItemInvoiceLine>), typeof(FormItemInvoiceLine))]
        [InlineData(typeof(string), typeof(char))]
        [InlineData(typeof(Dictionary<int, FormItemInvoiceLine>), null)]
        [InlineData(typeof(int), null)]
        [InlineData(typeof(object), null)]
        [InlineData(null, null)]
        public void TableRowsAreTheElementTypeOfTheCollection(Type collectionType, Type elementType)
        {
            // The null row passes a null type straight in, so GetElementType must return null for
            // it rather than throw.
            Assert.Equal(elementType, DataModelsUtil.GetElementType(collectionType));
        }
    }
}
