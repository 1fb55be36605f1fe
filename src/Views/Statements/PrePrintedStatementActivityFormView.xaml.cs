/*
 * Links a FormView subclass to its XAML markup, where its content is declared; the class code is
 * only a constructor.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Statements
{
    /// <summary>
    /// Interaction logic for PrePrintedStatementActivityFormView.xaml
    /// </summary>
    public partial class PrePrintedStatementActivityFormView : FormView
    {
        public PrePrintedStatementActivityFormView()
        {
            // Builds the element tree; named elements are unavailable before this call.
            InitializeComponent();
        }
    }
}
