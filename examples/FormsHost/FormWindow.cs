using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Commands;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Forms.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Windows.Components;

namespace FormsHost
{
    /// <summary>
    /// The designer window: the form's view (in design mode) under a bar of the ribbon's commands
    /// and the host's preview, print and save-as-custom buttons. Controls find the workspace
    /// through IRFApplicationWindow.
    /// </summary>
    public class FormWindow : Window, IRFApplicationWindow
    {
        private readonly IFormWorkspaceViewModel _workspace;
        private readonly WrapPanel _bar = new WrapPanel();
        private readonly ScrollViewer _viewHost = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
        private readonly TextBox _customName = new TextBox { Text = "My form", Width = 120, Margin = new Thickness(2) };

        public FormWindow(IFormWorkspaceViewModel workspace)
        {
            _workspace = workspace;
            var ribbon = new FormRibbonWindowViewModel(this, workspace, false);
            // A table's right-click menu takes its commands from the window's ribbon view model.
            DataContext = ribbon;

            Add("Undo", ribbon.UndoCommand);
            foreach (var table in DataModelsUtil.GetTableInfos(workspace.Context, workspace.FormTemplate, workspace.DataViewModel.DataModelType))
            {
                Add("Insert " + table.DisplayName, ribbon.InsertTableCommand, table);
            }
            Add("Grid options", ribbon.ChangeGridOptionsCommand);
            Add("Every page", ribbon.SetPrintOptionEveryPageCommand, FormControlPrintOption.EveryPage);
            Add("First page", ribbon.SetPrintOptionFirstPageCommand, FormControlPrintOption.FirstPage);
            Add("Last page", ribbon.SetPrintOptionLastPageCommand, FormControlPrintOption.LastPage);
            Add("Show/hide columns", ribbon.ShowHideFormTableColumnsCommand);
            Add("Delete table", ribbon.DeleteFormTableCommand);
            Add("Edit headers", ribbon.EditFormTableColumnHeadersCommand, true);
            Add("End header edit", ribbon.EditFormTableColumnHeadersCommand, false);
            Add("Stripes on", ribbon.ToggleFormTableRowsStrippingCommand, true);
            Add("Stripes off", ribbon.ToggleFormTableRowsStrippingCommand, false);
            Add("Page n", ribbon.FormatPageNumberCommand, PageNumberFormat.PageOnly);
            Add("Page count", ribbon.FormatPageNumberCommand, PageNumberFormat.PageCountOnly);
            foreach (var (name, type) in new[] { ("none", TableBorderType.NoBorder), ("outline", TableBorderType.Outline), ("grid", TableBorderType.Grid) })
            {
                Add("Border " + name, ribbon.TableBorderTypeCommand, type);
            }
            foreach (var millimetres in new[] { 0.25, 0.5, 1.0 })
            {
                Add("Border " + millimetres + " mm", ribbon.TableBorderWidthCommand, millimetres);
            }
            foreach (var (name, colour) in new[] { ("black", Colors.Black), ("grey", Colors.Gray), ("blue", Colors.Blue) })
            {
                Add("Border " + name, ribbon.TableBorderColorCommand, colour);
            }
            // The ribbon view model has no command for these; the host's ribbon raises them on the
            // command service directly.
            var commands = (IRFCommandService)workspace.GetService(typeof(IRFCommandService));
            Add("Insert field", () => commands.Execute(RFRibbonCommandName.RFRibbonCommandNameInsertField, null));
            Add("Ignore condition", () => commands.Execute(RFRibbonCommandName.RFRibbonCommandNameControlIgnoreCondition_Print, null));
            Add("Print always", () => commands.Execute(RFRibbonCommandName.RFRibbonCommandNameControlPrintAlways, null));
            Add("Screen only", () => commands.Execute(RFRibbonCommandName.RFRibbonCommandNameControlPrintOnScreenOnly, null));
            if (workspace.View is IHasFormRibbonOptions options)
            {
                _bar.Children.Add((UIElement)options.FormRibbonOptionUI);
            }
            Add("Preview", () => InRunMode(() => _workspace.ShowPreview(true)));
            Add("Print", Print);
            _bar.Children.Add(_customName);
            // The ribbon's save command leaves saving to the host: this saves the form as a custom form.
            Add("Save", SaveAsCustom);

            _viewHost.Content = workspace.View;
            var root = new DockPanel();
            DockPanel.SetDock(_bar, Dock.Top);
            root.Children.Add(_bar);
            root.Children.Add(_viewHost);
            Content = root;
            Title = FormTypesUtil.GetStandardName(workspace.FormTemplate);
            Width = 1000;
            Height = 800;
        }

        public IRFWorkspaceViewModel WorkspaceViewModel => _workspace;

        private void Add(string text, ICommand command, object parameter = null)
        {
            _bar.Children.Add(new Button { Content = text, Command = command, CommandParameter = parameter, Margin = new Thickness(2) });
        }

        private void Add(string text, Action action)
        {
            var button = new Button { Content = text, Margin = new Thickness(2) };
            button.Click += (sender, e) => action();
            _bar.Children.Add(button);
        }

        private void Print()
        {
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            // The workspace lays the view out in a Viewbox of its own to make the document, so the
            // view leaves the window until the document is printed.
            var view = (UIElement)_workspace.View;
            _viewHost.Content = null;
            try
            {
                InRunMode(() =>
                {
                    var document = _workspace.GetPrintViewDocument(1);
                    if (document != null)
                    {
                        dialog.PrintDocument(document.DocumentPaginator, Title);
                    }
                });
            }
            finally
            {
                if (LogicalTreeHelper.GetParent(view) is Viewbox viewbox)
                {
                    viewbox.Child = null;
                }
                _viewHost.Content = view;
            }
        }

        /// <summary>
        /// Runs use with the view in a run mode, which shows the record and no design frames or
        /// sample rows, then puts the view back in Design mode.
        /// </summary>
        private void InRunMode(Action use)
        {
            var view = (RFViewBase)_workspace.View;
            view.Mode = ViewMode.Preview;
            try
            {
                use();
            }
            finally
            {
                view.Mode = ViewMode.Design;
            }
        }

        private void SaveAsCustom()
        {
            // The workspace writes its layout to the stream and has the host's repository keep
            // it as the custom form named CustomName.
            _workspace.CustomName = _customName.Text;
            _workspace.CustomDescription = _customName.Text;
            using (var stream = new MemoryStream())
            {
                _workspace.Save(stream);
            }
        }
    }
}
