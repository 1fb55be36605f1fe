// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.NZ_GST
{
    /// <summary>
    /// A New Zealand GST return for one period.
    /// </summary>
    public class FormNZ_GstDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "GST No.", FieldGroupName = "Company")]
        public string GstNumber { get; set; }

        [FormField(DisplayName = "Period From", FieldGroupName = "Period", BindingStringFormat = "{0:d}")]
        public DateTime PeriodFrom { get; set; }

        [FormField(DisplayName = "Period To", FieldGroupName = "Period", BindingStringFormat = "{0:d}")]
        public DateTime PeriodTo { get; set; }

        [FormField(DisplayName = "Total Sales", FieldGroupName = "Return", BindingStringFormat = "{0:N2}")]
        public decimal TotalSales { get; set; }

        [FormField(DisplayName = "Zero-rated Supplies", FieldGroupName = "Return", BindingStringFormat = "{0:N2}")]
        public decimal ZeroRatedSupplies { get; set; }

        [FormField(DisplayName = "GST Collected", FieldGroupName = "Return", BindingStringFormat = "{0:N2}")]
        public decimal GstCollected { get; set; }

        [FormField(DisplayName = "Total Purchases", FieldGroupName = "Return", BindingStringFormat = "{0:N2}")]
        public decimal TotalPurchases { get; set; }

        [FormField(DisplayName = "GST Credit", FieldGroupName = "Return", BindingStringFormat = "{0:N2}")]
        public decimal GstCredit { get; set; }

        [FormField(DisplayName = "GST To Pay", FieldGroupName = "Return", BindingStringFormat = "{0:N2}", Bold = true)]
        public decimal GstToPay
        {
            get { return GstCollected - GstCredit; }
        }
    }

}
