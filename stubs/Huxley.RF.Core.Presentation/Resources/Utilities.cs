// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Reflection;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.RF.Resources.Languages;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.RF.Resources.Utilities
{
    /// <summary>
    /// The edition and region of the running product; the host sets Current when it starts.
    /// </summary>
    public class RFResourcesProductInfo
    {
        public static RFResourcesProductInfo Current { get; set; } = new RFResourcesProductInfo();

        public ProductCode ProductCode { get; set; } = ProductCode.TimeBilling;

        public ComplianceRegion ComplianceRegion { get; set; } = ComplianceRegion.Australia;
    }

    public static class RFLocalisationUtil
    {
        /// <summary>
        /// The host's string named by the key, or null when it has none.
        /// </summary>
        public static string GetRFLocalisedText(string resourceKey)
        {
            var property = typeof(RFStrings).GetProperty(resourceKey, BindingFlags.Public | BindingFlags.Static);
            return property?.GetValue(null) as string;
        }
    }
}
