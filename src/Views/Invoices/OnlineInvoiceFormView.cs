/*
 * Adjusts the online invoice form's layout from the invoice item model once the data context
 * arrives. With no online invoice URL, the URL elements are hidden and the five QR code elements
 * move up with a shorter label text. With no QR code, those QR elements are hidden. The two checks
 * are independent, and hidden elements still reserve their layout space.
 */
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Invoices.Item;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.Invoices
{
    public partial class OnlineInvoiceFormView : FormView
    {
        public OnlineInvoiceFormView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after the base handler and makes no changes unless a workspace, a data view model
        /// of IFormDataViewModel type and an invoice item model are all present; any other model
        /// type leaves the default layout untouched.
        /// </summary>
        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);
            if (WorkspaceViewModel == null || this.WorkspaceViewModel.DataViewModel == null)
                return;

            var formViewModel = this.WorkspaceViewModel.DataViewModel as IFormDataViewModel;
            if (formViewModel == null)
                return;

            if (formViewModel.Model is FormItemInvoiceDataModel model)
            {
                // suppress the top url which is replaced by longer text in the "How to view the invoice online" section below
                if (string.IsNullOrWhiteSpace(model.OnlineInvoiceUrl))
                {
                    ViewUrlLabel.Visibility = Visibility.Hidden;
                    ViewUrlRect.Visibility = Visibility.Hidden;
                    OnlineUrl.Visibility = Visibility.Hidden;
                    // Every QR element's top margin drops by the same 74, so they keep their
                    // positions relative to each other; a top of 300 becomes 226.
                    double topMarginMoveBy = 74;
                    QRCodeHowToView.Margin = new Thickness(QRCodeHowToView.Margin.Left, QRCodeHowToView.Margin.Top - topMarginMoveBy, QRCodeHowToView.Margin.Right, QRCodeHowToView.Margin.Bottom);
                    QRCodeRectangle1.Margin = new Thickness(QRCodeRectangle1.Margin.Left, QRCodeRectangle1.Margin.Top - topMarginMoveBy, QRCodeRectangle1.Margin.Right, QRCodeRectangle1.Margin.Bottom);
                    QRCodeRectangle2.Margin = new Thickness(QRCodeRectangle2.Margin.Left, QRCodeRectangle2.Margin.Top - topMarginMoveBy, QRCodeRectangle2.Margin.Right, QRCodeRectangle2.Margin.Bottom);
                    QRCodeLabel.Margin = new Thickness(QRCodeLabel.Margin.Left, QRCodeLabel.Margin.Top - topMarginMoveBy, QRCodeLabel.Margin.Right, QRCodeLabel.Margin.Bottom);
                    QRCodeImage.Margin = new Thickness(QRCodeImage.Margin.Left, QRCodeImage.Margin.Top - topMarginMoveBy, QRCodeImage.Margin.Right, QRCodeImage.Margin.Bottom);
                    QRCodeLabel.Text = "Scan the QR code to view this invoice online.";
                }

                // This is checked separately from the URL, so with neither a URL nor a QR code
                // every URL and QR element ends up hidden, including the label whose text was just
                // replaced.
                if (!model.HasOnlineInvoiceQRCode)
                {
                    QRCodeImage.Visibility = Visibility.Hidden;
                    QRCodeHowToView.Visibility = Visibility.Hidden;
                    QRCodeRectangle1.Visibility = Visibility.Hidden;
                    QRCodeRectangle2.Visibility = Visibility.Hidden;
                    QRCodeLabel.Visibility = Visibility.Hidden;
                }
            }
        }
    }
}
