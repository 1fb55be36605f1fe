/*
 * FormSerializer saves table columns through this type with XamlWriter and casts XamlReader's
 * result back to it; the parameterless constructor lets XamlReader create it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Serialization
{
    public class FormTableSerializableColumnCollection : ObservableCollection<FormTableColumn>
    {
        public FormTableSerializableColumnCollection()
        {
        }

        public FormTableSerializableColumnCollection(IEnumerable<FormTableColumn> columns)
            : base(columns)
        {
        }
    }
}
