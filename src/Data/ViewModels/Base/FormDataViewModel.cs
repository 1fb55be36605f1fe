using System;
using System.Collections.Generic;

using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;

namespace VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Base
{
    /// <summary>
    /// Represents a form data view model
    /// </summary>
    /// <typeparam name="DM">Data model</typeparam>
    public abstract class FormDataViewModel<DM> : RFDataViewModel, IFormDataViewModel
        where DM : class, IRFDataModel
    {
        /// <summary>
        /// Only read back when Mode is Preview; in Dummy mode the cached dummy model is returned
        /// instead, and in any other mode nothing is.
        /// </summary>
        private DM _mainDataModel;

        #region Constructor

        /// <summary>
        /// Create an instance of the FormDataViewModel class.
        /// </summary>
        /// <param name="context">The running context</param>
        protected FormDataViewModel(IRFServiceContext context)
            : this(context, (FormDataParams)null)
        {
        }

        /// <summary>
        /// Create an instance of the FormDataViewModel class.
        /// </summary>
        /// <param name="context">The running context</param>
        protected FormDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
            // Edit mode makes DataModel return null until a caller switches Mode to Preview or
            // Dummy.
            this.Mode = ViewMode.Edit;
        }

        /// <summary>
        /// Overload for a single FormDataParams; the parameterless-collection constructor routes
        /// here with a null cast so the call is not ambiguous.
        /// </summary>
        protected FormDataViewModel(IRFServiceContext context, FormDataParams dataParameterCollection)
            : base(context, dataParameterCollection)
        {
            this.Mode = ViewMode.Edit;
        }

        protected FormDataViewModel(IRFServiceContext context, RFDataParameterCollection dataParameterCollection, DM dataModel)
            : base(context, dataParameterCollection)
        {
            // Mode is left at its default here, unlike the other constructors which set Edit, so
            // DataModel depends on what the caller assigns to Mode afterwards.
            this.SetDataModel(dataModel);
        }

        #endregion

        #region Data Service Implementation

        /// <summary>
        /// Set the data model
        /// </summary>
        /// <param name="dataModel"></param>
        public void SetDataModel(object dataModel)
        {
            // A model of any other type becomes null without an error, and subclasses are still
            // notified with that null.
            this._mainDataModel = dataModel as DM;
            this.OnDataModelChanged(this._mainDataModel);
        }

        /// <summary>
        /// Notification of data model changed
        /// </summary>
        /// <param name="dataModel">The data model</param>
        protected virtual void OnDataModelChanged(DM dataModel)
        {
        }

        /// <summary>
        /// Data Model bound to the services.
        /// </summary>
        public virtual DM DataModel
        {
            get
            {
                // Preview returns whatever SetDataModel last stored, which may be null.
                if (this.Mode == ViewMode.Preview)
                {
                    return this._mainDataModel;
                }
                else if (this.Mode == ViewMode.Dummy)
                {
                    // Built once and cached; later changes to DataParameters do not rebuild it. A
                    // subclass returning null causes a fresh call on every read.
                    if (this.DummyDataModel == null)
                        this.DummyDataModel = this.GetDummyDataModel(this.DataParameters);

                    // The cache is typed IRFDataModel, so the cast back yields null if it holds
                    // something other than DM.
                    return (this.DummyDataModel as DM);
                }
                else
                    return default(DM);
            }
        }

        /// <summary>
        /// Model and CurrentDataModel both follow DataModel, so they obey the same Mode rules.
        /// </summary>
        public IRFDataModel Model
        {
            get { return this.DataModel; }
        }

        public IRFDataModel CurrentDataModel
        {
            get { return this.DataModel; }
        }

        private IRFDataModel RuntimeDataModel { get; set; }

        private IRFDataModel DummyDataModel { get; set; }

        /// <summary>
        /// Get a dummy data model
        /// </summary>
        /// <returns>The instantce form data model</returns>
        protected abstract DM GetDummyDataModel(RFDataParameterCollection dataParameters);

        /// <summary>
        /// Gets the view mode.
        /// </summary>
        /// <value>The view mode.</value>
        public ViewMode Mode { get; set; }

        public Type ModelType { get { return typeof(DM); } }

        #endregion

        #region IRFDataViewModel Members

        /// <summary>
        /// Gets the type of the model.
        /// </summary>
        /// <value>The type of the model.</value>
        public override Type DataModelType
        {
            get
            {
                return this.ModelType;
            }
        }

        #endregion

        #region IFormDataViewModel Members

        /// <summary>
        /// Gets or sets the workspace data view model.
        /// </summary>
        /// <value>The workspace view model.</value>
        public IFormWorkspaceViewModel WorkspaceViewModel { get; set; }

        #endregion

        #region IFormDataProvider Members

        /// <summary>
        /// On rendering the specfied document page
        /// </summary>
        /// <param name="pageIndex">The index of the page</param>
        /// <param name="page">The document page</param>
        public virtual void OnPageRendering(int pageIndex, IFormPrintPage page)
        {

        }

        /// <summary>
        /// On rendering of the document page completed
        /// </summary>
        public virtual void OnPageRenderingCompleted()
        {

        }

        #endregion

        #region IFormDataProvider<DM> Members

        /// <summary>
        /// Gets a form data models that are specfic to the view
        /// </summary>
        /// <param name="dataParameters">Data parameters</param>
        /// <returns>The instance of the data context</returns>
        public virtual IEnumerable<DM> GetFormDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            // Subclasses override this; the base gives callers null, not an empty sequence.
            return null;
        }


        #endregion

        #region IFormDataProvider Members

        /// <summary>
        /// The sequence goes straight through, so a null from GetFormDataModels reaches the caller
        /// as null.
        /// </summary>
        public IEnumerable<object> GetDataModels(IEnumerable<FormDataParams> dataParameters)
        {
            return this.GetFormDataModels(dataParameters);
        }

        #endregion
    }
}
