/*
 * Workspace for the 2009 laser cheque template, with a fixed name, description and template type
 * and a cheque serializer. It keeps the chosen cheque layout the same in the view, this model and
 * the data view model. The constructor runs UpdateView, which creates the view by reading View
 * and, for a ChequeViewBase, takes ChequeLayout from FormChequeParams data parameters, attaches
 * the layout handler and pushes the layout into the view. The handler then copies every later
 * change made in the view into ChequeLayout and the data view model's CurrentChequeLayout.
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
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.Laserchq_2009;
using System;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.Laserchq_2009
{
    public class LaserCheque2009WorkspaceViewModel : ChequeWorkspaceViewModel<Laserchq_2009FormView, FormChequeDataViewModel>
    {
        /// <summary>
        /// Passes a null context and null data parameters to the main constructor.
        /// </summary>
        public LaserCheque2009WorkspaceViewModel()
            : this(null, null)
        {
        }

        public LaserCheque2009WorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
            UpdateView();
        }

        public override string Name
        {
            get
            {
                return "Laserchq-2009 ";
            }
        }

        public override string Description
        {
            get
            {
                return "Laserchq-2009 Description";
            }
        }

        /// <summary>
        /// Saves through the base send this template type to the repository as its number.
        /// </summary>
        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.LaserCheque_2009;
            }
        }

        /// <summary>
        /// Each read builds a new cheque serializer in place of the base form serializer.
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

                // Attaching before the assignment lets a layout change event raised by that
                // assignment reach the handler.
                theView.ChequeLayoutChanged += view_ChequeLayoutChanged;
                theView.ChequeLayout = ChequeLayout;

            }

        }

        /// <summary>
        /// Reads the layout from View instead of sender. When the data view model is a
        /// ChequeBaseDataViewModel, it also receives the layout; reading DataViewModel can create
        /// it here.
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
