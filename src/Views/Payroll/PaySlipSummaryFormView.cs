/*
 * Shows or hides parts of the pay slip summary once the data context arrives. The classification
 * label and text show only when the model has a classification type. The annual salary label and
 * value are hidden for full-time or director slips.
 */
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Payroll;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Payroll
{
    public partial class PaySlipSummaryFormView : FormView
    {
        public PaySlipSummaryFormView()
        {
            InitializeComponent();
        }
        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);
            if (this.WorkspaceViewModel == null || this.WorkspaceViewModel.DataViewModel == null)
            {
                return;
            }
            // The as-cast to the pay slip summary model leaves the model null for any other model
            // type, and then nothing changes.
            var dataViewModel = this.WorkspaceViewModel.DataViewModel as IFormDataViewModel;
            var model = dataViewModel.Model as FormPaySlipSummaryDataModel;
            if (model != null)
            {
                // Because IsNullOrEmpty is used, a classification type made only of whitespace
                // still shows the pair.
                var visibility = string.IsNullOrEmpty(model.ClassificationType) ? Visibility.Hidden : Visibility.Visible;
                ClassificationLabel.Visibility = visibility;
                ClassificationText.Visibility = visibility;
                // Either condition alone hides the annual salary pair; other slips show it.
                if (model.StpEmploymentBasis == VALNEVIK.Huxley.API.Entities.StpEmploymentBasis.FullTime ||
                        model.EmploymentStatus == VALNEVIK.Huxley.API.Entities.EmploymentStatus.Director)
                {
                    AnnualSalaryLabel.Visibility = Visibility.Hidden;
                    AnnualSalaryValue.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Set explicitly, so a later data context change can show the pair again after
                    // an earlier slip hid it.
                    AnnualSalaryLabel.Visibility = Visibility.Visible;
                    AnnualSalaryValue.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
