/*
 * Generic base for form-template workspaces. It lazily builds a form view and its data view model,
 * turns the view into fixed print documents for preview, printing and XPS export, and saves the
 * form as a custom form through a repository. The View getter creates the view once through
 * CreateView, which copies the data model type from DataViewModel, so reading View can also create
 * the data view model. Each document path uses the multi-cell generator when the view has more
 * than one row or column and the single-page generator otherwise, then renders the generator's
 * pages when it has any. Repository saves send the serialized form with the template type number
 * and raise CustomFormSaved on success; a web-request-exceeded data error becomes an alert instead
 * of an exception.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.RF.API.Core;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Services;
using VALNEVIK.Huxley.RF.Core.Presentation.ViewModels;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Data.Models.DataModelsService;

using VALNEVIK.Huxley.RF.Forms;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels;
using VALNEVIK.Huxley.RF.Forms.Documents;
using VALNEVIK.Huxley.RF.Forms.Serialization;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Resources.Languages;
using VALNEVIK.Huxley.UI.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.Laserchq_2009;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Cheque;
using VALNEVIK.Huxley.RF.Forms.Controls;


namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Base
{
    /// <summary>
    /// FV is the view type and FDVM the data view model type. DataViewModel builds FDVM by
    /// reflection, passing the context and data parameters as constructor arguments.
    /// </summary>
    public abstract class FormWorkspaceViewModel<FV, FDVM> : RFWorkspaceViewModel<FV, FDVM>, IFormWorkspaceViewModel
        where FV : class, IFormView
        where FDVM : class, IFormDataViewModel
    {
        /// <summary>
        /// Assigned only by the (object, object) constructor; the other constructors leave this
        /// field and the dummy model null.
        /// </summary>
        private readonly object _dataModel;

        private readonly object _dummyDataModel;

        /// <summary>
        /// Cache for the View getter. Once set it is never replaced, so mode and layout changes
        /// made to the view persist across calls.
        /// </summary>
        private IRFView _view;
// ReSharper disable once InconsistentNaming
        private IFormDataViewModel _formDataViewModel;

        public ViewMode Mode { get; set; }

        public abstract FormTemplateType FormTemplate { get; }

        /// <summary>
        /// A new info object is built from FormTemplate on every call; SaveAsCustom uses it to find
        /// the custom-forms subdirectory.
        /// </summary>
        public FormTemplateInfo GetTemplateInfo()
        {
            return new FormTemplateInfo(FormTemplate);
        }

        public FormTemplateDefinition TemplateDefinition { get; set; }

        protected override RFViewSerializer Serializer
        {
            // A new serializer bound to this view model is built on every read; the cheque
            // workspaces override this with a cheque serializer.
            get { return new FormSerializer(this); }
        }

        /// <summary>
        /// Passes a null context and null data parameters to the base.
        /// </summary>
        protected FormWorkspaceViewModel(object dataModel, object dummyDataModel)
            : base(null, null)
        {
            // Used by workspace manager to work out which taskpane to display.

            _dataModel = dataModel;
            _dummyDataModel = dummyDataModel;
        }

        protected FormWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        // this enable unit testing to be done without worrying about RFContext (which is null)
        protected internal FormWorkspaceViewModel(IRFServiceContext context, IMessageBoxAlert messageBoxAlert)
            : base(context, messageBoxAlert)
        {
        }

        /// <summary>
        /// The view is created on first read and switched to Design mode only then. Later Mode
        /// changes, such as the Default mode set by SaveAsXps, are kept because the view is not
        /// rebuilt.
        /// </summary>
        public override IRFView View
        {
            get
            {
                if (_view == null)
                {
                    _view = CreateView();

                    ((RFViewBase)_view).Mode = ViewMode.Design;
                }

                return _view;
            }
        }

        /// <summary>
        /// Only needed to parse in forcePageRender parameter per abstract IFormWorkspaceViewModel 
        /// </summary>
        public void ShowPreview(bool forcePageRender)
        {
            ShowPreview();
        }

        /// <summary>
        /// Does nothing when the view is not a FormView. A view of 2 rows by 3 columns, for
        /// example, gives 2 * 3 = 6 copies for the multi-cell generator, while a 1 by 1 view goes
        /// to the single-page generator.
        /// </summary>
        public override void ShowPreview()
        {
            if (!(View is FormView formView))
            {
                return;
            }

            if (formView.Rows > 1 || formView.Columns > 1)
            {
                int numberOfCopies = formView.Rows * formView.Columns;
                var pgen = new FormMultiCellBasedPrintPreviewGenerator(new[] { formView }, numberOfCopies);
                // The returned document is not kept here; the generate helper reads it back from
                // pgen.Document.
                pgen.GetDocument();
                GenerateMultiCellPreview(pgen);
            }
            else
            {
                var pgen = new FormPrintPreviewGenerator(View as FormView);
                pgen.GetDocument();
                GeneratePreview(pgen);
            }
        }

        /// <summary>
        /// Returns null for an empty list. Otherwise each View is cast to FormView, and a view that
        /// is not a FormView becomes null, which makes the private overload return null.
        /// </summary>
        public static FixedDocument GetPrintViewDocument(
            int numOfCopies,
            IList<IFormWorkspaceViewModel> viewModels)
        {
            if (!viewModels.Any())
            {
                return null;
            }

            var formViews =
                viewModels.Select(formWorkspaceViewModel => formWorkspaceViewModel.View as FormView).ToList();

            return GetPrintViewDocument(numOfCopies, formViews);
        }

        /// <summary>
        /// companyFileId is only written to the log; the document always comes from this
        /// workspace's own view.
        /// </summary>
        public virtual FixedDocument GetPrintViewDocument(
            int numOfCopies, Guid? companyFileId = null)
        {
            RFLogger.LogInfo(String.Format("GetPrintViewDocument for cf_id {0}", companyFileId));

            return GetPrintViewDocument(
                numOfCopies,
                new[] { View as FormView });
        }

        /// <summary>
        /// Lays out each view at its page size, then builds the document from the first view's
        /// settings. Both callers pass a non-empty list, so First does not throw
        /// InvalidOperationException here.
        /// </summary>
        private static FixedDocument GetPrintViewDocument(
            int numOfCopies, IList<FormView> formViews)
        {
            foreach (var formView in formViews)
            {
                // A null entry ends the method at once, after any earlier views in the list have
                // already been reparented and laid out.
                if (formView == null)
                {
                    return null;
                }

                // Hosting the view in a Viewbox reparents it, so the view is laid out inside this
                // Viewbox from here on; the Viewbox of an earlier document lets it go first.
                if (LogicalTreeHelper.GetParent(formView) is Viewbox earlierViewBox)
                {
                    earlierViewBox.Child = null;
                }

                var viewBox = new Viewbox { Child = formView };

                // Measure, Arrange and UpdateLayout at the view's page size give the view a
                // finished layout before the generator reads it.
                viewBox.Measure(new Size(formView.PageSize.Width, formView.PageSize.Height));
                viewBox.Arrange(new Rect(0, 0, formView.PageSize.Width, formView.PageSize.Height));
                viewBox.UpdateLayout();
            }

            FixedDocument document = null;

            var firstFormView = formViews.First();

            // A first view that holds any FormTable is set to 1 by 1 so it goes to the single-page
            // generator. The change stays on the view for later previews.
            if (firstFormView.BodyItems.Count > 0 &&
                firstFormView.BodyItems.OfType<FormTable>().Any())
            {
                firstFormView.Rows = 1;
                firstFormView.Columns = 1;
            }

            RFPrintPreviewGenerator pgen;

            // In a 1 by 1 layout only the first view is given to the generator; with three views,
            // for example, the other two are laid out but not passed on.
            if (firstFormView.Rows > 1 || firstFormView.Columns > 1)
            {
                pgen = new FormMultiCellBasedPrintPreviewGenerator(formViews, numOfCopies);
            }
            else
            {
                pgen = new FormPrintPreviewGenerator(firstFormView);
            }

            document = pgen.GetDocument();

            if (document != null)
            {
                // The ticket carries the first view's orientation and media size, so printing uses
                // the page the form was designed on.
                var printTicket = new PrintTicket
                {
                    PageOrientation = firstFormView.Orientation,
                    PageMediaSize = firstFormView.PageMediaSize
                };
                document.PrintTicket = printTicket;

                // Pages are rendered only when the generator produced a document and has pages.
                if (pgen.Pages != null)
                {
                    pgen.RenderPages();
                }
            }

            return document;
        }

        /// <summary>
        /// The base serializes the form into the stream first, outside the try, so its exceptions
        /// are not handled here. The same stream then goes to the repository with the template type
        /// as a number. Only the web-request-exceeded code becomes an alert and an early return;
        /// any other data error is rethrown. The success message and the event come only after the
        /// repository call returns.
        /// </summary>
        public override void Save(Stream stream)
        {
            base.Save(stream);
            try
            {
                int? formTemplateType = (int)FormTemplate;
                var repository = new FormDataModelRepository(Context);
                repository.SaveCustomForm(CustomName, CustomDescription, formTemplateType, stream);

                RaiseCustomFormSaved(EventArgs.Empty);

                MessageBox.Show("The customised form has been saved", "Save form", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (HuxleyDataException hEx)
            {
                if (hEx.ExceptionCode == HuxleyWebError.FormsTransportWebRequestExceeded)
                {
                    RfMessageBox.Show(MessageBoxAlertType.ExclamationPoint, RFStrings.FormDesignerRibbonWindow_WebRequestExceeded, RFStrings.FormDesignerRibbonWindow_WebRequestExceeded_MessageCaption, MessageBoxAlertButtons.OK, null, RFStrings.MessageBoxAlert_Close, null, null, null);
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Builds one copy with no company file id.
        /// </summary>
        public FixedDocument GetPrintViewDocument()
        {
            return GetPrintViewDocument(1);
        }

        /// <summary>
        /// Returns false when the view is not a FormView or the file cannot be written; true
        /// otherwise, also when there is no file name or print view and nothing is written.
        /// </summary>
        public override bool SaveAsXps(string fileName)
        {
            try
            {
                if (!String.IsNullOrEmpty(fileName) && PrintView != null)
                {
                    if (!(View is FormView formView))
                    {
                        return false;
                    }
                    // The document is built from the view in Default mode rather than Design mode,
                    // and the view keeps Default mode afterwards.
                    formView.Mode = ViewMode.Default;

                    RFPrintPreviewGenerator pgen;

                    FixedDocument fixedDocument;

                    if (formView.Rows > 1 || formView.Columns > 1)
                    {
                        int numberOfCopies = formView.Rows * formView.Columns;
                        pgen =
                            new FormMultiCellBasedPrintPreviewGenerator(
                                new[] { formView },
                                numberOfCopies);
                    }
                    else
                    {
                        pgen = new FormPrintPreviewGenerator(View as FormView);
                    }

                    fixedDocument = pgen.GetDocument();

                    if (pgen.Pages != null)
                    {
                        // Pages are rendered with their data before the preview is shown so the
                        // XPS output holds the drawn content.
                        pgen.RenderPages();
                    }
                    // The document is shown in PrintView before PrintView writes the XPS file,
                    // using a ticket made from the view's orientation and media size.
                    if (fixedDocument != null)
                    {
                        PrintView.ShowPrintPreview(fixedDocument);
                        var theFormView = View as FormView;
                        var printTicket = new PrintTicket
                        {
                            PageOrientation = theFormView.Orientation,
                            PageMediaSize = theFormView.PageMediaSize
                        };
                        PrintView.SaveAsXps(fileName, printTicket);
                    }
                }
            }
            catch (IOException ioEx)
            {
                //Send message to user
                string nameOfFile = Path.GetFileName(fileName);
                MessageBox.Show("The report could not be exported." + Environment.NewLine + "The '" + nameOfFile + "' file is already open or is read-only.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                //Log
                RFLogger.LogError(ioEx);
                // Both file errors end the same way: the user sees the open or read-only message,
                // the error is logged and false is returned. Any other exception propagates to the
                // caller.
                return false;
            }
            catch (UnauthorizedAccessException uaEx)
            {
                //Send message to user
                string nameOfFile = Path.GetFileName(fileName);
                MessageBox.Show("The report could not be exported." + Environment.NewLine + "The '" + nameOfFile + "' file is already open or is read-only.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                //Log
                RFLogger.LogError(uaEx);
                return false;
            }
            return true;
        }

        #region Generate previews

        /// <summary>
        /// Renders the pages, when there are any, before PrintView shows the document that
        /// GetDocument left on the generator. With no document, nothing is shown.
        /// </summary>
        private void GeneratePreview(
            FormPrintPreviewGenerator pgen)
        {
            if (pgen.Pages != null)
            {
                pgen.RenderPages();
            }

            if (pgen.Document != null)
            {
                PrintView.ShowPrintPreview(pgen.Document);
            }
        }

        /// <summary>
        /// Same steps as GeneratePreview, for the multi-cell generator.
        /// </summary>
        private void GenerateMultiCellPreview(
            FormMultiCellBasedPrintPreviewGenerator pgen)
        {
            if (pgen.Pages != null)
            {
                pgen.RenderPages();
            }

            if (pgen.Document != null)
            {
                PrintView.ShowPrintPreview(pgen.Document);
            }
        }


        #endregion

        /// <summary>
        /// Every mode gives the same preview, through the parameterless overload.
        /// </summary>
        public override void ShowPreview(ViewMode usedMode)
        {
            ShowPreview(true);
        }

        /// <summary>
        /// FDVM needs a public constructor that takes the context and the data parameters, or
        /// Activator.CreateInstance throws MissingMethodException. The new data view model gets
        /// this workspace as its WorkspaceViewModel.
        /// </summary>
        public override IRFDataViewModel DataViewModel
        {
            get
            {
                if (_formDataViewModel == null)
                {
                    _formDataViewModel = Activator.CreateInstance(typeof(FDVM), Context, DataParameters) as IFormDataViewModel;

                    if (_formDataViewModel != null)
                    {
                        _formDataViewModel.WorkspaceViewModel = this;
                    }
                }

                return _formDataViewModel;
            }
        }

        /// <summary>
        /// The base builds the view. When that view is a FormView, it receives the data model type
        /// from DataViewModel, which may create the data view model at this point. A view that is
        /// not a FormView comes back as null.
        /// </summary>
        protected override IRFView CreateView()
        {
            var formView = base.CreateView() as FormView;

            if (formView != null)
            {
                formView.DataModelType = DataViewModel?.DataModelType;
            }

            return formView;
        }

        public IFormView FormView
        {
            get { return View as IFormView; }
        }

        /// <summary>
        /// Builds the file path from the template info and the name, then deletes any file already
        /// at that path. It sets CustomName and CustomDescription ("Payroll" gives "Migrated
        /// Payroll"), serializes into a memory stream and saves that stream through the repository.
        /// Returns true after the save and the event. Returns false when no path could be built or
        /// the web-request limit was exceeded; other data errors are rethrown.
        /// </summary>
        public bool SaveAsCustom(
            string customFormName, bool saveConfirmationRequired = true)
        {
            var templateInfo = GetTemplateInfo();

            if (templateInfo != null)
            {
                string selectedPath = GetCustomFormFileName(templateInfo, customFormName);

                if (!String.IsNullOrEmpty(selectedPath))
                {
                    if (File.Exists(selectedPath))
                    {
                        File.Delete(selectedPath);
                    }

                    CustomName = customFormName;
                    CustomDescription = "Migrated " + customFormName;

                    using (var stream = new MemoryStream())
                    {
                        try
                        {
                            base.Save(stream);

                            int? formTemplateType = (int)FormTemplate;
                            var repository = new FormDataModelRepository(Context);
                            repository.SaveCustomForm(CustomName, CustomDescription, formTemplateType, stream);
                            // raise an event once the form has been saved
                            RaiseCustomFormSaved(EventArgs.Empty);
                            return true;
                        }
                        catch (HuxleyDataException hEx)
                        {
                            if (hEx.ExceptionCode == HuxleyWebError.FormsTransportWebRequestExceeded)
                            {
                                RfMessageBox.Show(MessageBoxAlertType.ExclamationPoint, RFStrings.FormDesignerRibbonWindow_WebRequestExceeded, RFStrings.FormDesignerRibbonWindow_WebRequestExceeded_MessageCaption, MessageBoxAlertButtons.OK, null, RFStrings.MessageBoxAlert_Close, null, null, null);
                                return false;
                            }
                            throw;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Raised after a form is saved through SaveAsCustom, Save(Stream) or Save(string).
        /// </summary>
        public event EventHandler CustomFormSaved;

        public void RaiseCustomFormSaved(EventArgs e)
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException.
            if(CustomFormSaved == null) { return; }
            
            CustomFormSaved(this, e);
        }

        /// <summary>
        /// The event is raised only when the base save returns without throwing.
        /// </summary>
        public override void Save(string fileName)
        {
            base.Save(fileName);

            RaiseCustomFormSaved(EventArgs.Empty);
        }

        /// <summary>
        /// Joins the local custom-forms path with the template's directory, then appends the
        /// trimmed name plus ".xml": " Payroll " gives "Payroll.xml" in that directory. Returns
        /// null when the name is null or empty.
        /// </summary>
        private string GetCustomFormFileName(
            FormTemplateInfo templateInfo, string customFormName)
        {
            string directoryName = Path.Combine(
                RFApplicationService.LocalMachineCustomFormsPath,
                templateInfo.FormDirectoryPathToUse);
            string fileName = customFormName;
            if (!String.IsNullOrEmpty(directoryName) &&
                !String.IsNullOrEmpty(fileName))
            {
                fileName = fileName.Trim() + ".xml";

                return Path.Combine(directoryName, fileName);
            }
            return null;
        }
    }
}
