using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.RF.Forms.Tests
{
    /// <summary>
    /// The context the host hands the module: the product it runs as, in which region, and the
    /// services it offers.
    /// </summary>
    internal sealed class HostContext : IRFCompanyDataContext, IProductProfile
    {
        private readonly object[] _services;

        public HostContext(ProductCode productCode = ProductCode.TimeBilling,
            ComplianceRegion region = ComplianceRegion.Australia, params object[] services)
        {
            ProductCode = productCode;
            ComplianceRegion = region;
            _services = services;
        }

        public IProductProfile ProductProfile => this;

        public ProductCode ProductCode { get; }

        public ComplianceRegion ComplianceRegion { get; }

        public T CreateService<T>() where T : class => _services.OfType<T>().FirstOrDefault();
    }
}
