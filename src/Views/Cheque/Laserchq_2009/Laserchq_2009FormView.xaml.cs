/*
 * Laserchq_2009 cheque view that creates one subview per layout right after loading its XAML and
 * keeps them in auto-properties for the base class to swap in. It does not subscribe to
 * ChequeLayoutChanged, so unlike the LaserPay view its header stays the same for every layout.
 */
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.Laserchq_2009
{
    /// <summary>
    /// Interaction logic for Laserchq_2009FormView.xaml
    /// </summary>
    public partial class Laserchq_2009FormView : ChequeViewBase
    {
        public Laserchq_2009FormView()
        {
            InitializeComponent();
            InitialiseSubViews();
        }

        /// <summary>
        /// All four subviews share the margin (20, 230, 0, 0), so whichever layout is selected
        /// appears at the same place. Each must be set before ChequeLayout changes, or that layout
        /// shows no subview.
        /// </summary>
        private void InitialiseSubViews()
        {
            PayChequeView = new Laserchq_2009PayChequelayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
            RegularChequeView = new Laserchq_2009RegularLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
            RefundChequeView = new Laserchq_2009RefundLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
            PayableChequeView = new Laserchq_2009PayableLayoutSubFormView { Margin = new Thickness(20, 230, 0, 0) };
                
        }

        #region Members
        #endregion

        #region Overrides of ChequeViewBase

        #region Properties

        public override PaychequeChequeLayoutSubFormView PayChequeView
        {
            get;
            set;
        }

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

        #endregion

    }
}
