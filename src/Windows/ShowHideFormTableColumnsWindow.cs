/*
 * Dialog that shows or hides the columns of the one FormTable selected in a form view. The
 * constructor resolves that table through the view's selection service. Once the window has
 * loaded, one entry per non-restricted column of the table's data collection is built, and both
 * list boxes share that entry set. Show and Hide commands only change an entry's Visibility and
 * append an action to a log. The table is left untouched until OK replays the log in order,
 * matching columns by binding path, then refits and redraws the table; Cancel discards the log.
 */
#region Headers

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents.Base;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.Windows.Components;

#endregion

namespace VALNEVIK.Huxley.RF.Forms.Windows
{
    #region ShowHideFormTableColumnsWindow

    /// <summary>
    /// Interaction logic for ShowHideFormTableColumnsWindow.xaml
    /// </summary>
    public partial class ShowHideFormTableColumnsWindow
    {
        #region Fields

        /// <summary>
        /// Replayed in insertion order on OK, so the later action wins. For example, Show then Hide
        /// on a new column first adds it and then removes it again.
        /// </summary>
        private readonly List<AddRemoveColumnAction> _addRemoveColumnActions = new List<AddRemoveColumnAction>();

        /// <summary>
        /// Each entry's Visibility holds the pending state the dialog shows, not the table's
        /// current state.
        /// </summary>
        private readonly List<ColumnInfo> _columnInfoCollection = new List<ColumnInfo>();
        #endregion

        #region Constructors

        /// <summary>
        /// Passes nulls, so no table is resolved and the lists stay empty.
        /// </summary>
        public ShowHideFormTableColumnsWindow() : this(null, null)
        {
        }
        
        /// <summary>
        /// With a null view no table is resolved, no columns load, and OK only closes the dialog.
        /// </summary>
        public ShowHideFormTableColumnsWindow(FormView view, IRFCommandService cmdService)
                : base(cmdService)
        {
            InitializeComponent();
            View = view;
            if (View != null)
            {
                // The as-cast yields null when the view offers no such service; GetSelectedTable
                // then leaves SelectedTable null.
                SelectionService = View.GetService(typeof (IRFComponentSelectionService)) as IRFComponentSelectionService;
                GetSelectedTable();
            }
            // Entries are built when the window's Loaded event fires, not here in the constructor.
            Loaded += ShowHideFormTableColumnsWindow_Loaded;
        }

        #endregion

        #region Properties

        private FormView View { get; set; }

        /// <summary>
        /// Gets or sets the selection service.
        /// </summary>
        private IRFComponentSelectionService SelectionService { get; set; }

        private FormTable SelectedTable { get; set; }
        

        #endregion

        #region Methods

        private void ShowHideFormTableColumnsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LoadAllColumns();
        }

