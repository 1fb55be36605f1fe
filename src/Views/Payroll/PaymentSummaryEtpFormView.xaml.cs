/*
 * Lays out the ETP payment summary form. The constructor applies the Normal page margin preset.
 * Each data context change re-runs a layout step that reads the bound
 * FormPaymentSummaryEtpDataModel. For a record after the ETP code introduction, that step moves
 * the taxable and tax-free fields the first time such a record appears in this view. On every run
 * it then sets which pre-introduction and post-introduction controls are visible from the model.
 * An instance flag records the move, so moved margins stay in place for the life of the view.
 */
using System.Linq;
using System.Windows;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    /// <summary>
    /// Interaction logic for PaymentSummaryEtpFormView.xaml
    /// </summary>
    public partial class PaymentSummaryEtpFormView : FormView
    {
        public PaymentSummaryEtpFormView()
        {
            // InitializeComponent comes first because it creates the named XAML elements that the
            // rest of this class uses.
            InitializeComponent();

            // Takes the first margin preset named Normal. If none has that name, FirstOrDefault
            // yields the default value, and SetPageMargin receives that.
            var pageMarginNewValue = RFPageInfoFactory.GetPageMargins().FirstOrDefault(m => m.Name == PageMarginName.Normal);
            this.SetPageMargin(pageMarginNewValue);
        }

        /// <summary>
        /// Set once the taxable and tax-free fields have been moved and never cleared here. A view
        /// therefore keeps the moved layout even when it later shows a record from before the
        /// introduction.
        /// </summary>
        private bool _taxableFieldsMoved;

        /// <summary>
        /// Runs the base handling first, then lays the form out again for the new data context, so
        /// switching records refreshes which controls are visible.
        /// </summary>
        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);
            SetControlsVisibilityAndPositions();
        }

        /// <summary>
        /// Method to set the controls visibility and change the size of the label based on the before and after ETP introduction
        /// so the label wont overlap the textbox
        /// </summary>
        private void SetControlsVisibilityAndPositions()
        {
            // With no workspace or data view model there is nothing to lay out yet. The method
            // runs again on the next data context change.
            if (WorkspaceViewModel == null || WorkspaceViewModel.DataViewModel == null)
            {
                return;
            }

            // Only a FormPaymentSummaryEtpDataModel drives this layout; the as cast turns any
            // other model type into null.
            var paymentSummaryModel = (WorkspaceViewModel.DataViewModel as IFormDataViewModel).Model as FormPaymentSummaryEtpDataModel;

            // A null model here means the bound model is of another type, and the form keeps its
            // current layout and visibility.
            if (paymentSummaryModel is null)
            {
                return;
            }

            // Forms after the payment-code introduction move the taxable and tax-free fields. The
            // moves are relative to the current margins; for example, a Left of 300 becomes 210.
            // They are made once, by the first later record the view shows.
            if (!paymentSummaryModel.IsBeforeEtpCodeIntroduction && !_taxableFieldsMoved)
            {
                // Setting the flag marks the move as done, so later calls on the same view skip
                // this whole block.
                _taxableFieldsMoved = true;
                // Shift the taxable component fields 90 units to the left
                LabelTaxableDollarPreEtpCode.Margin = new Thickness(LabelTaxableDollarPreEtpCode.Margin.Left - 90, LabelTaxableDollarPreEtpCode.Margin.Top, LabelTaxableDollarPreEtpCode.Margin.Right, LabelTaxableDollarPreEtpCode.Margin.Bottom);
                DataRectTaxableComponentPreEtpCode.Margin = new Thickness(DataRectTaxableComponentPreEtpCode.Margin.Left - 90, DataRectTaxableComponentPreEtpCode.Margin.Top, DataRectTaxableComponentPreEtpCode.Margin.Right, DataRectTaxableComponentPreEtpCode.Margin.Bottom);
                DataTaxablePreEtpCode.Margin = new Thickness(DataTaxablePreEtpCode.Margin.Left - 90, DataTaxablePreEtpCode.Margin.Top, DataTaxablePreEtpCode.Margin.Right, DataTaxablePreEtpCode.Margin.Bottom);

                // The tax-free fields take their Left from the matching TTW elements and their
                // other three sides from the matching taxable elements, which puts them on the
                // taxable row. Only Left was shifted above, so reading the taxable Top, Right and
                // Bottom after the shift gives the same values as before it.
                LabelTaxFreePreEtpCode.Margin = new Thickness(LabelTTW.Margin.Left, LabelTaxableComponentPreEtpCode.Margin.Top, LabelTaxableComponentPreEtpCode.Margin.Right, LabelTaxableComponentPreEtpCode.Margin.Bottom);
                LablelTaxFreeDollarPreEtpCode.Margin = new Thickness(LabelTTWDollar.Margin.Left, LabelTaxableDollarPreEtpCode.Margin.Top, LabelTaxableDollarPreEtpCode.Margin.Right, LabelTaxableDollarPreEtpCode.Margin.Bottom);
                DataRectTaxFreePreEtpCode.Margin = new Thickness(DataRectTTW.Margin.Left, DataRectTaxableComponentPreEtpCode.Margin.Top, DataRectTaxableComponentPreEtpCode.Margin.Right, DataRectTaxableComponentPreEtpCode.Margin.Bottom);
                DataTaxFreePreEtpCode.Margin = new Thickness(DataTTW.Margin.Left, DataTaxablePreEtpCode.Margin.Top, DataTaxablePreEtpCode.Margin.Right, DataTaxablePreEtpCode.Margin.Bottom);

                var moveTop = LabelPhone.Margin.Top;
                LabelPhone.Margin = new Thickness(LabelPhone.Margin.Left, moveTop, LabelPhone.Margin.Right, LabelPhone.Margin.Bottom);
                LabelPhoneNumber.Margin = new Thickness(LabelPhoneNumber.Margin.Left, moveTop, LabelPhoneNumber.Margin.Right, LabelPhoneNumber.Margin.Bottom);
                LabelAtoHrs.Margin = new Thickness(LabelAtoHrs.Margin.Left, moveTop, LabelAtoHrs.Margin.Right, LabelAtoHrs.Margin.Bottom);
                ImageBulletPtToMove.Margin = new Thickness(ImageBulletPtToMove.Margin.Left, ImageBulletPtToMove.Margin.Top, ImageBulletPtToMove.Margin.Right, ImageBulletPtToMove.Margin.Bottom);
            }

            // Pre Etp Single Touch Payroll introduction
            IsTransitionLabelPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            // These twelve controls all follow the model's pre-introduction visibility, so they
            // show or hide as one group. Unlike the one-time moves above, they are updated on
            // every call.
            IsTransitionRectPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            IsTransitionDataPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            IsPartPayLabelPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            IsPartPayRectPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            IsPartPayDataPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            DeathBenefitLabelPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            DeathBenefitRectPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            DeathBenefitDataPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            BenefitTypeLabelPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            BenefitTypeRectPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;
            BenefitTypeDataPreEtpCode.Visibility = paymentSummaryModel.PreEtpCodeIntroductionVisibility;

            // Post Etp Single Touch Payroll introduction
            LabelEtpCode.Visibility = paymentSummaryModel.PostEtpCodeIntroductionVisibility;
            // The ETP code label, box and value follow the model's post-introduction visibility
            // and are also set on every call.
            DataRectEtpCode.Visibility = paymentSummaryModel.PostEtpCodeIntroductionVisibility;
            DataEtpCode.Visibility = paymentSummaryModel.PostEtpCodeIntroductionVisibility;
        }
    }
}
