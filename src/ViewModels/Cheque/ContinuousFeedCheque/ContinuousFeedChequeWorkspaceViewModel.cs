/*
 * Continuous feed cheque workspace with a fixed name, description and template type and a cheque
 * serializer, which keeps the cheque layout in step between the view, this model and the data view
 * model. The constructor runs UpdateView. That method reads View and so creates the view, seeds
 * ChequeLayout from FormChequeParams data parameters, subscribes to the view's layout event and
 * then pushes the layout into the view. Later layout changes made in the view flow back through
 * view_ChequeLayoutChanged.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Cheque;
using VALNEVIK.Huxley.RF.Forms.Serialization;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.ContinuousFeedCheque;
using System;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.API.Core.Services;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.ContinuousFeedCheque
{
    public class ContinuousFeedChequeWorkspaceViewModel : ChequeWorkspaceViewModel<ContinuousFeedChqFormView, FormChequeDataViewModel>
    {
        /// <summary>
        /// Delegates with a null context and null data parameters.
        /// </summary>
        public ContinuousFeedChequeWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ContinuousFeedChequeWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
            UpdateView();
        }

        public override string Name
        {
            get
            {
                return "Continuous Feed Cheque";
            }
        }

        public override string Description
        {
            get
            {
                return "Continuous Feed Cheque Description";
            }
        }

        /// <summary>
        /// The base uses this value for its template info and as the template number sent to the
        /// repository.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.ContinuousFeedCheque;
            }
        }

        /// <summary>
        /// Replaces the base form serializer with a new cheque serializer on every read.
        /// </summary>
        protected override RFViewSerializer Serializer
        {
            get { return new ChequeFormSerializer(this); }
        }



        private void UpdateView()
        {
            var view = View as ChequeViewBase;

            // I have to set the view's Layout after this serialiser thingie is set up. It doesn't seem
            // to be a problem with PosCheques, but it's an issue with laser (maybe something to do
            // with the number of margins? neither have four margins...)
            if (view != null)
            {
                var dataParameters = DataParameters as FormChequeParams;
                if (dataParameters != null)
                {
                    ChequeLayout = dataParameters.Layout;
                }

                // Subscribing before the assignment lets a change event fired by that assignment
                // reach the handler.
                view.ChequeLayoutChanged += view_ChequeLayoutChanged;
                view.ChequeLayout = ChequeLayout;
            }
        }



        /// <summary>
        /// Reads the layout from View rather than from sender and copies it into ChequeLayout and
        /// into the data view model's CurrentChequeLayout. Reading DataViewModel can create that
        /// model here.
        /// </summary>
        private void view_ChequeLayoutChanged(object sender, EventArgs e)
        {
            var view = View as ChequeViewBase;
            if (view != null)
            {
                ChequeLayout = view.ChequeLayout;

                var viewModel = DataViewModel as ChequeBaseDataViewModel;
                if (viewModel != null)
                {
                    viewModel.CurrentChequeLayout = view.ChequeLayout;
                }
            }
        }
    }
}
