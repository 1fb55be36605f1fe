/*
 * Abstract base for cheque workspaces that adds a cheque layout to the shared form workspace and
 * reshapes its print output. SetChequeLayout pushes a layout into the view and records it in
 * ChequeLayout. GetPrintViewDocument lets the base build the print document, then moves that
 * document's first RFPrintPage into a new single-page FixedDocument.
 */
using System;

namespace VALNEVIK.Huxley.RF.Forms.ViewModels.Cheque
{
    using System.Linq;
    using VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels;
    using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;
    using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
    using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
    using VALNEVIK.Huxley.RF.Forms.Views.Cheque;
    using System.Windows.Documents;

    /// <seealso cref="VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel&lt;V, VM&gt;" />
    /// <seealso cref="VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel.IChequeWorkspaceViewModel" />
    public abstract class ChequeWorkspaceViewModel<V, VM> :
        VALNEVIK.Huxley.RF.Forms.ViewModels.Base.FormWorkspaceViewModel<V, VM>,
        IChequeWorkspaceViewModel
        where V : class, IFormView
        where VM : class, IFormDataViewModel
    {
        /// <summary>
        /// Forwards null for both the service context and the parameter collection to the
        /// two-argument constructor.
        /// </summary>
        public ChequeWorkspaceViewModel()
            : this(null, null)
        {
        }

        public ChequeWorkspaceViewModel(API.Core.Models.IRFServiceContext context, API.Core.ViewModels.RFDataParameterCollection dataParameterCollection)
            : base(context, dataParameterCollection)
        {
        }

        /// <summary>
        /// Holds the last layout applied through SetChequeLayout, or one a subclass set directly.
        /// </summary>
        public ChequeLayout ChequeLayout
        {
            get; protected set;
        }

        public void SetChequeLayout(ChequeLayout layout)
        {
            // When View is not a ChequeViewBase, nothing is assigned and ChequeLayout keeps its
            // old value.
            var chequeView = this.View as ChequeViewBase;
            if (chequeView != null)
            {
                // Setting Unset first makes the next assignment a change from Unset even when
                // layout equals the view's current layout. Re-applying the same layout therefore
                // still reaches the view as a new value, unless layout is itself Unset.
                chequeView.ChequeLayout = VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques.ChequeLayout.Unset;
                chequeView.ChequeLayout = layout;
                this.ChequeLayout = layout;
            }
            return;
        }

        public override FixedDocument GetPrintViewDocument(int numOfCopies, Guid? companyFileId = null)
        {
            // Only the first page of the base document and that page's first child are carried
            // over, so a three-page base document still yields one output page.
            FixedDocument printDocument = base.GetPrintViewDocument(numOfCopies, companyFileId);
            FixedDocument outputDocument = new FixedDocument();
            
            // Pull printpage out of fixed document and put it in a new fixed document

            Core.Presentation.Documents.RFPrintPage printPage = null;
            // If the base returns null or has no pages, or if its first child is not an
            // RFPrintPage, an empty FixedDocument is returned rather than null.
            if (printDocument != null)
            {
                var pageContent = printDocument.Pages.FirstOrDefault();
                if (pageContent != null)
                {
                    var page = pageContent.Child;
                    if (page.Children.Count > 0)
                    {
                        printPage = page.Children[0] as Core.Presentation.Documents.RFPrintPage;
                    }
                }
                if (printPage != null)
                {
                    // A WPF element can have only one parent, so the print page is detached from
                    // its old FixedPage before it is added to the new one.
                    FixedPage oldParent = printPage.Parent as FixedPage;
                    if (oldParent != null)
                    {
                        oldParent.Children.Remove(printPage);
                    }
                    FixedPage newPage = new FixedPage();
                    newPage.Children.Add(printPage);
                    PageContent newPageContent = new PageContent();
                    ((System.Windows.Markup.IAddChild)newPageContent).AddChild(newPage);
                    outputDocument.Pages.Add(newPageContent);
                }
            }
            return outputDocument;
        }
    }
}
