using System;
using VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD;

namespace VALNEVIK.Huxley.RF.Forms.MAF
{
    /// <summary>
    /// Marks a tax form's workspace view model with the company tax-return preference that
    /// enables it, e.g. PAYGW for payment summaries and NZGST for GST returns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class MAFAttribute : Attribute
    {
        /// <summary>
        /// The tax-return preference that must be on in the company file for the form to be used.
        /// </summary>
        public CompanyTaxReturnPreferences.TaxReturn EnabledTtdPref { get; set; }
    }
}