        private void LoadAllColumns()
        {

            // SelectedTable is only set when View is non-null, so the dereference of View below
            // cannot be reached without a view.
            if (SelectedTable == null) return;
            var wspViewModel = View.WorkspaceViewModel as IFormWorkspaceViewModel;
            if (wspViewModel == null)
                return;

            var formTemplateType = wspViewModel.FormTemplate;
            var dataViewModelType = wspViewModel.DataViewModel.DataModelType;

            var tableInfos = DataModelsUtil.GetTableInfos(View.WorkspaceViewModel.Context, formTemplateType,
                                                          dataViewModelType);
            if (tableInfos != null && tableInfos.Count() > 0)
            {
                FormDataTableInfo tableInfo;
                // The table info is picked by matching its PropertyName to the table's
                // DataCollection. If none matches, the lists get no ItemsSource and every command
                // stays disabled.
                if ((tableInfo = tableInfos.FirstOrDefault(t => t.PropertyName == SelectedTable.DataCollection)) != null)
                {
                    // Restricted columns get no entry, so the dialog can neither show nor hide
                    // them.
                    foreach (var colInfo in tableInfo.ColumnsInfo.Where(ci => !ci.IsRestricted))
                    {
                        FormTableColumn column = TableColumnUtils.GetColumn(SelectedTable.Columns, colInfo);
                        // A column that exists on the table but is collapsed is treated as hidden
                        // and gets a fresh column object; showing it later adds that new object
                        // when no column with the same binding path is on the table, and otherwise
                        // makes the table's column visible.
                        if (column != null && column.Visibility == Visibility.Visible)
                        {
                            _columnInfoCollection.Add(new ColumnInfo { Column = column, Visibility = Visibility.Visible });
                        }
                        else
                        {
                            FormTableColumn newColumn = CreateNewColumn(colInfo);
                            _columnInfoCollection.Add(new ColumnInfo { Column = newColumn, Visibility = Visibility.Collapsed});
                        }
                    }

                    // Both lists get the same entries. The CanExecute handlers below read each
                    // entry's Visibility to decide which commands apply.
                    var collectionView = CollectionViewSource.GetDefaultView(_columnInfoCollection);
                    lstAvailableColumns.ItemsSource = collectionView;
                    lstUsedColumns.ItemsSource = collectionView;
                }
            }
        }

        /// <summary>
        /// Builds a column from its data-model description, with the width in pixels. Its
        /// Visibility comes from IsVisible, but OK sets it to Visible before adding the column to
        /// the table.
        /// </summary>
        private static FormTableColumn CreateNewColumn(FormDataColumnInfo colInfo)
        {

            var newFormTableColumn = new FormTableColumn
            {
                Header = colInfo.DisplayName,
                Binding = new Binding(colInfo.PropertyName)
                {StringFormat = colInfo.BindingStringFormat},
                Width = new DataGridLength(colInfo.FieldWidth, DataGridLengthUnitType.Pixel),
                TextWrapping = colInfo.TextWraping,
                ContentAlignment = colInfo.HorizontalContentAlignment,
                Visibility = colInfo.IsVisible ? Visibility.Visible : Visibility.Collapsed,
            };


            // The converter is created through its parameterless constructor. A type that is not
            // an IValueConverter is skipped, and a constructor failure is logged; either way the
            // column keeps its binding without a converter.
            if (colInfo.BindingValueConverterType != null)
            {
                try
                {
                    var binding = newFormTableColumn.Binding as Binding;

                    var valueConverter = Activator.CreateInstance(colInfo.BindingValueConverterType) as IValueConverter;
                    if (valueConverter != null && binding != null)
                    {
                        binding.Converter = valueConverter;
                    }
                }
                catch (Exception ex)
                {
                    RFLogger.LogError(ex);
                }
            }

            return newFormTableColumn;
        }

