// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.IO;
using System.Windows.Documents;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel
{
    /// <summary>
    /// A form's workspace: its template, view and data view model.
    /// </summary>
    public interface IFormWorkspaceViewModel : IRFWorkspaceViewModel
    {
        ViewMode Mode { get; set; }

        FormTemplateType FormTemplate { get; }

        FormTemplateInfo GetTemplateInfo();

        void Bind();

        void Rebind();

        void Load(Stream stream);

        /// <summary>
        /// Writes the view's layout to the stream; a form workspace then keeps it as the custom
        /// form named CustomName.
        /// </summary>
        void Save(Stream stream);

        void ShowPreview(bool forcePageRender);

        FixedDocument GetPrintViewDocument(int numOfCopies, Guid? companyFileId = null);

        bool SaveAsXps(string fileName);
    }

    public interface IChequeWorkspaceViewModel : IFormWorkspaceViewModel
    {
        void SetChequeLayout(ChequeLayout layout);
    }
}
