// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.RF.API.Core.Models
{
    /// <summary>
    /// The running context the host gives the module: the product it runs as and its services.
    /// </summary>
    public interface IRFServiceContext
    {
        IProductProfile ProductProfile { get; }

        /// <summary>
        /// The host's service of the given kind, or null when this context has none.
        /// </summary>
        T CreateService<T>() where T : class;
    }

    /// <summary>
    /// The context of one open company file.
    /// </summary>
    public interface IRFCompanyDataContext : IRFServiceContext
    {
    }

    /// <summary>
    /// The parameters of one record that a form prints.
    /// </summary>
    public class FormDataParams : ICloneable
    {
        /// <summary>
        /// The id of the record (invoice, cheque, employee pay...) to print.
        /// </summary>
        public int RecordId { get; set; }

        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
