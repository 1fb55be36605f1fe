/*
 * Plugs FormSerializer's static FormTable routines into the RFComponentSerializer<FormTable>
 * contract, so a single table serializes to the same FormTable element that a form body uses. A
 * null table or a null element returns null without reaching those routines.
 */
using System.Xml.Linq;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Serialization
{
    public class FormTableSerializer : RFComponentSerializer<FormTable>
    {
        public override XElement Serialize(FormTable component)
        {
            if (component == null)
            {
                return null;
            }

            return FormSerializer.SerialiseFormTable(component);
        }

        public override FormTable Deserialize(XElement serializedData)
        {
            if (serializedData == null)
            {
                return null;
            }

            return FormSerializer.DeserializeFormTable(serializedData);
        }
    }
}
