// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.Core.Models;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.DataViewModels
{
    public interface IFormDataViewModel : IFormDataProvider
    {
    }

    public interface IFormDataProvider
    {
        /// <summary>
        /// The data models of the records these parameters name.
        /// </summary>
        IEnumerable<object> GetDataModels(IEnumerable<FormDataParams> dataParameters);
    }

}
