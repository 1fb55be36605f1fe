/*
 * Workspace for the 2004 laser cheque template, with a fixed name and description and a cheque
 * serializer. The constructor runs UpdateView, which creates the view through View and returns
 * early unless the view is a LaserChequeFormView. Otherwise it seeds ChequeLayout from
 * FormChequeParams data parameters, subscribes to the view's layout event and pushes the layout
 * into the view. The handler copies the view's later layout changes into ChequeLayout and into the
 * data view model's CurrentChequeLayout.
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
using System;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque.LaserCheque
{
    public class LaserChequeWorkspaceViewModel : ChequeWorkspaceViewModel<LaserChequeFormView, FormChequeDataViewModel>

    {
        /// <summary>
        /// Delegates with a null context and null data parameters.
        /// </summary>
        public LaserChequeWorkspaceViewModel()
            : this(null, null)
        {
        }

        public LaserChequeWorkspaceViewModel(IRFServiceContext context, RFDataParameterCollection dataParameters)
            : base(context, dataParameters)
        {
            UpdateView();
        }


        public override string Name
        {
            get
            {
                return "Laser Cheque ";
            }
        }

        public override string Description
        {
            get
            {
                return "Laser Cheque Description";
            }
        }

        public override FormTemplateType FormTemplate
        {
            get
            {
                return FormTemplateType.LaserCheque_2004;
            }
        }

        /// <summary>
        /// A new cheque serializer replaces the base form serializer on every read.
        /// </summary>
        protected override RFViewSerializer Serializer
        {
            get { return new ChequeFormSerializer(this); }
        }


        private void UpdateView()
        {
            var view = View as LaserChequeFormView;
            if (view == null)
            {
                return;
            }

            var dataParameters = DataParameters as FormChequeParams;
            if (dataParameters != null)
            {
                ChequeLayout = dataParameters.Layout;
            }

            // The handler is attached before the layout is assigned, so a change event raised by
            // that assignment is handled.
            view.ChequeLayoutChanged += view_ChequeLayoutChanged;
            view.ChequeLayout = ChequeLayout;
        }

        /// <summary>
        /// Accepts any ChequeViewBase, which is wider than the LaserChequeFormView that UpdateView
        /// requires. Reading DataViewModel here may create the data view model.
        /// </summary>
        private void view_ChequeLayoutChanged(object sender, EventArgs e)
        {
            var view = View as ChequeViewBase;
            if (view == null)
            {
                return;
            }
            ChequeLayout = view.ChequeLayout;

            var viewModel = DataViewModel as ChequeBaseDataViewModel;
            if (viewModel != null)
            {
                viewModel.CurrentChequeLayout = view.ChequeLayout;
            }
        }
    }
}
