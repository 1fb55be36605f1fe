/*
 * Backs the form designer's ribbon with lazily built commands and bindable properties that mirror
 * the current selection. Save and undo have their own handlers here. Every other command is built
 * with a ribbon command name plus the inherited handlers OnRFCommandExecuted and
 * CanRFCommandExecute, so the name is the only thing that tells those commands apart. When the
 * selection changes, the override reads the selected components and pushes the print option, table
 * editing state and border type, width and colour into the properties. Each setter raises a change
 * notification so the bound ribbon controls refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Commands;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Core.Presentation.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels
{
    public class FormRibbonWindowViewModel : RFRibbonWindowViewModel
    {
        /// <summary>
        /// Each field holds a command that is created the first time its property is read and then
        /// reused.
        /// </summary>
        private RFCommand _saveFormCommand;
        private RFCommand _undoCommand;
        private RFCommand _insertTableCommand;
        private RFCommand _changeGridOptionsCommand;
        private RFCommand _setPrintOptionCommand;
        private RFCommand _setPrintOptionEveryPageCommand;
        private RFCommand _setPrintOptionFirstPageCommand;
        private RFCommand _setPrintOptionLastPageCommand;
        private RFCommand _showHideFormTableColumnsCommand;
        private RFCommand _deleteFormTableCommand;
        private RFCommand _editFormTableColumnHeadersCommand;
        private RFCommand _toggleFormTableRowsStrippingCommand;
        private RFCommand _formatPageNumberCommand;
        private RFCommand _tableBorderTypeCommand;
        private RFCommand _tableBorderWidthCommand;
        private RFCommand _tableBorderColorCommand;

        /// <summary>
        /// Backing fields for the selection-driven ribbon state; they are written only through the
        /// property setters below.
        /// </summary>
        private TableBorderType _selectedBorderType;
        private double _tableBorderWidth;
        private Color? _selectedTableBorderColor;
        /// <summary>
        /// Null means no single print option applies: the options are mixed, a selected item is not
        /// a form control, or nothing is selected.
        /// </summary>
        private FormControlPrintOption? _printOption;

        private bool _isSelectedTableEditing;

        /// <summary>
        /// All three arguments go to the base unchanged; isReadOnly comes back through IsReadOnly
        /// to decide whether Save is enabled.
        /// </summary>
        public FormRibbonWindowViewModel(IRFApplicationWindow appWindow, IFormWorkspaceViewModel workspaceViewModel, bool isReadOnly)
            : base(appWindow, workspaceViewModel, isReadOnly)
        {
        }

        public ICommand SaveFormCommand
        {
            get
            {
                // The ?? with assignment builds the RFCommand on the first read and returns the
                // cached one afterwards, so every binding gets the same instance.
                return _saveFormCommand ?? (_saveFormCommand = new RFCommand(
                    RFRibbonCommandName.Save, OnSaveFormCommandExecuted, CanSaveFormCommandExecute));
            }
        }

        public ICommand UndoCommand
        {
            get
            {
                return _undoCommand ?? (_undoCommand = new RFCommand(RFRibbonCommandName.Undo, OnUndoCommandExecuted, CanUndoCommandExecute));
            }
        }

        public ICommand InsertTableCommand
        {
            get
            {
                // Like the remaining table and print commands, this one uses the inherited shared
                // handlers; only the RFRibbonCommandName passed in differs from its neighbours.
                return _insertTableCommand ?? (_insertTableCommand = new RFCommand(RFRibbonCommandName.FTInsertTableCommand,
                                                                                   OnRFCommandExecuted,
                                                                                   CanRFCommandExecute));
            }
        }

        public ICommand ChangeGridOptionsCommand
        {
            get
            {
                return _changeGridOptionsCommand ?? (_changeGridOptionsCommand = new RFCommand(
                       RFRibbonCommandName.FTGridCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand SetPrintOptionCommand
        {
            get
            {
                return _setPrintOptionCommand ?? (_setPrintOptionCommand = new RFCommand(
                       RFRibbonCommandName.FTSetPrintOptionCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand SetPrintOptionEveryPageCommand
        {
            get
            {
                return _setPrintOptionEveryPageCommand ?? (_setPrintOptionEveryPageCommand = new RFCommand(
                       RFRibbonCommandName.FTSetPrintOptionEveryPageCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand SetPrintOptionFirstPageCommand
        {
            get
            {
                return _setPrintOptionFirstPageCommand ?? (_setPrintOptionFirstPageCommand = new RFCommand(
                       RFRibbonCommandName.FTSetPrintOptionFirstPageCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand SetPrintOptionLastPageCommand
        {
            get
            {
                return _setPrintOptionLastPageCommand ?? (_setPrintOptionLastPageCommand = new RFCommand(
                       RFRibbonCommandName.FTSetPrintOptionLastPageCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand ShowHideFormTableColumnsCommand
        {
            get
            {
                return _showHideFormTableColumnsCommand ?? (_showHideFormTableColumnsCommand = new RFCommand(
                       RFRibbonCommandName.FTShowHideTableColumnsCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand DeleteFormTableCommand
        {
            get
            {
                return _deleteFormTableCommand ?? (_deleteFormTableCommand = new RFCommand(
                       RFRibbonCommandName.FTDeleteTableCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand EditFormTableColumnHeadersCommand
        {
            get
            {
                return _editFormTableColumnHeadersCommand ?? (_editFormTableColumnHeadersCommand = new RFCommand(
                       RFRibbonCommandName.FTEditTableColumnHeadersCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand ToggleFormTableRowsStrippingCommand
        {
            get
            {
                return _toggleFormTableRowsStrippingCommand ?? (_toggleFormTableRowsStrippingCommand = new RFCommand(
                       RFRibbonCommandName.FTToggleTableRowStrippingCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand FormatPageNumberCommand
        {
            get
            {
                return _formatPageNumberCommand ?? (_formatPageNumberCommand = new RFCommand(
                       RFRibbonCommandName.FTFormatPageNumberCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand TableBorderTypeCommand
        {
            get
            {
                return _tableBorderTypeCommand ?? (_tableBorderTypeCommand = new RFCommand(
                       RFRibbonCommandName.FTTableBorderTypeCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand TableBorderWidthCommand
        {
            get
            {
                return _tableBorderWidthCommand ?? (_tableBorderWidthCommand = new RFCommand(
                       RFRibbonCommandName.FTTableBorderWidthCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        public ICommand TableBorderColorCommand
        {
            get
            {
                return _tableBorderColorCommand ?? (_tableBorderColorCommand = new RFCommand(
                       RFRibbonCommandName.FTTableBorderColorCommand, OnRFCommandExecuted, CanRFCommandExecute));
            }
        }

        private bool CanSaveFormCommandExecute(RFCommandParam commandParam)
        {
            // Save is enabled exactly when the window was not opened read-only.
            return !IsReadOnly;
        }

        private static void OnSaveFormCommandExecuted(RFCommandParam commandParam)
        {
        }

        private bool CanUndoCommandExecute(RFCommandParam commandParam)
        {
            // Undo is enabled only while the workspace's undo manager holds at least one entry; a
            // Count of 0 disables it.
            return WorkspaceViewModel.UndoMgr.Count > 0;
        }

        private void OnUndoCommandExecuted(RFCommandParam commandParam)
        {
            // Acts on the same undo manager that CanUndoCommandExecute checks, so the button state
            // follows the manager's count.
            WorkspaceViewModel.UndoMgr.Undo();
        }

        /// <summary>
        /// Each setter stores the value and raises the event on every assignment, even an unchanged
        /// one. The string passed must match the property name for bindings to refresh.
        /// </summary>
        public TableBorderType SelectedBorderType
        {
            get { return _selectedBorderType; }
            set
            {
                _selectedBorderType = value;
                RaisePropertyChangedEvent("SelectedBorderType");
            }
        }

        public double SelectedTableBorderWidth
        {
            get { return _tableBorderWidth; }
            set
            {
                _tableBorderWidth = value;
                RaisePropertyChangedEvent("SelectedTableBorderWidth");
            }
        }

        public Color? SelectedTableBorderColor
        {
            get { return _selectedTableBorderColor; }
            set
            {
                _selectedTableBorderColor = value;
                RaisePropertyChangedEvent("SelectedTableBorderColor");
            }
        }

        public FormControlPrintOption? SelectedPrintOption
        {
            get
            {
                return _printOption;
            }
            set
            {
                _printOption = value;
                RaisePropertyChangedEvent("SelectedPrintOption");
            }
        }

        public bool IsSelectedTableEditing
        {
            get { return _isSelectedTableEditing; }
            set
            {
                _isSelectedTableEditing = value;
                RaisePropertyChangedEvent("IsSelectedTableEditing");
            }
        }

        protected override void OnSelectionServiceSelectionChanged(object sender, EventArgs e)
        {
            // The base handler runs before any early return below, so it sees every selection
            // change.
            base.OnSelectionServiceSelectionChanged(sender, e);

            // Without a selection service or a non-null list nothing below runs, and every ribbon
            // property, including the print option, keeps its previous value.
            if (SelectionService == null || SelectionService.SelectedComponents() == null) return;

            // The print option is cleared on each change, so it ends up set only when the checks
            // below succeed.
            SelectedPrintOption = null;
            int totalSelectableCount = SelectionService.SelectedComponents().Count();
            IEnumerable<IFormControl> formControls = SelectionService.SelectedComponents().OfType<IFormControl>();
            int formControlsCount = formControls.Count();

            // A single option is shown only when every selected component is a form control; for
            // example, 3 selected with 2 form controls gives 3 != 2, and the option stays null.
            if (totalSelectableCount == formControlsCount)
            {
                IEnumerable<FormControlPrintOption> printOptions = formControls.Select(f => f.FormControlPrintOption).Distinct();
                // Distinct collapses equal options: EveryPage, EveryPage, FirstPage leaves two
                // values and the option stays null, while three EveryPage values leave one. An
                // empty selection passes the check above as 0 == 0 but yields no options, so it
                // also stays null.
                if (printOptions.Count() == 1)
                {
                    SelectedPrintOption = printOptions.First();
                }
            }

            // Only the first selected component is tested, so a table later in a multi-selection
            // is ignored.
            var formTable = SelectionService.SelectedComponents().FirstOrDefault() as FormTable;

            // When the first component is not a FormTable, the table properties are not reset and
            // keep the values from the last table that was selected.
            if (formTable == null) return;

            IsSelectedTableEditing = formTable.IsEditing;

            SelectedBorderType = formTable.BorderType;
            // The stroke thickness is passed through ConvertToPoint before it is stored as the
            // width shown in the ribbon.
            SelectedTableBorderWidth = formTable.StrokeThickness.ConvertToPoint();

            // Only a SolidColorBrush has a single colour to show; any other brush, or a null
            // stroke, makes the as cast yield null, and the colour becomes null.
            var solidColorBrush = formTable.Stroke as SolidColorBrush;
            SelectedTableBorderColor = solidColorBrush != null ? solidColorBrush.Color : (Color?)null;
        }
    }
}
