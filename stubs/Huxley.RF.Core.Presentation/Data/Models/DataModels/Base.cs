// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;

namespace VALNEVIK.Huxley.RF.Data.Models.DataModels.Base
{
    /// <summary>
    /// A host data model: a form's record, or a part of one such as a line or an address.
    /// </summary>
    public abstract class RFDataModel : IRFDataModel
    {
    }

    /// <summary>
    /// Hides a data-model property in one product, in one region, or in a company that does not
    /// use multiple currencies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class ProductRestrictionsAttribute : Attribute
    {
        /// <summary>
        /// The product code (as its number) the property is hidden in; -1 for none.
        /// </summary>
        public int Product { get; set; } = -1;

        public ComplianceRegion Region { get; set; }

        public bool IsMultiCurrencyDependent { get; set; }
    }

}
