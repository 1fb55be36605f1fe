/*
 * Holds a FormView subclass whose content is declared entirely in XAML, so the constructor is its
 * only code.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.Statements
{
    /// <summary>
    /// Interaction logic for MPoweredStatementActivityFormView.xaml
    /// </summary>
    public partial class MPoweredStatementActivityFormView : FormView
    {
        public MPoweredStatementActivityFormView()
        {
            // Builds the XAML element tree; named elements are unset before this call.
            InitializeComponent();
        }
    }
}
