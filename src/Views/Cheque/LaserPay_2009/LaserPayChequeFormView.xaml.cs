/*
 * LaserPay cheque view that creates its four layout subviews in the constructor and shows some
 * header controls only for the pay-cheque layout. The subviews must exist before ChequeLayout is
 * set, because the base callback adds whichever one matches. The handler then runs after the base
 * has already replaced the body subview.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserPay_2009 
{
    /// <summary>
    /// Interaction logic for LaserPayChequeFormView.xaml
    /// </summary>
    public partial class LaserPayChequeFormView : ChequeViewBase
    {
        #region Members

        #endregion
     

        public LaserPayChequeFormView()
        {
            InitializeComponent();
            // Runs after the XAML is loaded, so the subview properties stay null until this point.
            InitialiseSubViews();
            this.ChequeLayoutChanged += OnChequeLayoutChanged;
        }

        private void InitialiseSubViews()
        {
            // The pay-cheque subview has a top margin of 180 rather than 230, so it sits 50 units
            // higher than the other three.
            PayChequeView = new LaserPayPayChequeLayoutSubFormView { Margin = new Thickness(20, 180, 0, 0) };
            RegularChequeView = new LaserPayRegularLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
            RefundChequeView = new LaserPayRefundLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) }; 
            PayableChequeView = new LaserPayPayablelayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) }; 
        }

        #region Overrides of ChequeViewBase

        #region Properties

        public override PaychequeChequeLayoutSubFormView PayChequeView { get; set; }

        public override RegularChequeLayoutSubFormView RegularChequeView
        {
            get;
            set;
        }

        public override RefundChequeLayoutSubFormView RefundChequeView
        {
            get;
            set;
        }

        public override PayableChequeLayoutSubFormView PayableChequeView
        {
            get;
            set;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the base's ChequeLayoutChanged event. For LaserPayCheque the three header
        /// controls are visible; for any other layout they are Hidden, which keeps their layout
        /// space instead of collapsing it.
        /// </summary>
        private void OnChequeLayoutChanged(object sender, EventArgs e)
        {
            var visibility = ChequeLayout == ChequeLayout.LaserPayCheque ? Visibility.Visible : Visibility.Hidden;
            ctlHdr_EmployeeNm.Visibility = visibility;
            lblHdr_PEndDate.Visibility = visibility;
            ctlHdr_PEndDate.Visibility = visibility;
        }
        

        #endregion


        #endregion
    }
}
