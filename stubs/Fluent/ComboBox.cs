// Stand-in for the ribbon control library's Fluent.ComboBox. The outside library is not
// served by any package registry here, so this project builds a small replacement with the
// same assembly name (Fluent) and namespace. It holds only what this module uses.
//
// Used by src/Views/Cheque/LaserCheque/ChequeLayoutRibbonUI.xaml as <fluent:ComboBox> with
// x:Name="cmbChequeLayout" and a SelectionChanged handler; its code-behind sets ItemsSource,
// SelectedIndex and SelectedItem and reads Items. All of these come from the WPF ComboBox
// this class derives from, so nothing is added. Choosing a layout raises SelectionChanged,
// whose handler sets ChequeViewBase.ChequeLayout on the cheque form.

namespace Fluent
{
    /// <summary>
    /// A plain WPF combo box under the ribbon library's type name. It keeps the WPF ComboBox
    /// default style and behaviour, including the SelectionChanged event.
    /// </summary>
    public class ComboBox : System.Windows.Controls.ComboBox
    {
    }
}
