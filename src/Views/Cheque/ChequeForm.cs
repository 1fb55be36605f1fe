/*
 * Defines a plain cheque form view, four empty subview types (one per cheque layout) and an
 * abstract base that swaps the body subview whenever its ChequeLayout changes. Setting
 * ChequeLayout removes every SubFormViewPlaceHolder from BodyItems, adds the subview that the
 * derived class supplied for the new layout, and then raises ChequeLayoutChanged. Derived views
 * must fill the four abstract subview properties before the layout is set, because the change
 * callback reads them at that moment. The ribbon options control is built on first request and
 * reused after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Windows.Controls.Ribbon;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque.LaserCheque;

namespace VALNEVIK.Huxley.RF.Forms.Views.Cheque
{
    public partial class ChequeFormView : FormView
    {
        public ChequeFormView()
        {
            InitializeComponent();
        }
    }


    /// <summary>
    /// Empty subview type for the LaserPayment layout. Derived views subclass it so that the base
    /// can hold a layout-specific subview in RegularChequeView.
    /// </summary>
    public class RegularChequeLayoutSubFormView : SubFormViewPlaceHolder
    {
        public RegularChequeLayoutSubFormView()
        {
            
        }
    }

    public class PayableChequeLayoutSubFormView : SubFormViewPlaceHolder
    {
        public PayableChequeLayoutSubFormView()
        {

        }
    }

    public class RefundChequeLayoutSubFormView : SubFormViewPlaceHolder
    {
        public RefundChequeLayoutSubFormView()
        {

        }
    }

    public class PaychequeChequeLayoutSubFormView : SubFormViewPlaceHolder
    {
        public PaychequeChequeLayoutSubFormView()
        {

        }
    }

    public abstract class ChequeViewBase : FormView, IHasFormRibbonOptions
    {

        #region Members

        private ChequeLayoutRibbonUI _ribbonUI;

        /// <summary>
        /// WPF runs the callback only when the effective value really changes, so assigning the
        /// default value to a new view leaves BodyItems unchanged.
        /// </summary>
        public static readonly DependencyProperty ChequeLayoutProperty = DependencyProperty.Register("ChequeLayout", typeof(ChequeLayout),
            typeof(ChequeViewBase), new UIPropertyMetadata(default(ChequeLayout),OnChequeLayoutChanged));

        public ChequeLayout ChequeLayout
        {
            get { return (ChequeLayout) GetValue(ChequeLayoutProperty); }
            set { SetValue(ChequeLayoutProperty, value); }
        }

        private static void OnChequeLayoutChanged(DependencyObject dObj, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared, so it casts to reach the instance; any other
            // DependencyObject is ignored.
            var chequeView = dObj as ChequeViewBase;
            if (chequeView != null)
            {
                // Clearing first keeps at most one placeholder subview in the body. For example, a
                // switch from LaserPayable to LaserRefund removes the payable subview and then
                // adds the refund one.
                chequeView.ClearSubViews();
                // A layout that matches none of the four cases leaves the body with no subview,
                // but the event below is still raised. A null subview property has the same result
                // for its own layout.
                switch (chequeView.ChequeLayout)
                {
                    case ChequeLayout.LaserPayment:
                        {
                            if (chequeView.RegularChequeView != null)
                            {
                                chequeView.BodyItems.Add(chequeView.RegularChequeView);
                            }
                            break;
                        }
                    case ChequeLayout.LaserPayable:
                        {
                            if (chequeView.PayableChequeView != null)
                            {
                                chequeView.BodyItems.Add(chequeView.PayableChequeView);
                            }
                            break;
                        }
                    case ChequeLayout.LaserRefund:
                        {
                            if (chequeView.RefundChequeView != null)
                            {
                                chequeView.BodyItems.Add(chequeView.RefundChequeView);
                            }
                            break;
                        }
                    case ChequeLayout.LaserPayCheque:
                        {
                            if (chequeView.PayChequeView != null)
                            {
                                chequeView.BodyItems.Add(chequeView.PayChequeView);
                            }
                            break;
                        }
                }
                // Raised after BodyItems is updated, so handlers already see the new subview.
                if (chequeView.ChequeLayoutChanged != null)
                {
                    chequeView.ChequeLayoutChanged(chequeView,EventArgs.Empty);
                }
            }
        }

        private void ClearSubViews()
        {
            // ToList takes a snapshot because removing items from the collection while enumerating
            // it would throw. Only SubFormViewPlaceHolder items are removed; other body items
            // stay.
            var views = BodyItems.OfType<SubFormViewPlaceHolder>().ToList();
            foreach (var view in views)
            {
                BodyItems.Remove(view);
            }
        }

        /// <summary>
        /// Derived views supply these four properties, and the layout callback reads them. Leaving
        /// one null means that layout shows no subview.
        /// </summary>
        public abstract PaychequeChequeLayoutSubFormView PayChequeView { get; set; }

        public abstract RegularChequeLayoutSubFormView RegularChequeView { get; set; }

        public abstract RefundChequeLayoutSubFormView RefundChequeView { get; set; }

        public abstract PayableChequeLayoutSubFormView PayableChequeView { get; set; }

        public IRibbonControl FormRibbonOptionUI
        {
            get
            {
                // Built once per view and handed this view; later calls return the same instance.
                return _ribbonUI ?? (_ribbonUI = new ChequeLayoutRibbonUI(this));
            }
        }

        public event EventHandler ChequeLayoutChanged;

        #endregion
    }
}
