/*
 * Applies the same visibility rules as the plain pay slip summary view, but reads its own model
 * type. The classification label and text appear only when a classification type is present. The
 * annual salary pair is hidden for a full-time basis or director status.
 */
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    public partial class PaySlipSummaryMYOBBFormView : FormView
    {
        public PaySlipSummaryMYOBBFormView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Base handling always runs first; the method then returns early without a workspace or a
        /// data view model.
        /// </summary>
        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);
            if (this.WorkspaceViewModel == null || this.WorkspaceViewModel.DataViewModel == null)
            {
                return;
            }
            var dataViewModel = this.WorkspaceViewModel.DataViewModel as IFormDataViewModel;
            // For a model of any other type this cast yields null, and all four elements stay as
            // the markup set them.
            var model = dataViewModel.Model as FormPaySlipSummaryMYOBBDataModel;
            if (model != null)
            {
                // Null or empty hides the pair; a value made only of whitespace still counts as
                // present.
                System.Windows.Visibility visibility = string.IsNullOrEmpty(model.ClassificationType) ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
                ClassificationLabel.Visibility = visibility;
                ClassificationText.Visibility = visibility;
                // Full-time basis or director status is enough to hide the annual salary label and
                // value; other slips show them.
                if(
                    model.StpEmploymentBasis == VALNEVIK.Huxley.API.Entities.StpEmploymentBasis.FullTime ||
                    model.EmploymentStatus == VALNEVIK.Huxley.API.Entities.EmploymentStatus.Director
                  )
                {
                    AnnualSalaryLabel.Visibility = System.Windows.Visibility.Hidden;
                    AnnualSalaryValue.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Both branches assign, so each data context change recomputes the pair rather
                    // than keeping an earlier state.
                    AnnualSalaryLabel.Visibility = System.Windows.Visibility.Visible;
                    AnnualSalaryValue.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
    }
}
