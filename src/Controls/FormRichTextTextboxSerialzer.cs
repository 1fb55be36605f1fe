/*
 * Gives FormRichTextBox, whose attribute names this type, its serializer by closing the generic
 * base; it adds nothing else.
 */
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using System.Windows.Markup;
using VALNEVIK.Huxley.RF.API.Core.Views;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class FormRichTextTextboxSerialzer : RFComponentSerializer<FormRichTextBox>
    {
        public FormRichTextTextboxSerialzer()
            : base()
        {
        }
    }
}
