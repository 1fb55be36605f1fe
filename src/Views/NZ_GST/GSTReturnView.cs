/*
 * Only loads its markup components; all behaviour comes from the markup and FormView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.NZ_GST
{
    public partial class GSTReturnView : FormView
    {
        public GSTReturnView()
        {
            InitializeComponent();
        }
    }
}
