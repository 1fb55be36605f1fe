/*
 * Adjusts the payment-options form each time its data context changes. It looks up the workspace's
 * data view model and acts only when the form model is an item invoice with a blank online-invoice
 * URL. In that case it hides the URL label, its rectangle and the URL field, then moves Lower1 to
 * Lower15 and the QR code label up to close the gap. It also chooses the QR label's text and width
 * by whether the invoice has an online-invoice QR code. In every other case the layout from markup
 * is left as it is.
 */
namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    using System;
    using System.Windows;

    using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
    using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
    using VALNEVIK.Huxley.RF.Forms.Views.Base;

    //----------------------------------------------------------------
    public partial class PaymentOptionsFormView : FormView
    {
        //----------------------------------------------------------------
        public PaymentOptionsFormView()
        {
            // Builds the controls named in the form's markup, including the Lower elements and
            // QRCodeLabel that the handler below moves and edits.
            this.InitializeComponent();
        }

        //----------------------------------------------------------------
        protected override void OnViewDataContextChanged(
            DependencyPropertyChangedEventArgs e)
        {
            // The base handler runs first, so its work on the new context is finished before this
            // layout is changed.
            base.OnViewDataContextChanged(e);

            // Without a workspace or a data view model there is no invoice to inspect, so the
            // layout stays unchanged.
            if (
                this.WorkspaceViewModel == null ||
                this.WorkspaceViewModel.DataViewModel == null)
            {
                return;
            }

            // A data view model that is not an IFormDataViewModel offers no Model to read, and it
            // also leaves the layout alone.
            var dataContext =
                this.WorkspaceViewModel.DataViewModel
                as IFormDataViewModel;

            if (dataContext == null)
            {
                return;
            }

            // Models of any other type yield null here and skip the block below.
            var itemInvoice =
                dataContext.Model
                as FormItemInvoiceDataModel;

            // Whitespace-only URLs count as blank, so a URL of " " also collapses the URL section.
            if (
                itemInvoice != null &&
                string.IsNullOrWhiteSpace(
                itemInvoice.OnlineInvoiceUrl))
            {
                // Collapsed rather than Hidden, so these three elements no longer take up layout
                // space.
                this.ViewUrlLabel.Visibility =
                    Visibility.Collapsed;
                this.ViewUrlRect.Visibility =
                    Visibility.Collapsed;
                this.OnlineUrl.Visibility =
                    Visibility.Collapsed;

                //shift everything up 74
                int shiftUp = 74;

                // Each element keeps its left, right and bottom margins and loses shiftUp from its
                // top; a top margin of 300 becomes 226.
                this.Lower1.Margin = new Thickness(Lower1.Margin.Left, Lower1.Margin.Top - shiftUp, Lower1.Margin.Right, Lower1.Margin.Bottom);
                this.Lower2.Margin = new Thickness(Lower2.Margin.Left, Lower2.Margin.Top - shiftUp, Lower2.Margin.Right, Lower2.Margin.Bottom);
                this.Lower3.Margin = new Thickness(Lower3.Margin.Left, Lower3.Margin.Top - shiftUp, Lower3.Margin.Right, Lower3.Margin.Bottom);
                this.Lower4.Margin = new Thickness(Lower4.Margin.Left, Lower4.Margin.Top - shiftUp, Lower4.Margin.Right, Lower4.Margin.Bottom);
                this.Lower5.Margin = new Thickness(Lower5.Margin.Left, Lower5.Margin.Top - shiftUp, Lower5.Margin.Right, Lower5.Margin.Bottom);
                this.Lower6.Margin = new Thickness(Lower6.Margin.Left, Lower6.Margin.Top - shiftUp, Lower6.Margin.Right, Lower6.Margin.Bottom);
                this.Lower7.Margin = new Thickness(Lower7.Margin.Left, Lower7.Margin.Top - shiftUp, Lower7.Margin.Right, Lower7.Margin.Bottom);
                this.Lower8.Margin = new Thickness(Lower8.Margin.Left, Lower8.Margin.Top - shiftUp, Lower8.Margin.Right, Lower8.Margin.Bottom);
                this.Lower9.Margin = new Thickness(Lower9.Margin.Left, Lower9.Margin.Top - shiftUp, Lower9.Margin.Right, Lower9.Margin.Bottom);
                this.Lower10.Margin = new Thickness(Lower10.Margin.Left, Lower10.Margin.Top - shiftUp, Lower10.Margin.Right, Lower10.Margin.Bottom);
                this.Lower11.Margin = new Thickness(Lower11.Margin.Left, Lower11.Margin.Top - shiftUp, Lower11.Margin.Right, Lower11.Margin.Bottom);
                this.Lower12.Margin = new Thickness(Lower12.Margin.Left, Lower12.Margin.Top - shiftUp, Lower12.Margin.Right, Lower12.Margin.Bottom);
                this.Lower13.Margin = new Thickness(Lower13.Margin.Left, Lower13.Margin.Top - shiftUp, Lower13.Margin.Right, Lower13.Margin.Bottom);
                this.Lower14.Margin = new Thickness(Lower14.Margin.Left, Lower14.Margin.Top - shiftUp, Lower14.Margin.Right, Lower14.Margin.Bottom);
                this.Lower15.Margin = new Thickness(Lower15.Margin.Left, Lower15.Margin.Top - shiftUp, Lower15.Margin.Right, Lower15.Margin.Bottom);
                this.QRCodeLabel.Margin = new Thickness(QRCodeLabel.Margin.Left, QRCodeLabel.Margin.Top - shiftUp, QRCodeLabel.Margin.Right, QRCodeLabel.Margin.Bottom);

                string qrLabelText;

                // With a QR code, the label tells the reader to scan it; without one, it points to
                // the 'Pay now' link in the invoice email.
                if (itemInvoice.HasOnlineInvoiceQRCode)
                {
                    qrLabelText =
                        "Pay via credit card by scanning the QR code.";
                }
                else
                {
                    qrLabelText =
                        "Pay with your credit card by clicking 'Pay now' in your invoice email.";
                }

                // The two line breaks leave a blank line between the payment instruction and the
                // sentence on accepted cards.
                qrLabelText =
                    qrLabelText +
                    System.Environment.NewLine +
                    System.Environment.NewLine +
                    "We accept American Express, Visa and Mastercard.";

                this.QRCodeLabel.Text =
                    qrLabelText;

                // The label is 125 wide when a QR code is present and 260 without one, giving the
                // longer email instruction more room per line.
                int qrLabelWidth =
                    itemInvoice.HasOnlineInvoiceQRCode
                    ? 125
                    : 260;

                this.QRCodeLabel.Width =
                    qrLabelWidth;
            }
        }
    }
}
