/*
 * Joins a FormView subclass to its XAML markup; the class holds only a constructor.
 */
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Views.RemittanceAdvice
{
	public partial class RemittanceAdvicePayBillsFormView : FormView
	{
		public RemittanceAdvicePayBillsFormView()
		{
			// Builds the elements the markup defines.
			this.InitializeComponent();
		}
	}
}
