// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Controls
{
    public class RFImage : Image
    {
    }

    public class RFTextBox : TextBox
    {
        protected virtual bool SupressDashBorderAtDesignTime { get { return false; } }
    }

    /// <summary>
    /// A rectangle drawn on a form: a border that can be placed like the other form controls.
    /// </summary>
    public class RFRectangle : Border
    {
    }

    public class RFRibbonComboBox : ComboBox
    {
        public IEnumerable<T> GetItems<T>()
        {
            return Items.OfType<T>();
        }

        public T GetSelectedItem<T>()
        {
            return SelectedItem is T item ? item : default(T);
        }
    }
}
