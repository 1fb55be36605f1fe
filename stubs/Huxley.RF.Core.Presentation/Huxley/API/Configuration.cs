// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The product the host runs as: which edition, in which tax region.
    /// </summary>
    public interface IProductProfile
    {
        ProductCode ProductCode { get; }

        ComplianceRegion ComplianceRegion { get; }
    }

    public enum ComplianceRegion
    {
        Unspecified = 0,
        Australia,
        NewZealand
    }

}
