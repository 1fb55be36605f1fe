/*
 * Lays out an amended ETP payment summary form according to whether the shown record predates the
 * ETP code introduction. Each time the data context changes, the view reads the payroll form data
 * model from the workspace's data view model and leaves things unchanged if either is missing. For
 * a later record, a one-time flag guards a block that shifts the pre-ETP-code taxable elements
 * left and lines the tax-free elements up with the TTW column. Visibility of the pre-ETP-code
 * groups and of the ETP code group is then copied from the model on every call.
 */
using System.Windows;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    /// <summary>
    /// Interaction logic for PaymentSummaryEtpAmendedFormView.xaml
    /// </summary>
    public partial class PaymentSummaryEtpAmendedFormView : PaymentSummaryBaseFormView
    {
        public PaymentSummaryEtpAmendedFormView()
        {
            // Builds the XAML-named elements that SetControlsVisibilityAndPositions reads and
            // rewrites, so it must run before any data context arrives.
            InitializeComponent();
        }

        /// <summary>
        /// Set to true once the shift is applied and never reset, so an earlier record shown later
        /// in the same view instance keeps the shifted layout.
        /// </summary>
        private bool _taxableBoxesMoved;

        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);

            // Runs after the base handler, so layout and visibility are reapplied for every new
            // data context.
            SetControlsVisibilityAndPositions();

        }

     

        private void SetControlsVisibilityAndPositions()
        {
            // With no workspace or data view model yet, the method returns and leaves the previous
            // layout and visibility as they were.
            if (WorkspaceViewModel == null || WorkspaceViewModel.DataViewModel == null)
            {
                return;
            }

            var formModel = (WorkspaceViewModel.DataViewModel as IFormDataViewModel).Model as FormPaymentSummaryEtpDataModel;

            // A model of any other type gives null from the `as` cast, and the view is left
            // untouched.
            if (formModel == null)
            {
                return;
            }
            
            // Shifts are taken from the current margins rather than fixed values, so the boxes are
            // moved once, by the first later record the view shows.
            if (!formModel.IsBeforeEtpCodeIntroduction && !_taxableBoxesMoved)
            {
                _taxableBoxesMoved = true;
                ////Taxable part before Etp Code introduction
                var newMarginPartLeft = LabelTaxableDollarPreEtpCode.Margin.Left - 90;
                LabelTaxableDollarPreEtpCode.Margin = new Thickness(newMarginPartLeft, LabelTaxableDollarPreEtpCode.Margin.Top, LabelTaxableDollarPreEtpCode.Margin.Right, LabelTaxableDollarPreEtpCode.Margin.Bottom);

                newMarginPartLeft = DataRectTaxableComponentPreEtpCode.Margin.Left - 90;
                DataRectTaxableComponentPreEtpCode.Margin = new Thickness(newMarginPartLeft, DataRectTaxableComponentPreEtpCode.Margin.Top, DataRectTaxableComponentPreEtpCode.Margin.Right, DataRectTaxableComponentPreEtpCode.Margin.Bottom);

                newMarginPartLeft = DataTaxablePreEtpCode.Margin.Left - 90;
                DataTaxablePreEtpCode.Margin = new Thickness(newMarginPartLeft, DataTaxablePreEtpCode.Margin.Top, DataTaxablePreEtpCode.Margin.Right, DataTaxablePreEtpCode.Margin.Bottom);


                var newMarginTaxFreeLeft = LabelTTW.Margin.Left;
                // The tax-free label takes its horizontal position from LabelTTW and its other
                // three margins from LabelTaxableComponentPreEtpCode, placing it in the TTW column
                // on the taxable component's row.
                LabelTaxFreePreEtpCode.Margin = new Thickness(newMarginTaxFreeLeft, LabelTaxableComponentPreEtpCode.Margin.Top, LabelTaxableComponentPreEtpCode.Margin.Right, LabelTaxableComponentPreEtpCode.Margin.Bottom);

                var newMarginTaxFreeDollarLeft = LabelTTWDollar.Margin.Left;
                // Top, Right and Bottom come from the taxable dollar label just updated above;
                // only its Left changed, so the vertical values are the same as before the shift.
                LablelTaxFreeDollarPreEtpCode.Margin = new Thickness(newMarginTaxFreeDollarLeft, LabelTaxableDollarPreEtpCode.Margin.Top, LabelTaxableDollarPreEtpCode.Margin.Right, LabelTaxableDollarPreEtpCode.Margin.Bottom);

                var newMarginTaxFreeRectLeft = DataRectTTW.Margin.Left;
                DataRectTaxFreePreEtpCode.Margin = new Thickness(newMarginTaxFreeRectLeft, DataRectTaxableComponentPreEtpCode.Margin.Top, DataRectTaxableComponentPreEtpCode.Margin.Right, DataRectTaxableComponentPreEtpCode.Margin.Bottom);

                var newMarginTaxFreeDataLeft = DataTTW.Margin.Left;
                DataTaxFreePreEtpCode.Margin = new Thickness(newMarginTaxFreeDataLeft, DataTaxablePreEtpCode.Margin.Top, DataTaxablePreEtpCode.Margin.Right, DataTaxablePreEtpCode.Margin.Bottom);
                            
                var newPhoneMarginTopModified = LabelPhone.Margin.Top;
                LabelPhone.Margin = new Thickness(LabelPhone.Margin.Left, newPhoneMarginTopModified, LabelPhone.Margin.Right, LabelPhone.Margin.Bottom);

                LabelPhoneNumber.Margin = new Thickness(LabelPhoneNumber.Margin.Left, newPhoneMarginTopModified, LabelPhoneNumber.Margin.Right, LabelPhoneNumber.Margin.Bottom);
                
                LabelAtoHrs.Margin = new Thickness(LabelAtoHrs.Margin.Left, newPhoneMarginTopModified, LabelAtoHrs.Margin.Right, LabelAtoHrs.Margin.Bottom);

                ImageBulletPtToMove.Margin = new Thickness(ImageBulletPtToMove.Margin.Left, ImageBulletPtToMove.Margin.Top, ImageBulletPtToMove.Margin.Right, ImageBulletPtToMove.Margin.Bottom);
            }

            // This runs whether or not the shift block ran, so switching between earlier and later
            // records toggles these groups even though the positions stay shifted.
            IsTransitionLabelPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            IsTransitionRectPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            IsTransitionDataPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;

            IsPartPayLabelPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            IsPartPayRectPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            IsPartPayDataPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;

            DeathBenefitLabelPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            DeathBenefitRectPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            DeathBenefitDataPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;

            BenefitTypeLabelPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            BenefitTypeRectPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;
            BenefitTypeDataPreEtpCode.Visibility = formModel.PreEtpCodeIntroductionVisibility;


            // The ETP code group follows a separate model property. This code does not tie it to
            // the pre-ETP-code visibility, so the model decides whether the two groups alternate.
            LabelEtpCode.Visibility = formModel.PostEtpCodeIntroductionVisibility;
            DataRectEtpCode.Visibility = formModel.PostEtpCodeIntroductionVisibility;
            DataEtpCode.Visibility = formModel.PostEtpCodeIntroductionVisibility;

        }
    }
}
