// Stand-in for the ribbon control library's Microsoft.Windows.Controls.Ribbon.IRibbonControl.
// The outside library is not served by any package registry here, so the interface is
// declared in this stand-in project (assembly Fluent) with only what this module uses.
//
// Used by src/Views/Cheque/ChequeForm.cs (ChequeViewBase.FormRibbonOptionUI returns it) and
// src/Views/Cheque/LaserCheque/ChequeLayoutRibbonUI.xaml.cs (the control implements it). No
// member of the interface is called, so it is declared empty: it only marks a control that
// can be placed on the ribbon.

namespace Microsoft.Windows.Controls.Ribbon
{
    /// <summary>
    /// Marks a control that the host shows on its ribbon.
    /// </summary>
    public interface IRibbonControl
    {
    }
}
