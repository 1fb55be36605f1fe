// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.Core.Models;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels
{
    /// <summary>
    /// Gives the data models of a form and follows the pages as they are printed.
    /// </summary>
    public interface IFormDataProvider
    {
        IEnumerable<object> GetDataModels(IEnumerable<FormDataParams> dataParameters);

        void OnPageRendering(int pageIndex, IFormPrintPage page);

        void OnPageRenderingCompleted();
    }

    public interface IFormDataViewModel : IFormDataProvider, IRFDataViewModel
    {
        ViewMode Mode { get; set; }

        IRFDataModel Model { get; }

        IFormWorkspaceViewModel WorkspaceViewModel { get; set; }
    }
}
