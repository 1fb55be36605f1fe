// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using VALNEVIK.Huxley.RF.API.FormTemplates.Parameters.Cheques;

namespace VALNEVIK.Huxley.RF.API
{
    public static class ChequeUtil
    {
        /// <summary>
        /// The layouts a cheque form can show, in the order the layout list offers them.
        /// </summary>
        public static List<ChequeLayout> GetChequeLayouts()
        {
            return new List<ChequeLayout> { ChequeLayout.LaserPayment, ChequeLayout.LaserPayable, ChequeLayout.LaserRefund, ChequeLayout.LaserPayCheque };
        }
    }

}
