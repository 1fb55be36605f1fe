/*
 * Form view code-behind that loads its markup components and adds no behaviour beyond FormView.
 */
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Views.MailingLabels
{
    public partial class _3UpMailingLabelsFormView : FormView
    {
        public _3UpMailingLabelsFormView()
        {
            InitializeComponent();
        }
    }
}
