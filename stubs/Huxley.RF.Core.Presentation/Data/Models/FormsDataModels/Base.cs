// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using VALNEVIK.Huxley.RF.Data.Models.DataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base
{
    /// <summary>
    /// The data of one printed form: one invoice, cheque, statement...
    /// </summary>
    public abstract class FormBaseModel : RFDataModel
    {
        /// <summary>
        /// The id of the record the form prints, the RecordId of its parameters.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Follows the model through the host's logs.
        /// </summary>
        public Guid CorrelationKey { get; set; } = Guid.NewGuid();
    }

}
