/*
 * Hosts the design surface of a WPF form view: it answers ribbon command queries, routes executed
 * commands to handlers that change the selected form controls and tables, and inserts data-bound
 * fields, barcodes, page numbers and tables with undo entries. Grid settings control both snapping
 * and drawing. Snap state and the grid step in pixels are pushed to every control and sub form,
 * including controls added later through the body's collection-changed event. In design mode it
 * draws grid lines and a watermark, and it splits the page work area into Rows × Columns cells
 * that size the view container. Mode and data-context changes are forwarded to every form control
 * and to the data and workspace view models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Commands;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents;
using VALNEVIK.Huxley.RF.Core.Presentation.Design;
using VALNEVIK.Huxley.RF.Core.Presentation.Services;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Windows;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.Undo;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.Undo;
using FormGridSizeDef = VALNEVIK.Huxley.RF.Forms.Windows.FormGridSizeDef;
using VALNEVIK.Huxley.RF.Core.Presentation;
using System.Globalization;
using System.Windows.Documents;
using System.Windows.Threading;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;

namespace VALNEVIK.Huxley.RF.Forms.Views.Base
{
    public class FormView : RFViewBase, IFormView
    {
        /// <summary>
        /// Backing field for SnapControlsToGrid. It starts false, so the constructor's assignment
        /// of true counts as a change and runs UpdateSnapToGridState.
        /// </summary>
        private bool _snapControlsToGrid;
        /// <summary>
        /// Pen width for grid lines. WPF dash lengths are multiples of the pen thickness, so with a
        /// thickness of 1 the dash values below read directly as device-independent pixels.
        /// </summary>
        private const double GridLinePenThickness = 1;
        /// <summary>
        /// Opacity of the fine dotted grid, used while the grid step is below MinimumBoxLimit.
        /// </summary>
        private const double GridLineBrushOpacityLevel1 = 0.8;
        /// <summary>
        /// Opacity of the coarser dashed grid, used once the grid step reaches MinimumBoxLimit.
        /// </summary>
        private const double GridLineBrushOpacityLevel2 = 0.5;
        /// <summary>
        /// Grid step in centimetres at or above which OnRender switches from dots to dashes and
        /// also draws horizontal lines.
        /// </summary>
        private const double MinimumBoxLimit = 0.5;
        /// <summary>
        /// Serves both as the default grid size in centimetres set by the constructor and as the
        /// dash length of the dotted grid pen.
        /// </summary>
        private const double SmallDashThickness = 0.1;
        /// <summary>
        /// Holds the last sequence built by the FormControls getter. It is written and returned
        /// there and is not read anywhere else.
        /// </summary>
        private IEnumerable<IFormControl> _formControls;

        #region Overrides

        /// <summary>
        /// Runs the base query first. Only the listed command ids then overwrite CanExecute, so
        /// every other command keeps the base result. Insert and grid-options commands are always
        /// enabled. Print-option, table and page-number commands depend on the current selection.
        /// </summary>
        protected override void CanCommandServiceCommandExecute(object sender, CanExecuteRFCommandEventArgs e)
        {
            // Must come first so the switch below can override what the base decided for these
            // ids.
            base.CanCommandServiceCommandExecute(sender, e);
            switch (e.CommandId)
            {
                //Insert tab
                case RFRibbonCommandName.RFRibbonCommandNameInsertField:
                    e.CanExecute = true;
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameInsertTable:
                    e.CanExecute = true;
                    break;
                    //View Tab - Grid commands
                case RFRibbonCommandName.RFRibbonCommandNameGridOptions:
                    e.CanExecute = true;
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameSetControlPrintOptions:
                    CanPrintOptionCommandExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlIgnoreCondition_Print:
                    CanPrintOptionCommandExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlPrintAlways:
                    CanPrintOptionCommandExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlPrintOnScreenOnly:
                    CanPrintOptionCommandExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameShowHideTableColumns:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameDeleteTable:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_ToggleTableRowsStripping:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameFormatPageNumber:
                    CanFormatPageNumberExecute(e);
                    break;
                case RFRibbonCommandName._RFRibbonCommandName_EditTableColumnHeaders:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderType:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderThickness:
                    CanTableCommandsExecute(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderColor:
                    CanTableCommandsExecute(e);
                    break;
            }
        }


        /// <summary>
        /// Lets the base handle the command first, then sends each form-specific command id to its
        /// handler. Ids not listed here are left to the base alone.
        /// </summary>
        protected override void OnCommandServiceCommandExecuted(object sender, RFCommandExecutedEventArgs e)
        {
            base.OnCommandServiceCommandExecuted(sender, e);
            switch (e.CommandId)
            {
                //Insert tab
                case RFRibbonCommandName.RFRibbonCommandNameInsertField:
                    InsertFieldCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameInsertTable:
                    InsertTableCommandExecuted(e);
                    break;
                    //View Tab - Grid commands
                case RFRibbonCommandName.RFRibbonCommandNameGridOptions:
                    ChangeGridOptionsCommandExecuted();
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameSetControlPrintOptions:
                    SetControlPrintOptionsCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlIgnoreCondition_Print:
                    ChangeControlPrintOptionsCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlPrintAlways:
                    ChangeControlPrintOptionsCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameControlPrintOnScreenOnly:
                    ChangeControlPrintOptionsCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameShowHideTableColumns:
                    ShowHideTableColumnsCommandExecuted();
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameDeleteTable:
                    DeleteTableCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_ToggleTableRowsStripping:
                    ToggleTableRowsStrippingCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandNameFormatPageNumber:
                    FormatPageNumberCommandExecuted(e);
                    break;
                case RFRibbonCommandName._RFRibbonCommandName_EditTableColumnHeaders:
                    EditTableColumnHeadersCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderType:
                    OnTableBorderTypeCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderThickness:
                    OnTableBorderWidthCommandExecuted(e);
                    break;
                case RFRibbonCommandName.RFRibbonCommandName_TableBorderProperty_BorderColor:
                    OnTableBorderColorCommandExecuted(e);
                    break;
            }
        }

        /// <summary>
        /// Sets the border brush of the first FormTable in the selection. Unlike
        /// CanTableCommandsExecute, this handler does not require the table to be the only selected
        /// item. It does nothing if there is no selection service, no parameter or no table.
        /// </summary>
        private void OnTableBorderColorCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService == null || e.CommandParameter == null)
                return;

            var table = SelectionService.SelectedComponents().OfType<FormTable>().FirstOrDefault();
            if (table == null)
                return;

            // The parameter must be a boxed Color. Any other type, including a color name string,
            // gives null here and the table keeps its stroke.
            var newColor = e.CommandParameter as Color?;
            if (newColor.HasValue)
            {
                table.Stroke = new SolidColorBrush(newColor.Value);
            }
        }

        /// <summary>
        /// Parses the parameter's text as a number and passes it through ConvertToPixel before
        /// storing it as the table's StrokeThickness. For example, a parameter of "0.5" is
        /// converted and then applied. Text that does not parse leaves the thickness unchanged.
        /// </summary>
        private void OnTableBorderWidthCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService == null || e.CommandParameter == null)
                return;

            var table = SelectionService.SelectedComponents().OfType<FormTable>().FirstOrDefault();
            if (table == null)
                return;

            double newWidthInMM;
            if (double.TryParse(e.CommandParameter.ToString(), out newWidthInMM))
            {
                table.StrokeThickness = newWidthInMM.ConvertToPixel();
            }
        }

        /// <summary>
        /// Parses the parameter's text as a TableBorderType, ignoring case. Enum.TryParse also
        /// accepts numeric strings. Text that does not parse leaves the border type as it is.
        /// </summary>
        private void OnTableBorderTypeCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService == null || e.CommandParameter == null)
                return;

            var table = SelectionService.SelectedComponents().OfType<FormTable>().FirstOrDefault();
            if (table == null)
                return;

            TableBorderType newBorderType;
            if (Enum.TryParse(e.CommandParameter.ToString(), true, out newBorderType))
            {
                table.BorderType = newBorderType;
            }
        }

        /// <summary>
        /// Table commands are enabled only when exactly one component is selected and that
        /// component is a FormTable. An empty selection, a selection of two or more, or a missing
        /// selection service disables them.
        /// </summary>
        private void CanTableCommandsExecute(CanExecuteRFCommandEventArgs e)
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Count() == 1)
            {
                // ElementAt(0) is safe here because the count check above guarantees exactly one
                // element.
                var formTable = SelectionService.SelectedComponents().ElementAt(0) as FormTable;
                e.CanExecute = formTable != null;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Print-option commands need a non-empty selection in which every item is an IFormControl.
        /// Any() is checked first because All() returns true on an empty sequence.
        /// </summary>
        private void CanPrintOptionCommandExecute(CanExecuteRFCommandEventArgs e)
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Any())
            {
                var canExecute = SelectionService.SelectedComponents().All(item => item is IFormControl);
                e.CanExecute = canExecute;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Same pattern as CanPrintOptionCommandExecute, but every selected item must be an
        /// RFPageNumber. The Any() guard again keeps an empty selection from counting as "all".
        /// </summary>
        private void CanFormatPageNumberExecute(CanExecuteRFCommandEventArgs e)
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Any())
            {
                var canExecute = SelectionService.SelectedComponents().All(p => p is RFPageNumber);
                e.CanExecute = canExecute;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Opens the grid options dialog modally and passes this view and the command service so
        /// the dialog can work with them.
        /// </summary>
        private void ChangeGridOptionsCommandExecuted()
        {
            var gridWindow = new FormGridOptionsWindow(this, CommandService);
            gridWindow.ShowDialog();
        }

        /// <summary>
        /// Applies one FormControlPrintOption, parsed case-insensitively from the parameter text,
        /// to every selected IFormControl. Other selected items are skipped. Text that does not
        /// parse leaves all controls unchanged.
        /// </summary>
        private void SetControlPrintOptionsCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (e.CommandParameter == null || SelectionService == null || !SelectionService.SelectedComponents().Any())
                return;

            FormControlPrintOption option;
            if (!Enum.TryParse(e.CommandParameter.ToString(), true, out option))
                return;

            var controls = SelectionService.SelectedComponents().OfType<IFormControl>();
            foreach (var control in controls)
            {
                control.FormControlPrintOption = option;
            }
        }

        /// <summary>
        /// Maps the command id to a fixed print option for every selected IFormControl: the
        /// ignore-condition and print-always commands both set PrintAlways, and the on-screen-only
        /// command sets ScreenOnly.
        /// </summary>
        private void ChangeControlPrintOptionsCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService == null || !SelectionService.SelectedComponents().Any())
                return;

            var controls = SelectionService.SelectedComponents().OfType<IFormControl>();
            foreach (var control in controls)
            {
                if (e.CommandId == RFRibbonCommandName.RFRibbonCommandNameControlIgnoreCondition_Print)
                {
                    control.FormControlPrintOption = FormControlPrintOption.PrintAlways;
                }
                else if (e.CommandId == RFRibbonCommandName.RFRibbonCommandNameControlPrintAlways)
                {
                    control.FormControlPrintOption = FormControlPrintOption.PrintAlways;
                }
                else if (e.CommandId == RFRibbonCommandName.RFRibbonCommandNameControlPrintOnScreenOnly)
                {
                    control.FormControlPrintOption = FormControlPrintOption.ScreenOnly;
                }
            }
        }

               /// <summary>
               /// Switches the single selected FormTable into or out of header edit mode. The
               /// command parameter is unboxed as a bool that gives the new IsEditing value.
               /// </summary>
               private void EditTableColumnHeadersCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Count() == 1)
            {
                var formTable = SelectionService.SelectedComponents().ElementAt(0) as FormTable;
                if (formTable != null)
                {
                    var editMode = (bool)e.CommandParameter;
                    formTable.IsEditing = editMode;
                }
            }
        }

        /// <summary>
        /// Deletes through the base delete handler, but only when the sole selected component is a
        /// FormTable. With any other selection it does nothing.
        /// </summary>
        private void DeleteTableCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Count() == 1)
            {
                var table = SelectionService.SelectedComponents().ElementAt(0) as FormTable;
                if (table != null)
                {
                    DeleteComamndExecuted(e);
                }
            }
        }

        /// <summary>
        /// Sets row shading on the single selected FormTable. If the parameter text is not "true"
        /// or "false", TryParse leaves newVal false, so shading is switched off.
        /// </summary>
        private void ToggleTableRowsStrippingCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (SelectionService != null && e.CommandParameter != null && SelectionService.SelectedComponents().Count() == 1)
            {
                bool newVal;
                bool.TryParse(e.CommandParameter.ToString(), out newVal);
                var table = SelectionService.SelectedComponents().ElementAt(0) as FormTable;
                if (table != null)
                {
                    table.ShowRowShading = newVal;
                }
            }
        }

        /// <summary>
        /// Opens the column visibility dialog modally, and only when exactly one FormTable is
        /// selected.
        /// </summary>
        private void ShowHideTableColumnsCommandExecuted()
        {
            if (SelectionService != null && SelectionService.SelectedComponents().Count() == 1)
            {
                var table = SelectionService.SelectedComponents().ElementAt(0) as FormTable;
                if (table != null)
                {
                    var showHideWindow = new ShowHideFormTableColumnsWindow(this, CommandService);
                    showHideWindow.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs the base insert-fields handler first, then shows the field picker for the form
        /// workspace. A null result from the dialog means nothing is inserted.
        /// </summary>
        private void InsertFieldCommandExecuted(RFCommandExecutedEventArgs e)
        {
            OnInsertFieldsCommandExecuted(e);
            var fieldListWindow = new FormFieldListWindow(WorkspaceViewModel as IFormWorkspaceViewModel , CommandService);
            var selectedFieldList = fieldListWindow.ShowDialog();

            if (selectedFieldList != null)
            {
                InsertFormFields(selectedFieldList);
            }
        }

        /// <summary>
        /// Builds one control for each picked field of type Field. Page-number general fields
        /// become RFPageNumber, barcode fields become FormBarcodeLabel, and all others become
        /// FormDataBoundLabel. Each control is placed at a cascading top-left margin and added to
        /// the active view part, and its removal is recorded as an undo action. All the actions are
        /// then registered as one undo list, so a single undo removes the whole batch. General
        /// fields of other kinds produce nothing and do not advance the cascade.
        /// </summary>
        private void InsertFormFields(IEnumerable<FormDataFieldInfo> fieldList)
        {
            if (fieldList == null)
                return;
            List<VALNEVIK.Huxley.RF.API.Undo.RFUndoAction> actionList = new List<VALNEVIK.Huxley.RF.API.Undo.RFUndoAction>();
            // Offset for the next inserted control. It grows by 20 after each one, so three
            // inserted fields land at (20,20), (40,40) and (60,60), and none of them sits exactly
            // on another.
            int commonMargin = 20;
            foreach (var field in fieldList)
            {
                if (field.FieldType == FormFieldType.Field)
                {

                    if (field is FormGeneralFieldInfo)
                    {
                        var generalField = field as FormGeneralFieldInfo;
                        if (generalField.CommonFieldType == FormGeneralFieldType.PageNumber)
                        {
                            var pageNumberControl = new RFPageNumber { Margin = new Thickness(commonMargin, commonMargin, 0, 0) };
                            // With no active view part the control is not added and no undo action
                            // is recorded, but the margin still advances.
                            if (ActiveViewPart != null)
                            {
                                var action = new RFUndoAction { Undo = () => ActiveViewPart.Children.Remove(pageNumberControl) };

                                actionList.Add(action);

                                ActiveViewPart.Children.Add(pageNumberControl);
                            }
                            commonMargin += 20;
                        }
                    }
                    else if(field is FormBarcodeFieldInfo)
                    {
                        // The fixed height of 65 is used because, unlike data-bound labels,
                        // barcode fields copy no size from the field info.
                        var barcodeLabel = new FormBarcodeLabel
                        {
                            DataField = field.PropertyName, 
                            TextField = ((FormBarcodeFieldInfo)field).BarcodeDisplayTextProperty,  
                            Mode = ViewMode.Design,
                            Margin = new Thickness(commonMargin, commonMargin, 0, 0),
                            FormControlPrintOption = field.PrintOption,
                            Height = 65
                        };

                        if (ActiveViewPart != null)
                        {
                            var action = new RFUndoAction { Undo = () => ActiveViewPart.Children.Remove(barcodeLabel) };

                            actionList.Add(action);

                            ActiveViewPart.Children.Add(barcodeLabel);
                        }
                        commonMargin += 20;
                    }
                    else
                    {
                        // Only DataField, mode, position, print option and format string are set
                        // here. The checks that follow copy each remaining field setting only when
                        // it differs from its default, so unset values keep the label's own
                        // defaults and any style applied later.
                        var dataBoundLabel = new FormDataBoundLabel
                        {
                            DataField = field.PropertyName,
                            Mode = ViewMode.Design,
                            Margin = new Thickness(commonMargin, commonMargin, 0, 0),
                            FormControlPrintOption = field.PrintOption,
                             DataFormatString = field.BindingStringFormat
                        };

                        // The converter type is created by reflection. If construction throws, the
                        // error is logged and the label stays without a converter. A type that
                        // does not implement IValueConverter is ignored silently.
                        if (field.BindingValueConverterType != null)
                        {
                            try
                            {
                                var converter = Activator.CreateInstance(field.BindingValueConverterType) as IValueConverter;
                                if (converter != null)
                                {
                                    dataBoundLabel.BindingValueConverter = converter;
                                }
                            }
                            catch (Exception exception)
                            {
                                RFLogger.LogError(exception);
                            }
                        }
                        if (field.FieldWidth > 0)
                        {
                            dataBoundLabel.Width = field.FieldWidth;
                        }
                        if (field.FieldHeight > 0)
                        {
                            dataBoundLabel.Height = field.FieldHeight;
                        }
                        if (field.FontSize > 0)
                        {
                            dataBoundLabel.FontSize = field.FontSize;
                        }
                        if (field.FontWeight != dataBoundLabel.FontWeight)
                        {
                            dataBoundLabel.FontWeight = field.FontWeight;
                        }
                        if (field.Border != new Thickness(0))
                        {
                            dataBoundLabel.BorderThickness = field.Border;
                        }
                        if (field.BorderBrush != Brushes.Transparent)
                        {
                            dataBoundLabel.BorderBrush = field.BorderBrush;
                        }
                        if (field.TextWraping != TextWrapping.NoWrap)
                        {
                            dataBoundLabel.TextWrapping = field.TextWraping;
                        }
                        if (field.BackgroundBrush != Brushes.Transparent)
                        {
                            dataBoundLabel.Background = field.BackgroundBrush;
                        }
                        if (field.ForegroundBrush != Brushes.Black)
                        {
                            dataBoundLabel.Foreground = field.ForegroundBrush;
                        }
                        if (field.FontFamily != dataBoundLabel.FontFamily)
                        {
                            dataBoundLabel.FontFamily = field.FontFamily;
                        }
                        // Left is the default alignment and is skipped. Otherwise the field's
                        // horizontal content alignment is turned into a text alignment, and
                        // Stretch has no text equivalent, so it falls back to Left.
                        if (field.HorizontalContentAlignment != HorizontalAlignment.Left)
                        {
                            switch (field.HorizontalContentAlignment)
                            {
                                case HorizontalAlignment.Left:
                                    dataBoundLabel.TextAlignment = TextAlignment.Left;
                                    break;
                                case HorizontalAlignment.Center:
                                    dataBoundLabel.TextAlignment = TextAlignment.Center;
                                    break;
                                case HorizontalAlignment.Right:
                                    dataBoundLabel.TextAlignment = TextAlignment.Right;
                                    break;
                                case HorizontalAlignment.Stretch:
                                    dataBoundLabel.TextAlignment = TextAlignment.Left;
                                    break;
                            }
                        }
                        // SetResourceReference resolves the style by key at runtime, so a style
                        // defined higher in the resource tree applies and later changes to that
                        // resource are picked up.
                        if (!String.IsNullOrEmpty(field.StyleKey))
                        {
                            dataBoundLabel.SetResourceReference(StyleProperty, field.StyleKey);
                        }
                        if (ActiveViewPart != null)
                        {
                            var action = new RFUndoAction
                                { Undo = () => ActiveViewPart.Children.Remove(dataBoundLabel) };

                            actionList.Add(action);

                            ActiveViewPart.Children.Add(dataBoundLabel);
                        }
                        commonMargin += 20;
                    }
                }
            }
            ((RFDesignService)SelectionService).WorkSpaceViewModel.UndoMgr.CreateSimpleUndoList(
                        UndoModes.UndoRedo, actionList);
        }

        /// <summary>
        /// Creates a FormTable bound to the collection named in the parameter, which must be a
        /// FormDataTableInfo of type Table. The table is placed at a fixed (100,100) margin in the
        /// first sub form placeholder of the body, or in the body itself when there is none. The
        /// registered undo removes the table from whatever Panel holds it at undo time, so it still
        /// works if the table has been moved to another container.
        /// </summary>
        private void InsertTableCommandExecuted(RFCommandExecutedEventArgs e)
        {
                    var tableInfo = e.CommandParameter as FormDataTableInfo;
                    if (tableInfo != null && tableInfo.FieldType == FormFieldType.Table)
                    {
                        var formTable = new FormTable
                        {
                            Mode = ViewMode.Design,
                            DataCollection = tableInfo.PropertyName,
                            ShowColumnHeaders = tableInfo.ShowColumnHeaders
                        };

                        if (tableInfo.FieldWidth > 0)
                        {
                            formTable.Width = tableInfo.FieldWidth;
                        }
                        if (tableInfo.FieldHeight > 0)
                        {
                            formTable.Height = tableInfo.FieldHeight;
                        }
                        // The style is applied only when StyleKey is not null. An empty key still
                        // goes through here, unlike the IsNullOrEmpty check used for labels.
                        if (tableInfo.StyleKey != null)
                        {
                            formTable.SetResourceReference(StyleProperty, tableInfo.StyleKey);
                        }

                        formTable.Margin = new Thickness(100, 100, 0, 0);

                        if (BodyItems.OfType<SubFormViewPlaceHolder>().FirstOrDefault(s => s != null) is SubFormViewPlaceHolder subViewItem)
                        {
                            subViewItem.Children.Add(formTable);
                        }
                        else
                        {
                            BodyItems.Add(formTable);
                        }

                        ((RFDesignService)SelectionService).WorkSpaceViewModel.UndoMgr.CreateSimpleUndo(UndoModes.UndoRedo, 
                                                                                              () => (formTable.Parent as Panel)?.Children.Remove(formTable));
                    }
        }

        /// <summary>
        /// Parses the parameter case-insensitively as a PageNumberFormat and applies it to every
        /// selected RFPageNumber. Other selected items are ignored.
        /// </summary>
        private void FormatPageNumberCommandExecuted(RFCommandExecutedEventArgs e)
        {
            if (e.CommandParameter != null)
            {
                var pageNumberFormat = (PageNumberFormat)Enum.Parse(typeof(PageNumberFormat),
                    e.CommandParameter.ToString(), true);
                var pageNumbers = SelectionService.SelectedComponents().OfType<RFPageNumber>();
                if (pageNumbers.Any())
                {
                    foreach (var pageNumber in pageNumbers)
                    {
                        pageNumber.PageNumberFormat = pageNumberFormat;
                    }
                }
            }
        }

        /// <summary>
        /// Inserted images always go straight into the body items, never into a sub form
        /// placeholder or the active view part.
        /// </summary>
        protected override void OnImageInserting(RFImage image)
        {
            BodyItems.Add(image);
        }

        #endregion
        #region Constructor
        /// <summary>
        /// The parameterless constructor opens the view in design mode.
        /// </summary>
        public FormView() : this(ViewMode.Design) { }

        /// <summary>
        /// Cells of the Rows × Columns split of the page work area. CreateCells rebuilds the list,
        /// and rendering, watermark placement and container sizing read its (row 0, column 0)
        /// entry.
        /// </summary>
        private readonly List<ViewPartCell> _formViewCells = new List<ViewPartCell>();

        /// <summary>
        /// Hooks the body's control-collection event so that new controls get snapping settings. It
        /// then sets defaults: the margin named Normal if one exists, visible grid lines, a 0.1 cm
        /// grid and snapping on. Setting SnapControlsToGrid runs UpdateSnapToGridState right away.
        /// </summary>
        public FormView(ViewMode mode) : base(mode)
        {
            //Handle Form Control Changing event on Body
            ((RFDesignerCanvas)ViewParts.Body).FormControlCollectionChanged += BodyFormControlCollectionChanged; 
            // SingleOrDefault expects at most one margin named Normal. If there is none, the page
            // margin stays at its inherited value and MarginName is not set.
            var defaultMargin = RFPageInfoFactory.GetPageMargins().SingleOrDefault(m=>m.Name == PageMarginName.Normal);
            if (defaultMargin != null)
            {
                this.PageMargin = defaultMargin.Value;
                MarginName = defaultMargin.Name;
            }
            ShowGridLines = true;
            FormGridSize = new FormGridSizeDef()
            {
                Unit = Windows.FormGridSizeUnit.cm,
                Size = SmallDashThickness
            };
            SnapControlsToGrid = true;
            // Some setup is deferred to Loaded, when the view parts and template are in place.
            this.Loaded += FormViewLoaded;

        }

        /// <summary>
        /// Makes the body the target for inserted fields, then clears right and bottom margins on
        /// all form elements so that each one is positioned by its left and top only.
        /// </summary>
        private void FormViewLoaded(object sender, RoutedEventArgs e)
        {
            ActiveViewPart = ViewParts.Body;
            CheckMarginProperty();
        }

        /// <summary>
        /// Runs for the body and for every sub form placeholder it subscribes. A newly added
        /// snappable control gets the current snap flag and the grid step in pixels. For example,
        /// with the default 0.1 cm grid the step is 0.1 / (2.54/96) ≈ 3.78 px. A newly added sub
        /// form also has its margin snapped, passes the settings to its existing children, and
        /// subscribes this handler so that later additions inside it are handled the same way.
        /// </summary>
        private void BodyFormControlCollectionChanged(object sender, RFControlCollectionChangedEventAgrs e)
        {
            var snappedIControlTobeAdded = e.RFControlAdded as ISnapableControl;
            if (snappedIControlTobeAdded != null)
            {
                //Reset snap to grid
                snappedIControlTobeAdded.SnapToFormGrid = SnapControlsToGrid;
                // 96 device-independent pixels make one inch, which is 2.54 cm, so this is the
                // number of centimetres per pixel. Dividing a size in cm by it gives pixels: 1 cm
                // ≈ 37.8 px.
                var cmPerPixel = 2.54 / 96;
                var gridSize = FormGridSizeInCM / cmPerPixel;
                snappedIControlTobeAdded.SnappingGridSizeInPx = gridSize;

                //Check for Sub Form View
                var subFormView = e.RFControlAdded as SubFormViewPlaceHolder;
                //Add snapping for subform view now
                if (subFormView != null)
                {
                    if (SnapControlsToGrid)
                    {
                        PerformSnapToGridForSubFormViews(subFormView);
                    }
                    var subFormViewChildItems = subFormView.Children.OfType<IFormControl>();
                    //Handle snapping of the child items
                    if (subFormViewChildItems.Any())
                    {
                        foreach (var formControl in subFormViewChildItems)
                        {
                            // The children found here are treated as snappable and their settings
                            // are set directly.
                            var snappedChildItem = (ISnapableControl)formControl;
                            snappedChildItem.SnapToFormGrid = SnapControlsToGrid;
                            snappedChildItem.SnappingGridSizeInPx = FormGridSizeInCM / cmPerPixel;
                        }
                    }
                    //Handle Control Change event for childitems inside sub form
                    subFormView.FormControlCollectionChanged += BodyFormControlCollectionChanged;
                }
            }
            // Handled separately from additions, so one event can both add and remove.
            // Unsubscribing keeps a removed sub form from still calling into this view.
            var removedSubFormView = e.RFControlRemoved as SubFormViewPlaceHolder;
            if (removedSubFormView != null)
            {
                //Unsubscribe the form collection changed events
                removedSubFormView.FormControlCollectionChanged -= BodyFormControlCollectionChanged;
            }
        }

        /// <summary>
        /// A null margin is ignored. Otherwise the margin value and its name are both taken from
        /// the argument, so the two stay in step.
        /// </summary>
        public void SetPageMargin(RFPageMargin pageMargin)
        {
            if (pageMargin == null) return;

            PageMargin = pageMargin.Value;
            MarginName = pageMargin.Name;
        }

        /// <summary>
        /// Header, body and footer form controls combined. The body part comes from FormControls,
        /// so every read also recomputes the MarginToView values and includes sub form children.
        /// Union removes duplicates, so a control is listed once even if reached twice.
        /// </summary>
        private IEnumerable<IFormControl> AllFormElements
        {
            get
            {
                return HeaderItems.OfType<IFormControl>().Union(FormControls).Union(FooterItems.OfType<IFormControl>());
            }
        }

        /// <summary>
        /// The data-bound subset of AllFormElements. It is what OnViewDataContextChanged feeds the
        /// data model to.
        /// </summary>
        private IEnumerable<IFormDataBoundControl> AllDataControls
        {
            get
            {
                return AllFormElements.OfType<IFormDataBoundControl>();
            }
        }

        /// <summary>
        /// Copies the view's Mode onto each form element. Because AllFormElements includes sub form
        /// children, nested controls also switch.
        /// </summary>
        private void SetControlsMode()
        {
            AllFormElements.ForEach(c => c.Mode = Mode);
        }

        /// <summary>
        /// After the base handles the change, the new mode is pushed to controls, margins are
        /// normalised and the multi-cell container is resized. Then the form data view model and
        /// the workspace view model are brought into line. The workspace is rebound only when its
        /// mode actually differed, so setting the same mode does not trigger a rebind.
        /// </summary>
        public override void OnViewModeChanged(DependencyObject view, DependencyPropertyChangedEventArgs args)
        {
            base.OnViewModeChanged(view, args);

            SetControlsMode();
            CheckMarginProperty();
            SetMulticellBasedViewTemplate();
            //Set FormView's Datacontext is also updated.
            var dataViewModel = DataViewModel as IFormDataViewModel;
            if (dataViewModel != null)
            {
                if (dataViewModel.Mode != Mode)
                    dataViewModel.Mode = Mode;
            }

            var workspaceViewModel = WorkspaceViewModel as IFormWorkspaceViewModel;
            if (workspaceViewModel == null)
                return;

            if (workspaceViewModel.Mode == Mode)
                return;

            workspaceViewModel.Mode = Mode;
            workspaceViewModel.Rebind();
        }

        /// <summary>
        /// Hands the form data view model's model to every data-bound form control. When
        /// DataContext becomes null it returns early, so the controls keep their previous data
        /// model.
        /// </summary>
        protected override void OnViewDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnViewDataContextChanged(e);
            if (DataContext == null)
                return;

            var dataViewModel = DataViewModel as IFormDataViewModel;
            if (dataViewModel != null)
            {
                IRFDataModel dataModel = dataViewModel.Model;

                AllDataControls.ForEach(a => a.FormDataContext = dataModel);
            }
        }

        /// <summary>
        /// Read by OnRender. When false, no grid is drawn even in design mode.
        /// </summary>
        public bool ShowGridLines
        {
            get; set;
        }

        public FormGridSizeDef FormGridSize { get; set; }

        /// <summary>
        /// The grid step in centimetres. When the size is not in cm, or no size is set, it falls
        /// back to 1.0. Every pixel conversion and the density check in OnRender rely on this
        /// value.
        /// </summary>
        public double FormGridSizeInCM
        {
            get
            {
                if (FormGridSize != null && FormGridSize.Unit == FormGridSizeUnit.cm)
                    return FormGridSize.Size;
                return 1.0;
            }
        }

        /// <summary>
        /// The setter acts only on a real change and then re-applies the snap state to every
        /// control and sub form. Assigning the current value does nothing.
        /// </summary>
        public bool SnapControlsToGrid
        {
            get { return _snapControlsToGrid; }
            set
            {
                if (_snapControlsToGrid != value)
                {
                    _snapControlsToGrid = value;
                    UpdateSnapToGridState();
                }
            }
        }

        /// <summary>
        /// Moves a sub form's top-left corner to the nearest grid point, using the grid step in
        /// pixels. The right and bottom margins are reset to zero. It does nothing while snapping
        /// is off.
        /// </summary>
        private void PerformSnapToGridForSubFormViews(SubFormViewPlaceHolder subView)
        {
            if (SnapControlsToGrid == false)
                return;

            var currentMargin = subView.Margin;
            var cmPerPixel = 2.54 / 96;
            var gridSize = FormGridSizeInCM / cmPerPixel;
            // IEEERemainder rounds the quotient to the nearest integer, so the remainder lies
            // within half a grid step of zero. Subtracting it moves each edge to the nearest
            // grid line. For example, with a 37.8 px grid, a top of 50 gives a remainder of 12.2,
            // so the top becomes 37.8, and a left of 70 gives -5.6, so the left becomes 75.6.
            var topRemainder = Math.IEEERemainder(currentMargin.Top, gridSize);
            var leftRemainder = Math.IEEERemainder(currentMargin.Left, gridSize);
            currentMargin = new Thickness(currentMargin.Left - leftRemainder, currentMargin.Top - topRemainder, 0, 0);
            subView.Margin = currentMargin;
        }

        /// <summary>
        /// Passes the current snap flag and grid step in pixels to each sub form placeholder in the
        /// body and snaps its position. It then does the same for every form element, including sub
        /// form children. Each element is cast to ISnapableControl, so every IFormControl reached
        /// here is expected to implement it.
        /// </summary>
        public void UpdateSnapToGridState()
        {
            //Apply the same setting to all my children.
            var allFormElements = AllFormElements;
            foreach (var child in BodyItems.OfType<SubFormViewPlaceHolder>())
            {
                child.SnapToFormGrid = SnapControlsToGrid;
                child.SnappingGridSizeInPx = FormGridSizeInCM / (2.54 / 96);
                PerformSnapToGridForSubFormViews(child);
                var subViewFormElements = child.Children.OfType<IFormControl>();
                if (subViewFormElements.Any())
                {
                    // FormControls already includes sub form children, so Union matters here: it
                    // removes the duplicates so that each control is updated once.
                    allFormElements = allFormElements.Union(subViewFormElements);
                }
            }

            foreach (ISnapableControl snapChild in allFormElements)
            {
                snapChild.SnapToFormGrid = SnapControlsToGrid;
                snapChild.SnappingGridSizeInPx = FormGridSizeInCM / (2.54 / 96);
            }
        }

        /// <summary>
        /// Draws the grid only in design mode with ShowGridLines on. The area is the page minus its
        /// margins, and drawing starts at the top-left of the margin. In a multi-cell view the
        /// height is limited to the first cell and the width to the body. For example, on a 0.1 cm
        /// grid lines are spaced ≈ 3.78 px apart.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (Mode != ViewMode.Design)
                return;

            if (!ShowGridLines) return;

            //Capture the outer size to accomodate for cell based views
            var actualWidth = ActualWidth - (PageMargin.Left + PageMargin.Right);
            // Start with the area inside the page margins.
            var actualHeight = ActualHeight - (PageMargin.Top + PageMargin.Bottom);

            // The first cell is looked up only when there is more than one row or column and cells
            // have been built. Otherwise the full margin-inset area is used.
            if (Rows > 1 || Columns > 1)
            {
                if (_formViewCells != null && _formViewCells.Count > 0)
                {
                    var firstCell = _formViewCells.FirstOrDefault(c => c.ColumnIndex == 0 && c.RowIndex == 0);
                    if (firstCell != null)
                    {
                        actualHeight = firstCell.Height;
                        actualWidth = ViewParts.Body.ActualWidth;
                    }
                }
            }

            // The grid step is converted to pixels with ToPx, and that value is used as the line
            // spacing and as the gap in the dotted pen.
            var gridSize = FormGridSizeInCM.ToPx();

            //Start the ball rolling before continuing to draw.
            //NOTE: This makes all subsequent calls to draw relative to new position.
            //DO NOT TAKE THIS ENTIRE LINE OUT!!!!
            //We should draw grid lines from here - not from the top of the window
            drawingContext.PushTransform(new TranslateTransform(PageMargin.Left, PageMargin.Top));

            var brush = new SolidColorBrush(Colors.Gray) { Opacity = GridLineBrushOpacityLevel1 };
            var pen = new Pen(brush, GridLinePenThickness);
            // A 0.1 dash followed by a gap of one grid step, drawn with round caps, makes each
            // vertical line a row of dots about one grid step apart. The vertical lines alone
            // therefore give a dot lattice, and no horizontal lines are needed.
            pen.DashStyle = new DashStyle(new List<double> { SmallDashThickness, gridSize }, 0);
            pen.DashCap = PenLineCap.Round;

            //Can't be drawing too many lines to scree as the app will become too slow.
            bool densityCheck = FormGridSizeInCM >= MinimumBoxLimit; //0.5

            // For example, a 0.1 cm grid stays dotted with vertical lines only, while a 0.5 cm or
            // 1 cm grid uses dashed lines in both directions.
            if (densityCheck)
            {
                //Change to dash from dots if we are dealing with larger spacings.
                brush.Opacity = GridLineBrushOpacityLevel2;
                pen.DashStyle = DashStyles.Dash;
            }

            //Columns - vertical lines
            for (double i = 0; i < actualWidth; i += gridSize)
            {
                // Each line runs the full height of the area being drawn.
                drawingContext.DrawLine(pen, new Point(i, 0), new Point(i, actualHeight));
            }

            // Horizontal lines are drawn only for the coarser grid. The dotted grid already shows
            // the rows through its dots.
            if (densityCheck)
            {
                //Rows - horizontal lines
                for (double i = 0; i < actualHeight; i += gridSize)
                {
                    drawingContext.DrawLine(pen, new Point(0, i), new Point(actualWidth, i));
                }
            }

            // Removes the translate pushed above so that later drawing on this context is not
            // offset by the page margin.
            drawingContext.Pop();
        }

        /// <summary>
        /// Draws the watermark, if there is one, centred on the view. In a multi-cell view it is
        /// centred on the first cell plus the page margins, so it covers one page-sized cell
        /// instead of the whole view. Text watermarks can be rotated by -45° around that centre,
        /// and picture watermarks are stretched over the same area at their own opacity.
        /// </summary>
        protected override void RenderWaterMark(DrawingContext dc)
        {
            if (Watermark != null)
            {
                //Do we need to move the start up above the content area. E.g. over the header area.
                var actualHeight = ActualHeight;
                var actualWidth = ActualWidth;

                if (Rows > 1 || Columns > 1)
                {
                    if (_formViewCells != null)
                    {
                        var firstCell = _formViewCells.FirstOrDefault(c => c.ColumnIndex == 0 && c.RowIndex == 0);
                        if (firstCell != null)
                        {
                            // The margins are added back to the first cell's size so that the
                            // watermark area matches one page, margins included.
                            actualHeight = firstCell.Height + (PageMargin.Top + PageMargin.Bottom);
                            actualWidth = firstCell.Width + (PageMargin.Left + PageMargin.Right);
                        }
                    }
                }

                if (Watermark is RFTextWatermark)
                {
                    var tw = Watermark as RFTextWatermark;
                    if (tw.IsDiagonal)
                    {
                        // The rotation centre equals the text centre used below, so diagonal text
                        // turns in place. The matching Pop after DrawText keeps the rotation from
                        // affecting later drawing.
                        dc.PushTransform(new RotateTransform(-45, actualWidth / 2,actualHeight / 2));
                    }
                    // The watermark colour is read from a SolidColorBrush and a new brush is made
                    // with the watermark's opacity, so the shared TextColor brush is not changed.
                    var textBrush = new SolidColorBrush(((SolidColorBrush)tw.TextColor).Color) { Opacity = tw.Opacity };

                    FormattedText formattedText = new FormattedText(tw.Text,
                        CultureInfo.CurrentUICulture,
                        FlowDirection.LeftToRight,
                        new Typeface(tw.FontFamily, FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                        tw.FontSize,
                        textBrush, VisualTreeHelper.GetDpi(this).PixelsPerDip);

                    // Subtracting half the text size from the area centre centres the text. For
                    // example, a 200 × 40 text in an 800 × 1000 area starts at (300, 480).
                    dc.DrawText(formattedText, new Point(actualWidth / 2 - formattedText.Width / 2,
                                actualHeight / 2 - formattedText.Height / 2));
                    if (tw.IsDiagonal)
                    {
                        dc.Pop();
                    }
                }
                else if (Watermark is RFPictureWatermark)
                {
                    var pw = Watermark as RFPictureWatermark;
                    // PushOpacity must be balanced by the Pop after DrawImage, or the opacity
                    // would carry over to everything drawn afterwards.
                    dc.PushOpacity(pw.Opacity);
                    dc.DrawImage(pw.Image, new Rect(0, 0,
                                      actualWidth,
                                      actualHeight));
                    dc.Pop();
                }
            }
        }

        /// <summary>
        /// Number of cell rows on the page, 1 by default. Changes go through
        /// FormViewRowsPropertyChanged to the virtual OnRowsPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty RowsProperty = DependencyProperty.Register("Rows", typeof(int),
                                                                         typeof(FormView),
                                                                         new UIPropertyMetadata(1,
                                                                         new PropertyChangedCallback(
                                                                         FormViewRowsPropertyChanged)));

        public int Rows
        {
            get
            {
                return (int)GetValue(RowsProperty);
            }
            set
            {
                SetValue(RowsProperty, value);
            }
        }

        /// <summary>
        /// The static callback sends the change to the instance handler, and ignores any owner that
        /// is not a FormView.
        /// </summary>
        private static void FormViewRowsPropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var view = dObj as FormView;
            if (view != null)
            {
                view.OnRowsPropertyChanged(dObj, e);
            }
        }

        /// <summary>
        /// Passes the new row count to the body and repaints it. Cell creation is queued on the
        /// dispatcher at Loaded priority, so it runs after the work already pending at higher
        /// priority, such as layout, instead of inside the property change. When Rows and Columns
        /// both change, CreateCells is queued twice, and each run rebuilds the list from scratch.
        /// </summary>
        protected virtual void OnRowsPropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            if (ViewParts.Body != null)
            {
                ViewParts.Body.Rows = Rows;
                ViewParts.Body.InvalidateVisual();
                //Create the cells when the view invalidates.
                ViewParts.Body.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)CreateCells);
            }
        }

        /// <summary>
        /// The page size less the left+right and top+bottom margins. CreateCells divides this area
        /// into cells.
        /// </summary>
        private Size PageWorkAreaSize
        {
            get
            {
                return new Size(PageSize.Width - (PageMargin.Left + PageMargin.Right),
                                PageSize.Height - (PageMargin.Top + PageMargin.Bottom));
            }
        }

        /// <summary>
        /// Splits the work area into Rows × Columns equal cells, stored row by row. For example, a
        /// 700 × 1000 area with 2 columns and 4 rows gives 350 × 250 cells, and cell (row 1, column
        /// 1) sits at Left 350, Top 250. If either count is zero or less, the old cells are kept
        /// but still handed to the body. The body and view are then repainted and the container is
        /// resized.
        /// </summary>
        public void CreateCells()
        {
            if (Columns > 0 && Rows > 0)
            {
                // The list is cleared before filling because it is rebuilt on every call.
                _formViewCells.Clear();

                var cellWidth = PageWorkAreaSize.Width / Columns;
                var cellHeight = PageWorkAreaSize.Height / Rows;

                for (int row = 0; row < Rows; row++)
                {
                    for (int col = 0; col < Columns; col++)
                    {
                        var cell = new ViewPartCell
                            {
                                ColumnIndex = col,
                                RowIndex = row,
                                Left = cellWidth * col,
                                Top = cellHeight * row,
                                Width = cellWidth,
                                Height = cellHeight
                            };
                        _formViewCells.Add(cell);
                    }
                }
            }
            // The body receives the same list instance, so it sees any later rebuild as well.
            ViewParts.Body.Cells = _formViewCells;
            ViewParts.Body.InvalidateVisual();
            InvalidateVisual();
            SetMulticellBasedViewTemplate();
        }

        /// <summary>
        /// Number of cell columns, 1 by default. It works like RowsProperty and ends up in
        /// OnColumnsPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(int),
                                                                         typeof(FormView),
                                                                         new UIPropertyMetadata(1,
                                                                         new PropertyChangedCallback(
                                                                         FormViewColumnsPropertyChanged)));

        public int Columns
        {
            get
            {
                return (int)GetValue(ColumnsProperty);
            }
            set
            {
                SetValue(ColumnsProperty, value);
            }
        }

        /// <summary>
        /// Like FormViewRowsPropertyChanged, it sends the change to the instance, and only when the
        /// owner is a FormView.
        /// </summary>
        private static void FormViewColumnsPropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var view = dObj as FormView;
            if (view != null)
            {
                view.OnColumnsPropertyChanged(dObj, e);
            }
        }

        /// <summary>
        /// Mirrors OnRowsPropertyChanged for columns: it updates the body, repaints it and queues
        /// CreateCells at Loaded priority.
        /// </summary>
        protected virtual void OnColumnsPropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            if (ViewParts.Body != null)
            {
                ViewParts.Body.Columns = Columns;
                ViewParts.Body.InvalidateVisual();
                //Create the cells when the view invalidates.
                ViewParts.Body.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, (Action)CreateCells);
            }
        }

        /// <summary>
        /// The setter is internal, so only this assembly can assign the model type.
        /// </summary>
        public virtual Type DataModelType { get; internal set; }

        /// <summary>
        /// Backs PrintOnlyOnOnePage, which defaults to false. No change callback is registered.
        /// </summary>
        public static readonly DependencyProperty PrintOnlyOnOnePageProperty = DependencyProperty.Register("PrintOnlyOnOnePage", typeof(bool), typeof(FormView),
        new UIPropertyMetadata(false));

        /// <summary>
        /// Hides the header and footer containers and the body container's header, setting that
        /// header's height to zero so that it takes up no space. It then stores the
        /// PART_viewContainerBorder template part, which SetMulticellBasedViewTemplate resizes.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            //Header/Footer - Required only for design mode
            if (this.HeaderAreaContainer != null)
                this.HeaderAreaContainer.Visibility = Visibility.Collapsed;
            if (this.FooterAreaContainer != null)
                this.FooterAreaContainer.Visibility = Visibility.Collapsed;
            if (this.BodyAreaContainer != null)
            {
                if (this.BodyAreaContainer.Header is FrameworkElement headerEle)
                {
                    headerEle.Visibility = Visibility.Collapsed;
                    headerEle.Height = 0;
                }
            }
            // If the template has no element with this name, the border stays null and multi-cell
            // sizing is skipped.
            ViewContainerBorder = Template.FindName("PART_viewContainerBorder", this) as Border;
        }

        private Border ViewContainerBorder
        {
            get; set;
        }

        /// <summary>
        /// In design mode with more than one row or column, shrinks the view container to the first
        /// cell plus padding and pins it to the top-left, so the designer edits a single cell. It
        /// does nothing until both the template border and the cells exist. It is called from
        /// CreateCells and on mode changes.
        /// </summary>
        private void SetMulticellBasedViewTemplate()
        {
            if (Mode == ViewMode.Design)
            {
                if (Rows > 1 || Columns > 1)
                {
                    if (ViewContainerBorder != null && _formViewCells.Count > 0)
                    {
                        var firstCell = _formViewCells.FirstOrDefault(c => c.ColumnIndex == 0 && c.RowIndex == 0);
                        if (firstCell != null)
                        {
                            ViewContainerBorder.HorizontalAlignment = HorizontalAlignment.Left;
                            ViewContainerBorder.VerticalAlignment = VerticalAlignment.Top;
                            ViewContainerBorder.Height = firstCell.Height + (Padding.Top + Padding.Bottom);
                            ViewContainerBorder.Width = firstCell.Width + Padding.Left + Padding.Right;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ensures every form element has zero right and bottom margins and keeps left and top,
        /// since those two alone position a control. For example, a margin of (30,40,10,5) becomes
        /// (30,40,0,0). Elements whose right and bottom margins are already zero are skipped.
        /// </summary>
        private void CheckMarginProperty()
        {
            var formElements = AllFormElements;
            if(formElements != null)
            {
                foreach (var child in formElements)
                {
                    var element = child as FrameworkElement;
                    if (element != null)
                    {
                        if (element.Margin.Right == 0 && element.Margin.Bottom == 0)
                        {
                            continue;
                        }

                        var currentMargin = element.Margin;
                        //Margin.Right should be always '0'.
                        element.Margin = new Thickness(currentMargin.Left, currentMargin.Top, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// True when the page is split into more than one row or more than one column.
        /// </summary>
        public bool IsMultiCellView {
            get
            {
                if (Rows > 1 || Columns > 1)
                    return true;

                return false;
            }
        }

        public bool PrintOnlyOnOnePage
        {
            get { return (bool)GetValue(PrintOnlyOnOnePageProperty); }
            set { SetValue(PrintOnlyOnOnePageProperty, value); }
        }

        /// <summary>
        /// Returns the body's form controls together with every control inside the body's sub form
        /// placeholders. As a side effect it sets MarginToViewProperty on each control to its
        /// position relative to the view. RFLine uses its LeftMargin and TopMargin instead of
        /// Margin. Sub form children are offset by the sub form's margin. For example, a child at
        /// (10,20) in a sub form at (100,50) gets (110,70).
        /// </summary>
        public IEnumerable<IFormControl> FormControls
        {
            get
            {
                // OfType is evaluated lazily, so the returned sequence reflects the body items at
                // the moment it is enumerated. The margins, however, are set only during this
                // call.
                var controls = BodyItems.OfType<IFormControl>();
                foreach (var element in controls.OfType<FrameworkElement>())
                {
                    var controlLine = element as RFLine;
                    if (controlLine != null)
                    {
                        element.SetValue(SubFormViewPlaceHolder.MarginToViewProperty,
                            new Thickness(controlLine.LeftMargin, controlLine.TopMargin, 0, 0));
                        continue;
                    }
                    element.SetValue(SubFormViewPlaceHolder.MarginToViewProperty, element.Margin);
                }
                //need to flat map all the child items inside the subforms.
                //create coordinates and then align those.
                foreach (var subformView in BodyItems.OfType<SubFormViewPlaceHolder>())
                {
                    var subControls = subformView.Children.OfType<IFormControl>();
                    foreach (var element in subControls.OfType<FrameworkElement>())
                    {
                        var controlLine = element as RFLine;
                        if (controlLine != null)
                        {
                            element.SetValue(SubFormViewPlaceHolder.MarginToViewProperty,
                                new Thickness(controlLine.LeftMargin + subformView.Margin.Left, controlLine.TopMargin + subformView.Margin.Top, 0, 0));
                            continue;
                        }
                        var subFormChildItemMargin = new Thickness(element.Margin.Left + subformView.Margin.Left, element.Margin.Top + subformView.Margin.Top, 0, 0);
                        element.SetValue(SubFormViewPlaceHolder.MarginToViewProperty,subFormChildItemMargin);
                    }
                    // Union appends the children and removes duplicates, so a control that is both
                    // a body item and a sub form child is listed once.
                    controls = controls.Union(subControls);
                }
                _formControls = controls;
                return _formControls;
            }
        }

        #endregion

        
    }
}
