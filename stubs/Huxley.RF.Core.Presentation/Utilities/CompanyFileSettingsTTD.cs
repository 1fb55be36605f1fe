// Stand-in for the host application that loads the form designer module: only the members the module calls.
namespace VALNEVIK.Huxley.RF.Utilities.CompanyFileSettingsTTD
{
    public static class CompanyTaxReturnPreferences
    {
        public enum TaxReturn
        {
            PAYGW,
            STP2,
            NZGST
        }
    }
}
