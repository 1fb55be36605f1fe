/*
 * Provides a ribbon combo box listing the available cheque layouts and keeps its selection in step
 * with the ChequeLayout of the hosting cheque view. OnInitialized fills the list and selects the
 * first entry, and the Loaded handler then moves the selection to the host view's current layout.
 * From then on, every selection change is written back to the host. Writing back only happens when
 * View is a ChequeViewBase, so any other host, or none, leaves the combo box free-standing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.API;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque
{
    /// <summary>
    /// Interaction logic for ChequeLayoutRibbonUI.xaml
    /// </summary>
    public partial class ChequeLayoutRibbonUI : UserControl, Microsoft.Windows.Controls.Ribbon.IRibbonControl
    {
        #region Constructor

        /// <summary>
        /// Chains to the main constructor with no view, so selection changes are never pushed
        /// anywhere.
        /// </summary>
        public ChequeLayoutRibbonUI():this(null) { }

        public ChequeLayoutRibbonUI(IHasFormRibbonOptions view)
        {
            this.InitializeComponent();
            // Syncing to the host waits for Loaded, after OnInitialized has already filled the
            // list.
            this.Loaded += ChequeLayoutRibbonUI_Loaded;

            // View is assigned after InitializeComponent, so the null check in the
            // SelectionChanged handler skips any selection change that happens before this point.
            View = view;
        }

        #endregion

        #region method overrides

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            var chequeLayouts = ChequeUtil.GetChequeLayouts();
            this.cmbChequeLayout.ItemsSource = chequeLayouts;
            this.cmbChequeLayout.SelectedIndex = 0;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Returns the list entry equal to layoutType as an object, or null when no entry matches,
        /// so the caller can choose a fallback.
        /// </summary>
        private object GetItem(ChequeLayout layoutType)
        {
            return this.cmbChequeLayout.Items.OfType<ChequeLayout>().Where(c => c == layoutType).Cast<object>().FirstOrDefault();
        }

        #endregion

        #region Event handler(s)

        private void ChequeLayoutRibbonUI_Loaded(object sender, RoutedEventArgs e)
        {
            var parentView = this.View as ChequeViewBase;
            if(parentView != null)
            {
                // Setting SelectedItem raises SelectionChanged, which writes the same layout back
                // to the host view.
                var findItem = this.GetItem(parentView.ChequeLayout);
                if (findItem != null)
                    this.cmbChequeLayout.SelectedItem = findItem;
                else
                    this.cmbChequeLayout.SelectedIndex = 0;
            }
        }

        #endregion

        #region Property(ies)

        /// <summary>
        /// Host view supplied at construction; it is null when the parameterless constructor is
        /// used.
        /// </summary>
        private IHasFormRibbonOptions View { get; set; }

        #endregion

        #region UI Event Handler

        private void cmbChequeLayout_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if(this.View != null)
            {
                ChequeViewBase parentView = this.View as ChequeViewBase;
                if(parentView != null)
                {
                    // Pushes the chosen layout into the host view, which lets the user's choice
                    // drive the host.
                    parentView.ChequeLayout = (ChequeLayout)this.cmbChequeLayout.SelectedItem;
                }
            }
        }

        #endregion
    }
}
