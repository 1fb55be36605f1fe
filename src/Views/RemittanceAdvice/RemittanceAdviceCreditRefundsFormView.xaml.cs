/*
 * Attaches a FormView subclass to its XAML layout, with no code besides construction.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.RemittanceAdvice {
	public partial class RemittanceAdviceCreditRefundsFormView : FormView {
		public RemittanceAdviceCreditRefundsFormView() {
			// Loads the XAML-declared elements for this view.
			this.InitializeComponent();
		}
	}
}
