/*
 * A Grid whose XAML content goes into FormControls, a FormControlCollection created once in the
 * constructor and given this view as its owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    [ContentProperty("FormControls")]
    public class SubFormView : Grid
    {
        private readonly FormControlCollection _formControls;

        public SubFormView()
            : base()
        {
            _formControls = new FormControlCollection(this);
        }

        public FormControlCollection FormControls
        {
            get { return _formControls; }
        }
    }
}
