/*
 * Lets the user pick data-model fields and general fields to insert into a form template, and
 * returns the picks from ShowDialog. The constructor stores the workspace view model and its view,
 * then both lists are filled on the first Loaded event. Data fields come from DataModelsUtil for
 * the view model's data model type and template, while general fields are built here. Search boxes
 * filter each list by name prefix, and the insert command stays enabled while either list has a
 * selection. OK or Cancel sets DialogResult, which ShowDialog reads to decide what to return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Windows
{
    /// <summary>
    /// Interaction logic for FormFieldListWindow
    /// </summary>
    public partial class FormFieldListWindow : RFRibbonDialogWindow
    {
        /// <summary>
        /// Set after the first Loaded event, so the lists and their group and sort descriptions are
        /// built only once, even if the window is loaded again.
        /// </summary>
        bool _hasLoaded;

        #region Ctor

        public FormFieldListWindow()
            : this(null, null)
        { }

        public FormFieldListWindow(IFormWorkspaceViewModel viewModel, IRFCommandService cmdService) 
            : base(cmdService)
        {
            InitializeComponent();
            
            // A view model is required; with null the constructor throws ArgumentException before
            // any Loaded handler is attached.
            if (viewModel != null)
            {
                ViewModel = viewModel;
                // View is null when the view model's view is not a FormView, and GetListOfFields
                // then leaves the data field list empty.
                View = ViewModel.View as FormView;
                Loaded += FormFieldListWindow_Loaded;
            }
            else
            {
                throw new ArgumentException("Form workspace expected!");
            }

        }

        void FormFieldListWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_hasLoaded)
            {
                GetListOfFields();
                GetGeneralFields();

                _hasLoaded = true;
            }
        }

        IFormWorkspaceViewModel ViewModel { get; set; }

        FormView View { get; set; }

        #endregion Ctor

        #region Event Handlers

        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        #endregion

        #region Private Methods

        void GetListOfFields()
        {
            if (View == null)
                return;

            IFormDataViewModel formDataViewModel = ViewModel.DataViewModel as IFormDataViewModel;
            if (formDataViewModel == null)
                return;

            var dataModelType = formDataViewModel.DataModelType;
            var fieldInfos = Components.DataModelsUtil.GetFieldInfos(formDataViewModel.WorkspaceViewModel.Context, ViewModel.FormTemplate, dataModelType);
            if (fieldInfos != null)
            {
                // Restricted fields are dropped before the view is built. Items are grouped by
                // GroupName and sorted by group, then by display name within each group.
                var collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(fieldInfos.Where(f => !f.IsRestricted));
                collectionView.GroupDescriptions.Add(new PropertyGroupDescription("GroupName"));
                collectionView.SortDescriptions.Add(new SortDescription("GroupName", ListSortDirection.Ascending));
                collectionView.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
                lstFields.ItemsSource = collectionView;
            }
        }

        void GetGeneralFields()
        {
            var viewModel = ViewModel;
            if (viewModel == null)
                return;

            // Page Number is the only general field, and no GroupName is set on it here.
            var dataItems = new List<FormGeneralFieldInfo>
            {
                new FormGeneralFieldInfo(viewModel.Context, "Page Number") {CommonFieldType = FormGeneralFieldType.PageNumber}
            };

            var collectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(dataItems);
            collectionView.GroupDescriptions.Add(new PropertyGroupDescription("GroupName"));
            collectionView.SortDescriptions.Add(new SortDescription("GroupName", ListSortDirection.Ascending));
            collectionView.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
            lstGeneralFields.ItemsSource = collectionView;
        }

        void txtSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var searchQ = txtSearch.Text;
            // Case-insensitive prefix match on the trimmed query: typing " cust" keeps "Customer
            // Name" but not "New Customer". Whitespace-only text passes the empty check and trims
            // to an empty prefix, which every name matches.
            if (!string.IsNullOrEmpty(searchQ))
                lstFields.FilterFieldList(f => f.DisplayName.ToUpper().StartsWith(searchQ.Trim().ToUpper()));
            else
                lstFields.RemoveFilter();
        }

        void InsertFieldsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The insert command is enabled when at least one field is selected in either list.
            var fieldsSelected = lstFields.SelectedFields != null && lstFields.SelectedFields.Count() > 0;
            var generalFieldsSelected = lstGeneralFields.SelectedFields != null && lstGeneralFields.SelectedFields.Count() > 0;
            if (fieldsSelected || generalFieldsSelected)
                e.CanExecute = true;
            else
                e.CanExecute = false;
        }

        void txtSearchGeneralFields_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var searchQ = txtSearchGeneralFields.Text;
            if (!string.IsNullOrEmpty(searchQ))
                lstGeneralFields.FilterFieldList(f => f.DisplayName.ToUpper().StartsWith(searchQ.Trim().ToUpper()));
            else
                lstGeneralFields.RemoveFilter();
        }

        #endregion

        /// <summary>
        /// Hides the base ShowDialog. It returns the selected data fields plus any selected general
        /// fields when the dialog closed with a true DialogResult, which only the OK handler sets.
        /// It returns null on Cancel or when the window is closed another way.
        /// </summary>
        public IEnumerable<FormDataFieldInfo> ShowDialog()
        {
            var dialogResult = base.ShowDialog();
            if (dialogResult.HasValue && dialogResult.Value)
            {
                var selectedFields = lstFields.SelectedFields;
                // Union drops duplicates by the items' equality, so an item present in both
                // selections appears once.
                if (lstGeneralFields.SelectedFields != null && lstGeneralFields.SelectedFields.Count() > 0)
                    selectedFields = selectedFields.Union(lstGeneralFields.SelectedFields);
                return selectedFields;
            }
            return null;
        }
    }
}
