/*
 * Adds the four cheque layout sub-views to the normal form serialization of a view. On save,
 * SerializeView lets the base build the view element and, for a ChequeViewBase, appends one
 * container child holding whatever each sub-view serializes to. On load, FormSerializer.LoadView
 * calls LoadSubViews before the view definition and the header, body and footer items are read, so
 * the cheque sub-view properties are set first. Views of any other type pass through both methods
 * with only the base behaviour.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Cheque;

namespace VALNEVIK.Huxley.RF.Forms.Serialization
{
    public class ChequeFormSerializer : FormSerializer
    {
        /// <summary>
        /// Name of the child element that groups the serialized sub-views; SerializeView writes it
        /// and LoadSubViews looks it up by the same name, so the two must agree.
        /// </summary>
        private const string LAYOUT_SUBVIEWS_NODE = "ChequeSubViews";

        public ChequeFormSerializer(IFormWorkspaceViewModel chequeWorkspace)
            : base(chequeWorkspace)
        {
        }

        protected override XElement SerializeView(Core.Presentation.Views.RFViewBase view)
        {
            // Base output comes first; the sub-view container is appended only for cheque views,
            // so other views serialize exactly as the base does.
            var chequeViewElement = base.SerializeView(view);

            var chequeView = view as ChequeViewBase;
            if (chequeView != null)
            {
                var chequeViewSubViewsElement = new XElement(LAYOUT_SUBVIEWS_NODE);

                // One disposable serializer handles all four sub-views and is disposed once they
                // are written. A sub-view that serializes to null is left out rather than added,
                // so the container holds zero to four elements, in the order pay, refund, payable,
                // regular.
                using (var serializer = new SubFormViewSerializer())
                {
                    var paychequeViewElement = serializer.Serialize(chequeView.PayChequeView);
                    if (paychequeViewElement != null)
                    {
                        chequeViewSubViewsElement.Add(paychequeViewElement);
                    }

                    var refundChequeViewElement = serializer.Serialize(chequeView.RefundChequeView);
                    if (refundChequeViewElement != null)
                    {
                        chequeViewSubViewsElement.Add(refundChequeViewElement);
                    }

                    var payableChequeViewElement = serializer.Serialize(chequeView.PayableChequeView);
                    if (payableChequeViewElement != null)
                    {
                        chequeViewSubViewsElement.Add(payableChequeViewElement);
                    }

                    var regularChequeViewElement = serializer.Serialize(chequeView.RegularChequeView);
                    if (regularChequeViewElement != null)
                    {
                        chequeViewSubViewsElement.Add(regularChequeViewElement);
                    }

                    // The container is added even when every sub-view was skipped, so a saved
                    // cheque view always carries the sub-view element, possibly empty.
                    chequeViewElement.Add(chequeViewSubViewsElement);
                }
            }

            return chequeViewElement;
        }

        protected override void LoadSubViews(Core.Presentation.Views.RFViewBase view, XElement rootElement)
        {
            base.LoadSubViews(view, rootElement);

            var chequeView = view as ChequeViewBase;
            if (chequeView != null)
            {
                var subformElements = new List<SubFormViewPlaceHolder>();
                // A layout without the sub-view container leaves all four sub-view properties as
                // they were.
                var templateSubViews = rootElement.Element(LAYOUT_SUBVIEWS_NODE);
                if (templateSubViews != null)
                {
                    var subFormViewElements = templateSubViews.Elements("RFControlDef");
                    using (var serializer = new SubFormViewSerializer())
                    {
                        // Every RFControlDef child is deserialized first, and null results are
                        // dropped, so the list holds only placeholders that could be rebuilt.
                        foreach (var subFormElement in subFormViewElements)
                        {
                            var subFormPlaceholder = serializer.Deserialize(subFormElement);
                            if (subFormPlaceholder != null)
                            {
                                subformElements.Add(subFormPlaceholder);
                            }
                        }
                    }

                    // Each property is matched by runtime type, not by position, so the write
                    // order above does not matter. If several placeholders share a type the first
                    // wins, and a missing type keeps the view's current sub-view instead of
                    // clearing it. For example, a container with only a refund and a regular
                    // layout sets RefundChequeView and RegularChequeView and leaves PayChequeView
                    // and PayableChequeView unchanged.
                    var paychequeView = subformElements.FirstOrDefault(c => c is PaychequeChequeLayoutSubFormView) as PaychequeChequeLayoutSubFormView;
                    if (paychequeView != null)
                    {
                        chequeView.PayChequeView = paychequeView;
                    }

                    var payableChequeView = subformElements.FirstOrDefault(c => c is PayableChequeLayoutSubFormView) as PayableChequeLayoutSubFormView;
                    if (payableChequeView != null)
                    {
                        chequeView.PayableChequeView = payableChequeView;
                    }

                    var regularChequeView =
                        subformElements.FirstOrDefault(c => c is RegularChequeLayoutSubFormView) as
                        RegularChequeLayoutSubFormView;

                    if (regularChequeView != null)
                    {
                        chequeView.RegularChequeView = regularChequeView;
                    }

                    var refundChequeView =
                        subformElements.FirstOrDefault(c => c is RefundChequeLayoutSubFormView) as
                        RefundChequeLayoutSubFormView;

                    if (refundChequeView != null)
                    {
                        chequeView.RefundChequeView = refundChequeView;
                    }
                }
            }
        }
    }
}
