// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Windows.Input;

namespace VALNEVIK.Huxley.RF.API.Core.Commands
{
    /// <summary>
    /// A ribbon command: its name is the id that the command service hands to the view.
    /// </summary>
    public class RFCommand : ICommand
    {
        private readonly Action<RFCommandParam> _execute;
        private readonly Func<RFCommandParam, bool> _canExecute;

        public RFCommand(string commandId, Action<RFCommandParam> execute, Func<RFCommandParam, bool> canExecute)
        {
            CommandId = commandId;
            _execute = execute;
            _canExecute = canExecute;
        }

        public string CommandId { get; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(new RFCommandParam(CommandId, parameter));
        }

        public void Execute(object parameter)
        {
            _execute?.Invoke(new RFCommandParam(CommandId, parameter));
        }
    }

    public class RFCommandParam
    {
        public RFCommandParam(string commandId, object parameter)
        {
            CommandId = commandId;
            Parameter = parameter;
        }

        public string CommandId { get; }

        public object Parameter { get; }
    }

    public class RFCommandExecutedEventArgs : EventArgs
    {
        public RFCommandExecutedEventArgs(string commandId, object commandParameter)
        {
            CommandId = commandId;
            CommandParameter = commandParameter;
        }

        public string CommandId { get; }

        public object CommandParameter { get; }
    }

    public class CanExecuteRFCommandEventArgs : EventArgs
    {
        public CanExecuteRFCommandEventArgs(string commandId, object commandParameter)
        {
            CommandId = commandId;
            CommandParameter = commandParameter;
        }

        public string CommandId { get; }

        public object CommandParameter { get; }

        public bool CanExecute { get; set; }
    }

    /// <summary>
    /// Command ids. The ribbon view model names its commands FT...Command and the view handles
    /// RFRibbonCommandName...: each pair that serves one purpose shares one id.
    /// </summary>
    public static class RFRibbonCommandName
    {
        public const string Save = "Save";
        public const string Undo = "Undo";

        public const string RFRibbonCommandNameInsertField = "InsertField";
        public const string RFRibbonCommandNameInsertTable = "InsertTable";
        public const string RFRibbonCommandNameGridOptions = "GridOptions";
        public const string RFRibbonCommandNameSetControlPrintOptions = "SetControlPrintOptions";
        public const string RFRibbonCommandNameControlIgnoreCondition_Print = "ControlIgnoreConditionPrint";
        public const string RFRibbonCommandNameControlPrintAlways = "ControlPrintAlways";
        public const string RFRibbonCommandNameControlPrintOnScreenOnly = "ControlPrintOnScreenOnly";
        public const string RFRibbonCommandNameShowHideTableColumns = "ShowHideTableColumns";
        public const string RFRibbonCommandNameDeleteTable = "DeleteTable";
        public const string RFRibbonCommandName_ToggleTableRowsStripping = "ToggleTableRowsStripping";
        public const string RFRibbonCommandNameFormatPageNumber = "FormatPageNumber";
        public const string _RFRibbonCommandName_EditTableColumnHeaders = "EditTableColumnHeaders";
        public const string RFRibbonCommandName_TableBorderProperty_BorderType = "TableBorderType";
        public const string RFRibbonCommandName_TableBorderProperty_BorderThickness = "TableBorderThickness";
        public const string RFRibbonCommandName_TableBorderProperty_BorderColor = "TableBorderColor";

        public const string FTInsertTableCommand = RFRibbonCommandNameInsertTable;
        public const string FTGridCommand = RFRibbonCommandNameGridOptions;
        // The set, every-page, first-page and last-page buttons all set the print option named
        // by their parameter.
        public const string FTSetPrintOptionCommand = RFRibbonCommandNameSetControlPrintOptions;
        public const string FTSetPrintOptionEveryPageCommand = RFRibbonCommandNameSetControlPrintOptions;
        public const string FTSetPrintOptionFirstPageCommand = RFRibbonCommandNameSetControlPrintOptions;
        public const string FTSetPrintOptionLastPageCommand = RFRibbonCommandNameSetControlPrintOptions;
        public const string FTShowHideTableColumnsCommand = RFRibbonCommandNameShowHideTableColumns;
        public const string FTDeleteTableCommand = RFRibbonCommandNameDeleteTable;
        public const string FTEditTableColumnHeadersCommand = _RFRibbonCommandName_EditTableColumnHeaders;
        public const string FTToggleTableRowStrippingCommand = RFRibbonCommandName_ToggleTableRowsStripping;
        public const string FTFormatPageNumberCommand = RFRibbonCommandNameFormatPageNumber;
        public const string FTTableBorderTypeCommand = RFRibbonCommandName_TableBorderProperty_BorderType;
        public const string FTTableBorderWidthCommand = RFRibbonCommandName_TableBorderProperty_BorderThickness;
        public const string FTTableBorderColorCommand = RFRibbonCommandName_TableBorderProperty_BorderColor;
    }
}