        /// <summary>
        /// A table is taken only when exactly one component is selected and it is a FormTable. Two
        /// selected components, or one non-table component, leave SelectedTable null.
        /// </summary>
        private void GetSelectedTable()
        {
            if (SelectionService != null)
            {
                IEnumerable<API.Core.Presentation.Components.ISelectableComponent> selection = SelectionService.SelectedComponents();
                if (selection != null && selection.Count() == 1)
                {
                    SelectedTable = selection.ElementAt(0) as FormTable;
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Closes without replaying the log, so no queued change reaches the table.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CanExecute stays false when nothing is selected; Show is enabled only for an entry that
        /// is not visible.
        /// </summary>
        private void btnShow_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (lstAvailableColumns != null)
            {
                var selectedColumn = lstAvailableColumns.SelectedItem as ColumnInfo;
                if (selectedColumn != null)
                {
                    e.CanExecute = selectedColumn.Visibility != Visibility.Visible;
                }
            }
        }

        private void btnShow_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var selectedColumn = lstAvailableColumns.SelectedItem as ColumnInfo;
            if (selectedColumn != null)
            {
                // The recorded column is the table's own column for an entry that was visible on
                // load, and the freshly built one otherwise.
                _addRemoveColumnActions.Add(new AddRemoveColumnAction {Column = selectedColumn.Column, ActionType = ColumnActionType.Add});
                selectedColumn.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hide is enabled only for a selected entry that is currently visible.
        /// </summary>
        private void btnHide_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (lstUsedColumns != null)
            {
                 var selectedColumn = lstUsedColumns.SelectedItem as ColumnInfo;
                if (selectedColumn != null)
                {
                    e.CanExecute = selectedColumn.Visibility == Visibility.Visible;
                }
            }
        }

        private void btnHide_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var selectedColumn = lstUsedColumns.SelectedItem as ColumnInfo;
            if (selectedColumn != null)
            {
                _addRemoveColumnActions.Add(new AddRemoveColumnAction
                                                {Column = selectedColumn.Column, ActionType = ColumnActionType.Remove});
                // Collapsing the entry disables Hide and enables Show for it until OK or Cancel.
                selectedColumn.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Enabled when at least one entry is not visible.
        /// </summary>
        private void btnShowAll_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (lstAvailableColumns != null)
            {
                IEnumerable<bool> hiddenColumn = (from c in lstAvailableColumns.Items.OfType<ColumnInfo>() select c.Visibility != Visibility.Visible);
                e.CanExecute = hiddenColumn.Contains(true);
            }
        }

        private void btnShowAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Every entry is recorded as Add, including ones already visible; on OK these are not
            // added again because their binding path already exists on the table.
            foreach (ColumnInfo col in lstAvailableColumns.Items.OfType<ColumnInfo>())
            {
                _addRemoveColumnActions.Add(new AddRemoveColumnAction() { Column = col.Column, ActionType = ColumnActionType.Add });
                col.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Enabled when at least one entry is visible.
        /// </summary>
        private void btnHideAll_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (lstUsedColumns != null)
            {
                IEnumerable<bool> visibleColumn = (from c in lstUsedColumns.Items.OfType<ColumnInfo>() select c.Visibility == Visibility.Visible);
                e.CanExecute = visibleColumn.Contains(true);
            }
        }

        private void btnHideAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Only the visible entries are recorded as Remove, so a collapsed column the table
            // holds stays on it.
            foreach (ColumnInfo col in lstUsedColumns.Items.OfType<ColumnInfo>().Where(c => c.Visibility == Visibility.Visible))
            {
                _addRemoveColumnActions.Add(new AddRemoveColumnAction() { Column = col.Column, ActionType = ColumnActionType.Remove });
                col.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// With no resolved table the lists hold no entries, so the log is empty and the loop is
        /// skipped.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            foreach (var action in _addRemoveColumnActions)
            {
                if (action.ActionType == ColumnActionType.Add)
                {
                    // Matching is by binding path, not by instance, so a column is never added
                    // twice; a collapsed one the table holds is shown instead.
                    FormTableColumn existing;
                    // When the table has no column with this binding path, the action's own column
                    // is made visible and appended.
                    if ((existing = SelectedTable.Columns.GetColumnIfExists(action.Column)) == null)
                    {
                        action.Column.Visibility = Visibility.Visible;
                        SelectedTable.Columns.Add(action.Column);
                    }
                    else
                    {
                        existing.Visibility = Visibility.Visible;
                    }
                }
                else if (action.ActionType == ColumnActionType.Remove)
                {
                    FormTableColumn col;
                    // The column removed is the table's one with the same binding path, which need
                    // not be the action's instance. If the table has no such column, nothing
                    // happens.
                    if ((col = SelectedTable.Columns.GetColumnIfExists(action.Column)) != null)
                    {
                        SelectedTable.Columns.Remove(col);
                    }
                }
            }
            // The fill column is adjusted and the table redrawn once, after every queued action
            // has been applied.
            SelectedTable?.AdjustFillColumn();
            SelectedTable?.InvalidateVisual();
            Close();
        }

        #endregion

    }

    #endregion
}
