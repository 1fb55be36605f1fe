// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Windows;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll
{
    /// <summary>
    /// The pay slip of one employee pay; its Id is the employee pay's.
    /// </summary>
    public class FormPaySlipSummaryDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Company Name", FieldGroupName = "Company", Bold = true)]
        public string CompanyName { get; set; }

        [FormField(DisplayName = "Company ABN", FieldGroupName = "Company")]
        public string CompanyABN { get; set; }

        [FormField(DisplayName = "Employee Name", FieldGroupName = "Employee")]
        public string EmployeeName { get; set; }

        [FormField(DisplayName = "Employee Address", FieldGroupName = "Employee", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string EmployeeAddress { get; set; }

        /// <summary>
        /// The award classification; the pay slip hides it when empty.
        /// </summary>
        [FormField(DisplayName = "Classification", FieldGroupName = "Employee")]
        public string ClassificationType { get; set; }

        /// <summary>
        /// The pay slip hides the annual salary of full-time employees and of directors.
        /// </summary>
        [FormField(DisplayName = "Annual Salary", FieldGroupName = "Employee", BindingStringFormat = "{0:C}")]
        public decimal AnnualSalary { get; set; }

        [FormField(DisplayName = "Hourly Rate", FieldGroupName = "Employee", BindingStringFormat = "{0:C}")]
        public decimal HourlyRate { get; set; }

        public StpEmploymentBasis StpEmploymentBasis { get; set; }

        public EmploymentStatus EmploymentStatus { get; set; }

        [FormField(DisplayName = "Pay Period Start", FieldGroupName = "Pay", BindingStringFormat = "{0:d}")]
        public DateTime PayPeriodStart { get; set; }

        [FormField(DisplayName = "Pay Period End", FieldGroupName = "Pay", BindingStringFormat = "{0:d}")]
        public DateTime PayPeriodEnd { get; set; }

        [FormField(DisplayName = "Payment Date", FieldGroupName = "Pay", BindingStringFormat = "{0:d}")]
        public DateTime PaymentDate { get; set; }

        [FormField(DisplayName = "Gross Pay", FieldGroupName = "Pay", BindingStringFormat = "{0:C}")]
        public decimal GrossPay { get; set; }

        [FormField(DisplayName = "Tax", FieldGroupName = "Pay", BindingStringFormat = "{0:C}")]
        public decimal Tax { get; set; }

        [FormField(DisplayName = "Net Pay", FieldGroupName = "Pay", BindingStringFormat = "{0:C}", Bold = true)]
        public decimal NetPay { get; set; }

        [FormTable(DisplayName = "Pay Items")]
        public List<FormPaySlipLine> Lines { get; set; } = new List<FormPaySlipLine>();
    }

    /// <summary>
    /// The pay slip of the business edition: the same data as the standard one.
    /// </summary>
    public class FormPaySlipSummaryMYOBBDataModel : FormPaySlipSummaryDataModel
    {
    }

    public class FormPaySlipLine : RFDataModel
    {
        [FormTableColumn(DisplayName = "Description", Width = 180)]
        public string Description { get; set; }

        [FormTableColumn(DisplayName = "Hours", Width = 50, ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Hours { get; set; }

        [FormTableColumn(DisplayName = "Rate", Width = 70, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Rate { get; set; }

        [FormTableColumn(DisplayName = "Amount", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [FormTableColumn(DisplayName = "YTD", Width = 90, BindingStringFormat = "{0:C}", ContentAlignment = System.Windows.HorizontalAlignment.Right)]
        public decimal YearToDate { get; set; }
    }

    /// <summary>
    /// What a payment summary says of the payer and the payee; its Id is the employee's.
    /// </summary>
    public abstract class FormPaymentSummaryBaseDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Payer Name", FieldGroupName = "Payer")]
        public string PayerName { get; set; }

        [FormField(DisplayName = "Payer ABN", FieldGroupName = "Payer")]
        public string PayerABN { get; set; }

        [FormField(DisplayName = "Signatory", FieldGroupName = "Payer")]
        public string SignatoryName { get; set; }

        [FormField(DisplayName = "Payee Name", FieldGroupName = "Payee")]
        public string PayeeName { get; set; }

        [FormField(DisplayName = "Payee Address", FieldGroupName = "Payee", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string PayeeAddress { get; set; }

        [FormField(DisplayName = "Tax File No.", FieldGroupName = "Payee")]
        public string TaxFileNumber { get; set; }

        [FormField(DisplayName = "Date of Birth", FieldGroupName = "Payee", BindingStringFormat = "{0:d}")]
        public DateTime? DateOfBirth { get; set; }

        [FormField(DisplayName = "Tax Withheld", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal TaxWithheld { get; set; }
    }

    /// <summary>
    /// An individual, fringe-benefit or lump-sum payment summary for a financial year.
    /// </summary>
    public class FormPaymentSummaryDataModel : FormPaymentSummaryBaseDataModel
    {
        [FormField(DisplayName = "Period Start", FieldGroupName = "Period", BindingStringFormat = "{0:d}")]
        public DateTime PeriodStart { get; set; }

        [FormField(DisplayName = "Period End", FieldGroupName = "Period", BindingStringFormat = "{0:d}")]
        public DateTime PeriodEnd { get; set; }

        [FormField(DisplayName = "Gross Payments", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal GrossPayments { get; set; }

        [FormField(DisplayName = "Allowances", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal Allowances { get; set; }

        [FormField(DisplayName = "Reportable Fringe Benefits", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal ReportableFringeBenefits { get; set; }

        [FormField(DisplayName = "Lump Sum", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal LumpSum { get; set; }
    }

    /// <summary>
    /// An employment termination payment summary.
    /// </summary>
    public class FormPaymentSummaryEtpDataModel : FormPaymentSummaryBaseDataModel
    {
        [FormField(DisplayName = "Date of Payment", FieldGroupName = "Payment", BindingStringFormat = "{0:d}")]
        public DateTime DateOfPayment { get; set; }

        [FormField(DisplayName = "ETP Code", FieldGroupName = "Payment")]
        public string EtpCode { get; set; }

        [FormField(DisplayName = "Taxable Component", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal TaxableComponent { get; set; }

        [FormField(DisplayName = "Tax-free Component", FieldGroupName = "Amounts", BindingStringFormat = "{0:N2}")]
        public decimal TaxFreeComponent { get; set; }

        [FormField(DisplayName = "Transitional Termination Payment", FieldGroupName = "Payment")]
        public bool IsTransitional { get; set; }

        [FormField(DisplayName = "Part Payment", FieldGroupName = "Payment")]
        public bool IsPartPayment { get; set; }

        [FormField(DisplayName = "Death Benefit", FieldGroupName = "Payment")]
        public bool IsDeathBenefit { get; set; }

        [FormField(DisplayName = "Type of Death Benefit", FieldGroupName = "Payment")]
        public string DeathBenefitType { get; set; }

        /// <summary>
        /// True for a payment made before ETP codes were introduced; such a summary prints the
        /// transitional, part-payment and death-benefit boxes instead of the ETP code.
        /// </summary>
        public bool IsBeforeEtpCodeIntroduction { get; set; }

        public Visibility PreEtpCodeIntroductionVisibility
        {
            get { return IsBeforeEtpCodeIntroduction ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility PostEtpCodeIntroductionVisibility
        {
            get { return IsBeforeEtpCodeIntroduction ? Visibility.Collapsed : Visibility.Visible; }
        }
    }

}
