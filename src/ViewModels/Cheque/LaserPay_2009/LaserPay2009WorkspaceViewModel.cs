/*
 * Workspace for the laser pay cheque template with a fixed name and description and a cheque
 * serializer. Its job is to keep the cheque layout consistent across the view, this model and the
 * data view model. The constructor runs UpdateView, which creates the view through View, takes
 * ChequeLayout from the data parameters when they are FormChequeParams, hooks the view's layout
 * event and assigns the layout to the view. From then on, view_ChequeLayoutChanged copies each
 * layout change in the view back into ChequeLayout and CurrentChequeLayout.
 */
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Forms.Data.ViewModels.Cheque;
using VALNEVIK.Huxley.RF.Forms.Serialization;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009;
using System;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.LaserPay_2009
{
    public class LaserPay2009WorkspaceViewModel : ChequeWorkspaceViewModel<LaserPayChequeFormView, FormChequeDataViewModel>
    {
        /// <summary>
        /// Chains to the main constructor with null context and data parameters.
        /// </summary>
        public LaserPay2009WorkspaceViewModel()
            : this(null, null)
        {
        }

        public LaserPay2009WorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
            UpdateView();
        }

        public override string Name
        {
            get
            {
                return "Laser PayCheque ";
            }
        }

        public override string Description
        {
            get
            {
                return "Laser PayCheque Description";
            }
        }

        /// <summary>
        /// This type is turned into the template number the base sends to the repository when
        /// saving.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.LaserPayCheque;
            }
        }

        /// <summary>
        /// Returns a fresh cheque serializer on each read instead of the base form serializer.
        /// </summary>
        protected override RFViewSerializer Serializer
        {
            get { return new ChequeFormSerializer(this); }
        }

        private void UpdateView()
        {

            // I have to set the view's Layout after this serialiser thingie is set up. It doesn't seem
            // to be a problem with PosCheques, but it's an issue with laser (maybe something to do
            // with the number of margins? neither have four margins...)

            var theView = View as ChequeViewBase;
            if (theView != null)
            {
                var dataParameters = DataParameters as FormChequeParams;
                if (dataParameters != null)
                {
                    ChequeLayout = dataParameters.Layout;
                }

                // Hooking the event first means a layout change raised by the following assignment
                // is already seen by the handler.
                theView.ChequeLayoutChanged += view_ChequeLayoutChanged;
                theView.ChequeLayout = ChequeLayout;
            }

        }

        /// <summary>
        /// Takes the layout from View, not from sender, so it follows whatever view this workspace
        /// holds. Reading DataViewModel may create the data view model at this point.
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
