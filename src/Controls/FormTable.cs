/*
 * A DataGrid that serves as a table on a form: in Design mode it shows placeholder rows built from
 * its columns' binding paths, and in Display or Print mode it binds ItemsSource to the property
 * path in DataCollection on FormDataContext. On load it removes columns restricted for the current
 * product, region or currency support, wires ribbon commands, and stretches the last visible
 * column to fill the width. For printing, DoPaging groups the realized row containers into
 * FormTablePrintPageCollection pages. IsEditing and SelectTableItem track a single selected header
 * component. Border settings derive outer and inner thicknesses and raise PropertyChanged for
 * non-dependency properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Data.Models;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;
using VALNEVIK.Huxley.RF.Forms.Serialization;
using VALNEVIK.Huxley.RF.Forms.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Windows.Components;
using VALNEVIK.Huxley.RF.Resources.Utilities;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    [RFComponentSerializerProvider(typeof(FormTableSerializer))]
    public partial class FormTable : DataGrid, IFormDataCollectionControl, IFormDataBoundControl, IFormControl, IRFControl, ISnapableControl, IFormTable, INotifyPropertyChanged, IEditibaleControl, IRFShapeControl, IDesignComponent, ISelectableComponent
    {
        /// <summary>
        /// Sets defaults: deletable, a 200x200 starting size, and no user sorting, row resizing or
        /// row adding and deleting. The Loaded handler finishes setup once the control is in a
        /// window.
        /// </summary>
        public FormTable()
        {
            InitializeComponent();

            CanDelete = true;
            // Loaded can fire again each time the control re-enters a visual tree, so
            // FormTableLoaded guards its one-time work with _hasLoaded.
            Loaded += FormTableLoaded;

            Width = 200;
            Height = 200;

            CanUserSortColumns = false;
            CanUserResizeRows = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;

            BorderBrush = Brushes.Gray;
        }

        private void FormTableLoaded(object sender, RoutedEventArgs e)
        {
            // Restricted columns are removed first, so the placeholder data and the width fitting
            // below only see the columns that remain.
            CheckColumnRestrictions();

            // Commands are attached only when the host window's DataContext is a
            // FormRibbonWindowViewModel; otherwise these menu items keep whatever command they
            // already had.
            var window = Window.GetWindow(this);
            if (window != null && window.DataContext is FormRibbonWindowViewModel viewModel)
            {
                mnuShowHideColumns.Command = viewModel.ShowHideFormTableColumnsCommand;
                mnuShowHideRowShading.Command = viewModel.ToggleFormTableRowsStrippingCommand;
                // ShowRowShading is a plain CLR property, so this one-way binding updates only
                // because its setter raises PropertyChanged.
                mnuShowHideRowShading.SetBinding(MenuItem.IsCheckedProperty, new Binding("ShowRowShading") { Source = this, Mode = BindingMode.OneWay });
                mnuDeleteTable.Command = viewModel.DeleteFormTableCommand;
            }

            // Placeholder rows are built on the first load only; later loads keep the current
            // ItemsSource.
            if (!_hasLoaded)
            {
                DisplayDesignTimeData();
                _hasLoaded = true;
            }

            // Runs after the placeholder rows exist, so FixColumnWidth sees HasItems and also
            // resizes star columns.
            FixColumnWidth();
            mnuShowHideTableColumnHeader.IsChecked = ShowColumnHeaders;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Any change to Width refits the last visible column to the new size.
            if (e.Property == WidthProperty)
                FixColumnWidth();
        }

        /// <summary>
        /// Replaces star widths on visible columns with SizeToHeader and forces a layout.
        /// </summary>
        private void SizeStarColumnsToHeader()
        {
            // Hidden columns are skipped and keep their star widths. UpdateLayout then measures
            // synchronously so later ActualWidth reads are current.
            var visibleColumns = Columns.Where(c => c.Visibility == Visibility.Visible);

            foreach (var column in visibleColumns)
            {
                if (column.Width.IsStar)
                    column.Width = DataGridLength.SizeToHeader;
            }

            UpdateLayout();
        }

        /// <summary>
        /// Makes the last visible column, in display order, take all the width the other visible
        /// columns leave. For example, with ActualWidth 200 and visible columns of 50, 60 and 40,
        /// the first two sum to 110, so the last column is set to a fixed 90.
        /// </summary>
        private void FixColumnWidth()
        {
            // Ordering by DisplayIndex makes the last element the column drawn rightmost, not the
            // last one in the Columns collection.
            var visibleColumns = Columns.Where(c => c.Visibility == Visibility.Visible).OrderBy(c => c.DisplayIndex);

            if (!visibleColumns.Any()) return;

            double otherColumnsWidth = 0;

            // Sums the ActualWidth of every visible column except the last.
            for (var i = 0; i < visibleColumns.Count() - 1; i++)
                otherColumnsWidth += visibleColumns.ElementAt(i).ActualWidth;

            var lastColumn = visibleColumns.LastOrDefault();
            // The new width is a fixed pixel DataGridLength, so the last column no longer
            // stretches on its own. Width changes, reorders and border changes call this method
            // again.
            if (lastColumn != null)
                lastColumn.Width = new DataGridLength(ActualWidth - otherColumnsWidth);

            // Forces layout so the new last-column width applies before any star columns are
            // converted.
            UpdateLayout();

            // Star columns are converted to header size only when rows exist.
            if (HasItems)
                SizeStarColumnsToHeader();
        }

        /// <summary>
        /// This is the tunnelling preview event, so any double-click inside the table, including on
        /// cells, turns on header editing before child elements handle it.
        /// </summary>
        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDoubleClick(e);
            IsEditing = true;
        }

        /// <summary>
        /// The changed callback sets grid lines and hands off to OnModeChanged. The coerce callback
        /// returns the value unchanged.
        /// </summary>
        public static DependencyProperty ModeProperty = DependencyProperty.Register("Mode", typeof(ViewMode), typeof(FormTable), new PropertyMetadata(default(ViewMode), OnModePropertyChanged, OnCoerceMode));
        public ViewMode Mode
        {
            get { return (ViewMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        private static void OnModePropertyChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            FormTable formTable = dObj as FormTable;
            if (formTable != null)
            {
                formTable.OnModeChanged(dObj, e);
                // Design mode shows no grid lines; every other mode shows vertical lines only.
                formTable.GridLinesVisibility = formTable.Mode == ViewMode.Design
                                                    ? DataGridGridLinesVisibility.None
                                                    : DataGridGridLinesVisibility.Vertical;
            }
        }

        private static object OnCoerceMode(DependencyObject dObj, object obj)
        {
            return obj;
        }

        /// <summary>
        /// Display and Print replace the placeholder rows with a live binding and end header
        /// editing. Design mode rebuilds the placeholders, but only when at least one column
        /// exists.
        /// </summary>
        protected virtual void OnModeChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            if (Mode == ViewMode.Display || Mode == ViewMode.Print)
            {
                if (!string.IsNullOrEmpty(DataCollection))
                {
                    // Clearing ItemsSource first drops the placeholder DataView or the previous
                    // value before the new binding is attached.
                    ItemsSource = null;

                    // The path is the DataCollection string resolved against FormDataContext. For
                    // example, DataCollection "Lines" binds to FormDataContext.Lines, one-way.
                    var binding = new Binding(DataCollection)
                    {
                        Mode = BindingMode.OneWay,
                        Source = FormDataContext,
                        ConverterCulture = System.Globalization.CultureInfo.CurrentUICulture
                    };
                    SetBinding(ItemsSourceProperty, binding);
                }

                // Setting IsEditing to false also clears the selected header components through
                // OnIsEditingPropertyChanged.
                IsEditing = false;
            }
            else if (Mode == ViewMode.Design && Columns.Count > 0)
                DisplayDesignTimeData();

            // Redraws so OnRender can add or drop the Design-only print-option icon and
            // empty-table hint.
            InvalidateVisual();
        }

        /// <summary>
        /// Set after the first Loaded so the placeholder rows are built only once from
        /// FormTableLoaded.
        /// </summary>
        private bool _hasLoaded;

        public bool CanDesign { get { return true; } }

        public bool CanDelete { get; set; }


        public bool CanSelect
        {
            get { return true; }
        }


        /// <summary>
        /// The setter runs OnIsSelectedChanged only when the value is set through this CLR
        /// property. A binding or a direct SetValue on the shared property skips it.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(ControlsUtility<FormTable>.IsSelectedProperty); }
            set { SetValue(ControlsUtility<FormTable>.IsSelectedProperty, value); OnIsSelectedChanged(); }
        }


        public string RFControlId { get; set; }


        /// <summary>
        /// Holds the object that DataCollection is resolved against in Display and Print modes.
        /// Every change re-runs the rebinding in OnFormDataChanged.
        /// </summary>
        public object FormDataContext
        {
            get { return GetValue(FormDataContextProperty); }
            set { SetValue(FormDataContextProperty, value); }
        }

        public static readonly DependencyProperty FormDataContextProperty =
            DependencyProperty.Register("FormDataContext", typeof(object), typeof(FormTable),
                                        new FrameworkPropertyMetadata(null, OnFormDataContextChanged, OnCoerceFormDataContext));

        /// <summary>
        /// Rebinds only in Display or Print mode with a non-empty DataCollection. In Design mode a
        /// new context leaves the placeholder rows in place.
        /// </summary>
        protected void OnFormDataChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            if ((Mode == ViewMode.Display || Mode == ViewMode.Print) && !string.IsNullOrEmpty(DataCollection))
            {
                // Updates 'ItemsSource' when form context is changed.
                ItemsSource = null;

                // Built the same way as the binding in OnModeChanged, so both paths produce the
                // same binding.
                var binding = new Binding(DataCollection)
                {
                    Mode              = BindingMode.OneWay,
                    Source            = FormDataContext,
                    ConverterCulture  = System.Globalization.CultureInfo.CurrentUICulture
                };
                SetBinding(ItemsSourceProperty, binding);
            }
        }

        private static void OnFormDataContextChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var formTable = dObj as FormTable;
            if (formTable != null)
                formTable.OnFormDataChanged(dObj, e);
        }

        private static object OnCoerceFormDataContext(DependencyObject dObj, object obj)
        {
            return obj;
        }

        /// <summary>
        /// Defaults to an empty string. Its changed callback does nothing, so a new DataCollection
        /// takes effect only at the next Mode or FormDataContext change. CheckColumnRestrictions
        /// also uses it as a property name on the data model type.
        /// </summary>
        public static DependencyProperty DataCollectionProperty = DependencyProperty.Register("DataCollection", typeof(string), typeof(FormTable), new PropertyMetadata(string.Empty, OnDataCollectionChanged, OnCoerceDataCollection));
        public string DataCollection
        {
            get { return GetValue(DataCollectionProperty) as string; }
            set { SetValue(DataCollectionProperty, value); }
        }

        private static void OnDataCollectionChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {

        }

        private static object OnCoerceDataCollection(DependencyObject dObj, object obj)
        {
            return obj;
        }


        #region Print

        /// <summary>
        /// A single collection reused by every paging pass; DoPaging clears it first, so PrintPages
        /// reflects only the latest CalculateRequiredPages call.
        /// </summary>
        private readonly FormTablePrintPageCollection _printPageItems = new FormTablePrintPageCollection();
        public FormTablePrintPageCollection PrintPages
        {
            get { return _printPageItems; }
        }

        /// <summary>
        /// Assigns realized row containers to numbered pages, using the control's own ActualHeight
        /// minus the header as the height of each page.
        /// </summary>
        private void DoPaging()
        {
            FixColumnWidth();

            _printPageItems.Clear();

            // Without any FormTableColumn, the collection stays empty, so PrintPageCount is 0.
            if (!Columns.Where(c=>c is FormTableColumn).Any()) return;

            double headerHeight; 


            if (ShowColumnHeaders)
            {
                // The header presenter is found by a search of this control's visual tree and
                // stored as the page collection's header visual.
                var header = PrintUtiity.GetVisualChild<DataGridColumnHeadersPresenter>(this);
                _printPageItems.TableHeaderVisual = header;

                headerHeight = header != null ? header.ActualHeight : 30; //  30 has been chose as Detail Block Row height
            }
            else
            {
                // A zero-height Border is stored so TableHeaderVisual is never null when headers
                // are hidden.
                _printPageItems.TableHeaderVisual = new Border {Height = 0};
                headerHeight = 0;
            }

            // Every page, including the first, gets the same available height.
            var availableHeight = ActualHeight - headerHeight;

            var remainHeight = availableHeight;

            // A table with no items still yields one empty page.
            if (Items != null && Items.Count > 0)
            {
                var pageIndex = 1;
                _printPageItems.AddNewPage(pageIndex);

                foreach (var item in Items)
                {
                    // ContainerFromItem returns null for rows that have no generated container,
                    // such as virtualized rows, and those rows are left out of every page.
                    var row = ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;

                    if (row == null) continue;

                    var rowHeight = row.ActualHeight;

                    // A row stays on the current page if it fits or whenever the print option is
                    // not FirstLastPage. Only FirstLastPage tables therefore start new pages. For
                    // example, with ActualHeight 200 and a 30 header, 170 is available: two 60
                    // rows leave 50, so a third 60 row moves to page 2, leaving 110.
                    if (rowHeight <= remainHeight || FormControlPrintOption != FormControlPrintOption.FirstLastPage)
                    {
                        _printPageItems.AddDataVisual(pageIndex, row);
                        remainHeight -= rowHeight;
                    }
                    else  // content overflows the avaible space
                    {
                        pageIndex++; // assuming the detail block is not spanning more than 2 pages, this controls aviave space by the another page so no content overflow
                        _printPageItems.AddNewPage(pageIndex);
                        remainHeight = availableHeight;

                        _printPageItems.AddDataVisual(pageIndex, row);
                        remainHeight -= rowHeight;
                    }
                }
            }
            else
            {
                // The single page still gets index 1, matching the first index used in the branch
                // above.
                _printPageItems.AddNewPage(1);
            }
        }

        public int PrintPageCount
        {
            get
            {
                return _printPageItems.Count;
            }
        }

        /// <summary>
        /// Fills PrintPages as a side effect, so call this before reading PrintPages or
        /// PrintPageCount for a print pass.
        /// </summary>
        public int CalculateRequiredPages()
        {
            DoPaging();

            return PrintPageCount;
        }

        /// <summary>
        /// Defaults to FirstLastPage, the only option under which DoPaging breaks rows across
        /// pages. In Design mode OnRender draws an icon for FirstPage or LastPage.
        /// </summary>
        public FormControlPrintOption FormControlPrintOption
        {
            get { return (FormControlPrintOption)GetValue(FormControlPrintOptionProperty); }
            set { SetValue(FormControlPrintOptionProperty, value); }
        }

        public static DependencyProperty FormControlPrintOptionProperty = DependencyProperty.Register("FormControlPrintOption", typeof(FormControlPrintOption), typeof(FormTable), new PropertyMetadata(FormControlPrintOption.FirstLastPage, OnFormControlPrintOptionChanged, OnCoerceFormControlPrintOption));

        /// <summary>
        /// An empty virtual hook, called before the redraw whenever FormControlPrintOption changes.
        /// </summary>
        public virtual void OnPrintOptionChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Redraws after the hook so the Design-mode icon matches the new option.
        /// </summary>
        private static void OnFormControlPrintOptionChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            var formTable = dObj as FormTable;
            if (formTable != null)
            {
                formTable.OnPrintOptionChanged(dObj, e);
                formTable.InvalidateVisual();

            }
        }

        private static object OnCoerceFormControlPrintOption(DependencyObject dObj, object obj)
        {
            return obj;
        }
        #endregion

        #region IFormControl Members

        private bool _showRowShading;
        /// <summary>
        /// A plain CLR property. True sets a new light-gray alternating row brush at 0.65 opacity;
        /// false sets a transparent alternating background.
        /// </summary>
        public bool ShowRowShading
        {
            get { return _showRowShading; }
            set
            {
                _showRowShading = value;

                if (_showRowShading)
                {
                    var brush = new SolidColorBrush { Opacity = 0.65} ;
                    brush.Color = Color.FromArgb(255, 242, 242, 242);

                    AlternatingRowBackground = brush;
                }
                else
                {
                    AlternatingRowBackground = Brushes.Transparent;
                }

                // Raising PropertyChanged here keeps the row-shading menu's IsChecked binding from
                // FormTableLoaded in step.
                if( PropertyChanged != null ) PropertyChanged(this, new PropertyChangedEventArgs("ShowRowShading"));
            }
        }

        public Type DataModelType { get; set; }

        #endregion

        /// <summary>
        /// Rebuilds the placeholder rows from the bound column paths. It does nothing when not in
        /// Design mode, so the live binding of the run modes stays.
        /// </summary>
        private void DisplayDesignTimeData()
        {
            // Builds a DataTable with one text column per distinct, non-empty binding path. It
            // then adds a first row of captions and three empty rows, and binds ItemsSource to the
            // table's default view.
            if (Mode == ViewMode.Design)
            {
                // Both steps are needed: the Items collection must be empty before ItemsSource is
                // set, and any item added straight to Items would make the later assignment throw.
                ItemsSource = null;

                // Show dummy data in 'Design' mode
                if (Items.Count > 0) Items.Clear();

                var dataTable = new DataTable();

                // Duplicate paths are skipped because DataTable rejects a second column with the
                // same name.
                foreach (var col in Columns.OfType<FormTableColumn>())
                {
                    if (col.Binding == null || ((Binding)col.Binding).Path == null) continue;
                    var path = ((Binding)col.Binding).Path.Path;
                    if (string.IsNullOrEmpty(path) || dataTable.Columns.Contains(path)) continue;
                    dataTable.Columns.Add(path).Caption = path;
                }

                // For paths "Amount" and "Date", the first row reads "[Amount]" and "[Date]" when
                // headers are shown, or "Amount" and "Date" when they are hidden.
                var row = dataTable.NewRow();

                foreach (DataColumn col in dataTable.Columns)
                    row[col] = ShowColumnHeaders ? string.Format("[{0}]", col.Caption) : string.Format("{0}", col.Caption);

                dataTable.Rows.Add(row);
                // The blank rows give the table a fixed height of four placeholder rows.
                dataTable.Rows.Add(dataTable.NewRow());
                dataTable.Rows.Add(dataTable.NewRow());
                dataTable.Rows.Add(dataTable.NewRow());

                // Column bindings resolve their paths against the DataRowView items of this view,
                // so each column shows the cell named after its own path.
                var dataView = CollectionViewSource.GetDefaultView(dataTable);
                ItemsSource = dataView;
            }
        }


        /// <summary>
        /// Adds Design-only overlays: a print-option icon and, when no FormTableColumn exists, a
        /// centered hint text.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            if (Mode == ViewMode.Design)
            {
                switch (FormControlPrintOption)
                {
                    case FormControlPrintOption.FirstPage:
                        var firstPageImgSource = GetImage(FormControlPrintOption.FirstPage);
                        // The 12x12 icon sits at the top-right corner, starting one pixel inside
                        // the right edge and one pixel above the top. FirstLastPage draws no icon.
                        drawingContext.DrawImage(firstPageImgSource, new Rect(ActualWidth - 1, -1, 12, 12));
                        break;
                    case FormControlPrintOption.LastPage:
                        var lastPageImgSource = GetImage(FormControlPrintOption.LastPage);
                        drawingContext.DrawImage(lastPageImgSource, new Rect(ActualWidth - 1, -1, 12, 12));
                        break;
                }

                // The hint wraps to the control width less 10 and is centered by its measured
                // size.
                if (!Columns.Where(c => c is FormTableColumn).Any())
                {
                    var text = new FormattedText("To add columns, click Table Layout and choose Show/Hide Columns.",
                                                 System.Globalization.CultureInfo.CurrentUICulture,
                                                 FlowDirection.LeftToRight,
                                                 new Typeface(new FontFamily("Arial"), FontStyles.Normal, FontWeights.Bold, FontStretches.Normal),
                                                 16,
                                                 Brushes.LightGray, VisualTreeHelper.GetDpi(this).PixelsPerDip);

                    text.SetMaxTextWidths(new[] { ActualWidth - 10 });

                    drawingContext.DrawText(text, new Point((ActualWidth / 2) - (text.Width / 2), (ActualHeight / 2) - (text.Height / 2)));
                }
            }
        }

        /// <summary>
        /// Loads a new BitmapImage on each call. OnRender calls it only with FirstPage or LastPage,
        /// the two options that set UriSource.
        /// </summary>
        private static ImageSource GetImage(FormControlPrintOption printOption)
        {
            var img = new System.Windows.Media.Imaging.BitmapImage();
            img.BeginInit();
            switch (printOption)
            {
                case FormControlPrintOption.FirstPage:
                    img.UriSource = new Uri("pack://application:,,,/Huxley.RF.Resources;component/Images/Hux16_FieldsFirstPage.png", UriKind.RelativeOrAbsolute);
                    break;
                case FormControlPrintOption.LastPage:
                    img.UriSource = new Uri("pack://application:,,,/Huxley.RF.Resources;component/Images/Hux16_FieldsLastPage.png", UriKind.RelativeOrAbsolute);
                    break;
            }
            img.EndInit();

            return img;
        }

        /// <summary>
        /// Uses the logical Parent, so the handler attaches only when that parent is an RFBodyPart.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            var view = Parent as RFBodyPart;

            // Avoid adding the FormtTable's contx-m to the view's content XM

            if (view != null)
            {
                // Removing before adding keeps repeated parent changes under the same view from
                // stacking duplicate handlers.
                view.ContextMenuOpening -= ViewContextMenuOpening;
                view.ContextMenuOpening += ViewContextMenuOpening;
            }
        }

        private static void ViewContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
        }


        /// <summary>
        /// Hides the grid's headers and collapses each FormTableColumn header, without changing
        /// ShowColumnHeaders.
        /// </summary>
        public void SetColumnsInVisible()
        {
            HeadersVisibility = DataGridHeadersVisibility.None;

            foreach (var col in Columns.OfType<FormTableColumn>())
                col.HeaderVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Table BorderType
        /// </summary>
        public TableBorderType BorderType
        {
            // Defaults to Outside. A change recomputes the outer and inner thickness from
            // StrokeThickness and notifies ColumnHeaderBorderThickness, which depends on it.
            get { return (TableBorderType)GetValue(BorderTypeProperty); }
            set { SetValue(BorderTypeProperty, value); }
        }

        public static readonly DependencyProperty BorderTypeProperty = DependencyProperty.Register("BorderType", typeof(TableBorderType), typeof(FormTable),
                new UIPropertyMetadata(TableBorderType.Outside, new PropertyChangedCallback(OnBorderTypePropertyChanged)));

        private static void OnBorderTypePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var table = dependencyObject as FormTable;

            if (table == null) return;

            table.SetTableBorderThickness(table.StrokeThickness);
            table.SetTableInnerBorderThickness(table.StrokeThickness);
            table.RaisePropertyChangedEvent("BorderType");
            table.RaisePropertyChangedEvent("ColumnHeaderBorderThickness");
            // Border thickness changes the space left for columns, so the last column is refitted.
            table.FixColumnWidth();
            table.InvalidateVisual();
        }

        private void SetTableBorderThickness(double thickness)
        {
            // Outside and None both get an outer border of the stroke thickness; any other type
            // gets no outer border.
            if (BorderType == TableBorderType.Outside || BorderType == TableBorderType.None)
            {
                BorderThickness = new Thickness(thickness);
            }
            else
            {
                BorderThickness = new Thickness(0);
            }

        }

        /// <summary>
        /// Table ShowColumnHeader
        /// </summary>
        public bool ShowColumnHeaders
        {
            get { return (bool)GetValue(ShowColumnHeadersProperty); }
            set { SetValue(ShowColumnHeadersProperty, value); }
        }

        /// <summary>
        /// Defaults to true. The callback only raises PropertyChanged; the menu handlers below
        /// rebuild the placeholder rows.
        /// </summary>
        public static readonly DependencyProperty ShowColumnHeadersProperty = DependencyProperty.Register("ShowColumnHeaders", typeof(bool), typeof(FormTable),
            new UIPropertyMetadata(true, new PropertyChangedCallback(OnShowColumnHeaderPropertyChanged)));

        private static void OnShowColumnHeaderPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var table = dependencyObject as FormTable;
            if (table == null) return;

            table.RaisePropertyChangedEvent("ShowColumnHeaders");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Rebuilding after the change lets the caption row switch to the bracketed form.
        /// </summary>
        private void MnuShowHideTableColumnHeaderChecked(object sender, RoutedEventArgs e)
        {
            ShowColumnHeaders = true;
            DisplayDesignTimeData();
        }

        /// <summary>
        /// Hiding headers ends header editing before the caption row is rebuilt without brackets.
        /// </summary>
        private void MnuShowHideTableColumnHeaderUnchecked(object sender, RoutedEventArgs e)
        {
            ShowColumnHeaders = false;
            IsEditing = false;
            DisplayDesignTimeData();
        }

        /// <summary>
        /// Refits the columns, then notifies ColumnPropertyChanged listeners with the table itself
        /// as sender and DisplayIndexProperty with null old and new values.
        /// </summary>
        internal void AdjustFillColumn()
        {
            FixColumnWidth();

            if (ColumnPropertyChanged != null)
                ColumnPropertyChanged(this, new DependencyPropertyChangedEventArgs(DataGridColumn.DisplayIndexProperty, null, null));
        }

        #region ISnapableControl Members

        public bool SnapToFormGrid { get; set; }


        public double SnappingGridSizeInPx { get; set; }

        #endregion

        /// <summary>
        /// Needs a DataContext that is an IFormWorkspaceViewModel with a DataViewModel; otherwise
        /// no column is checked or removed. Each column's binding path is matched against the
        /// element type of the DataCollection property on the data model.
        /// </summary>
        private void CheckColumnRestrictions()
        {
            if (!(DataContext is IFormWorkspaceViewModel workspace) || workspace.DataViewModel == null) return;
            var dataModelType = workspace.DataViewModel.DataModelType;

            foreach (FormTableColumn col in Columns.OfType<FormTableColumn>())
            {
                // If the data model has no property named by DataCollection, or its element type
                // cannot be found, every column is skipped.
                var collectionProp = dataModelType.GetProperty(DataCollection);
                if (collectionProp == null) continue;

                var type = DataModelsUtil.GetElementType(collectionProp.PropertyType);
                if (type == null) continue;

                if (col.Binding is Binding b && b.Path != null)
                {
                    var path = b.Path.Path;
                    if (String.IsNullOrEmpty(path)) continue;

                    // Only the first segment, or at most the second, of a dotted path is checked.
                    var props = path.Split('.');
                    var propInfo = type.GetProperty(props[0]);

                    if (propInfo == null) continue;
                    // For "Customer.Name", where Customer's type derives directly from RFDataModel
                    // and Customer has no ProductRestrictionsAttribute, Name's attributes are
                    // checked instead. A type that derives indirectly fails the BaseType test.
                    if (propInfo.PropertyType.BaseType == typeof(RFDataModel) && props.Count() > 1 &&
                        propInfo.GetCustomAttributes(typeof(ProductRestrictionsAttribute), true).Length == 0)
                    {
                        propInfo = propInfo.PropertyType.GetProperty(props[1]);
                        if (propInfo == null) continue;
                    }
                    // Can only set IsRestricted; a column already flagged stays flagged.
                    SetProductBasedColumnVisibility(propInfo, col);

                }
            }

            // The flagged columns are copied into a list first because Columns cannot change while
            // it is being enumerated.
            foreach (var restrictedCol in new List<FormTableColumn>(Columns.OfType<FormTableColumn>().Where(c => c.IsRestricted)))
                Columns.Remove(restrictedCol);
        }

        /// <summary>
        /// Leaves the column alone if the property has no ProductRestrictionsAttribute. Otherwise
        /// it is restricted if any attribute names the current product code or else the current
        /// compliance region.
        /// </summary>
        private void SetProductBasedColumnVisibility(PropertyInfo propInfo, FormTableColumn column)
        {
            var productCode = (int)RFResourcesProductInfo.Current.ProductCode;
            var currentProductRegion = RFResourcesProductInfo.Current.ComplianceRegion;

            var attrs = propInfo.GetCustomAttributes(typeof(ProductRestrictionsAttribute), true);
            if (attrs.Length == 0) return;

            var attrProps = attrs.Cast<ProductRestrictionsAttribute>();

            // Product codes are compared as int values.
            column.IsRestricted = attrProps.Any(p => (int)p.Product == productCode);
            if (!column.IsRestricted)
            {
                column.IsRestricted = attrProps.Any(p => p.Region == currentProductRegion);
            }

            // restrict columns that are multicurrency dependent in case the Current Ledger Object does not support it
            if (!column.IsRestricted && DataContext is IFormWorkspaceViewModel wrk && wrk.Context != null)
            {
                // A new repository is created per call. Its UseMultiCurrency decides whether
                // multicurrency-dependent attributes also restrict the column.
                var dataModelRepository = new FormDataModelRepository(wrk.Context);
                if (!dataModelRepository.UseMultiCurrency)
                {
                    column.IsRestricted = attrProps.Any(p => p.IsMultiCurrencyDependent);
                }
            }
        }

        /// <summary>
        /// Deselecting the table ends header editing; selecting it does not start editing.
        /// </summary>
        private void OnIsSelectedChanged()
        {
            if (!IsSelected)
                IsEditing = false;
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        /// <summary>
        /// Defaults to false. The changed callback syncs the edit menu check state and manages
        /// header component selection.
        /// </summary>
        public static readonly DependencyProperty IsEditingProperty =
            DependencyProperty.Register("IsEditing", typeof(bool), typeof(FormTable), new UIPropertyMetadata(false, OnIsEditingPropertyChanged));

        private static void OnIsEditingPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var table = dependencyObject as FormTable;
            if (table == null) return;

            // Update menu
            table.mnuEditTableColumnHeader.IsChecked = table.IsEditing;

            // Un-select all table column components when control is no longer is editing mode
            if (!table.IsEditing)
            {
                // Each selected component that supports selection is deselected before the list is
                // emptied.
                foreach (var component in table._selectedComponents)
                {
                    if (component is ISelectableComponent headerEditor) headerEditor.IsSelected = false;
                }
                table._selectedComponents.Clear();
            }
            else
            {
                // Starting editing focuses the first header editor found in the visual tree and
                // puts the caret at its start. If none is found, nothing is focused.
                var editors = new List<FormTableColumnHeaderEditor>();
                PrintUtiity.GetVisualChildren(table, editors);

                var firstEditor = editors.FirstOrDefault();

                if (firstEditor != null)
                {
                    firstEditor.Focus();
                    firstEditor.Select(0, 0);
                }
            }
        }

        private void MnuEditTableColumnHeaderChecked(object sender, RoutedEventArgs e)
        {
            IsEditing = true;
        }

        private void MnuEditTableColumnHeaderUnchecked(object sender, RoutedEventArgs e)
        {
            IsEditing = false;
        }

        /// <summary>
        /// Reordering clears the header selection and refits, since a different column may now be
        /// rightmost.
        /// </summary>
        protected override void OnColumnReordered(DataGridColumnEventArgs e)
        {
            base.OnColumnReordered(e);
            SelectTableItem(null, false);
            FixColumnWidth();
        }

        #region IEditibaleControl
        public bool CanEdit { get { return true; } }

        /// <summary>
        /// _suppressCancel is true only inside SelectTableItem, so a cancel raised during a
        /// selection change keeps editing on.
        /// </summary>
        public void OnCancel()
        {
            // supress the IsEditing true -> false change when the cancel gets raised from selecting a new column
            if (!_suppressCancel)
                IsEditing = false;
        }

        #endregion

        /// <summary>
        /// Holds at most one component, because SelectTableItem clears the list before adding one.
        /// </summary>
        private readonly List<IFormTableComponent> _selectedComponents = new List<IFormTableComponent>();

        public IEnumerable<IFormTableComponent> SelectedTableComponents
        {
            get { return _selectedComponents; }
        }

        /// <summary>
        /// Single selection: every selected component is cleared, then the given one is selected or
        /// deselected. Calling it with (null, false) clears all selection.
        /// </summary>
        public void SelectTableItem(IFormTableComponent component, bool isSelected)
        {
            // un-select all selected table columns
            foreach (var selectedComponent in _selectedComponents)
            {
                if (selectedComponent is ISelectableComponent headerEditor)
                {
                    headerEditor.IsSelected = false;
                    ((FrameworkElement)headerEditor).InvalidateVisual();
                }
            }
            _selectedComponents.Clear();

            // Reset before the new selection, so a call that selects nothing leaves cancellation
            // enabled.
            _suppressCancel = false;

            if (isSelected && component != null)
            {
                _selectedComponents.Add(component);
                _suppressCancel = true;
            }

            // The component's IsSelected is set even when isSelected is false, so the same call
            // can deselect it.
            if (component is ISelectableComponent selectedHeaderEditor)
                selectedHeaderEditor.IsSelected = isSelected;

            // refresh selection in designer
            var wnd = Window.GetWindow(this) as IRFApplicationWindow;

            // The selection service comes from the window's WorkspaceViewModel as a service
            // provider. The event is raised while _suppressCancel may be true, so a resulting
            // OnCancel leaves IsEditing as it is.
            if (wnd != null && ((IServiceProvider)wnd.WorkspaceViewModel).GetService(typeof(IRFComponentSelectionService)) is IRFComponentSelectionService selectionService)
                selectionService.RaiseSelectionChangedEvent();

            // Cleared again so later OnCancel calls outside a selection change end editing.
            _suppressCancel = false;
        }

        private bool _suppressCancel = false;

        public Brush Fill { get; set; }

        /// <summary>
        /// Maps to BorderBrush and refits the last column.
        /// </summary>
        public Brush Stroke
        {
            get { return BorderBrush; }
            set
            {
                BorderBrush = value;
                FixColumnWidth();
                RaisePropertyChangedEvent("Stroke");
            }
        }

        /// <summary>
        /// Defaults to 1. The setter updates the outer and inner border widths, raises change
        /// events for itself and the header thickness, then refits.
        /// </summary>
        private double _strokeThickness = 1;
        public double StrokeThickness
        {
            get { return _strokeThickness; }
            set
            {
                _strokeThickness = value;
                SetTableBorderThickness(_strokeThickness);
                SetTableInnerBorderThickness(_strokeThickness);
                RaisePropertyChangedEvent("StrokeThickness");
                RaisePropertyChangedEvent("ColumnHeaderBorderThickness");
                FixColumnWidth();
            }
        }

        private double _tableInnerBorderWidth = 1;

        /// <summary>
        /// Inside and Outside take the stroke thickness for the inner lines; any other border type
        /// sets the inner width to 2.
        /// </summary>
        private void SetTableInnerBorderThickness(double strokeThickness)
        {
            if (BorderType == TableBorderType.Inside || BorderType == TableBorderType.Outside)
            {
                TableInnerBorderWidth = strokeThickness;
            }
            else
            {
                TableInnerBorderWidth = 2;
            }
        }

        /// <summary>
        /// A CLR property that raises PropertyChanged, for listeners of TableInnerBorderWidth.
        /// </summary>
        public double TableInnerBorderWidth
        {
            get { return _tableInnerBorderWidth; }
            set
            {
                _tableInnerBorderWidth = value;
                RaisePropertyChangedEvent("TableInnerBorderWidth");
            }
        }

        /// <summary>
        /// Computed on each read: no thickness for the default border type or None, otherwise right
        /// 1 and bottom StrokeThickness. For example, StrokeThickness 3 gives (0,0,1,3). Changes
        /// are announced by the BorderType and StrokeThickness setters.
        /// </summary>
        public Thickness ColumnHeaderBorderThickness
        {
            get
            {
                return BorderType == default(TableBorderType) || BorderType == TableBorderType.None
                          ? new Thickness(0)
                          : new Thickness(0, 0, 1, StrokeThickness);
            }
        }

        private void RaisePropertyChangedEvent(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        // We can't use Binding due to limitation/design in DataGrid.
        // The following code is to maintain minimal logic in designer.
        public void OnColumnPropertyChanged(FormTableColumn column, DependencyPropertyChangedEventArgs args)
        {
            // Forwards a column's property change to listeners with the column as sender; a null
            // column is ignored.
            if (ColumnPropertyChanged != null && column != null)
                ColumnPropertyChanged(column, args);
        }

        /// <summary>
        /// Raised with either a FormTableColumn or, from AdjustFillColumn, the table itself as
        /// sender.
        /// </summary>
        public event DependencyPropertyChangedEventHandler ColumnPropertyChanged;
    }
}
