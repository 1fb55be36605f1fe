// Stand-in for the host application that loads the form designer module: only the members the module calls.
using VALNEVIK.Huxley.RF.API.FormTemplates.DataModels;
using VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.Base;

namespace VALNEVIK.Huxley.RF.Data.Models.FormsDataModels.MailingLabels
{
    /// <summary>
    /// One card file contact, printed on one label.
    /// </summary>
    public class FormMailingLabelDataModel : FormBaseModel
    {
        [FormField(DisplayName = "Name", FieldGroupName = "Contact", Bold = true)]
        public string Name { get; set; }

        [FormField(DisplayName = "Contact", FieldGroupName = "Contact")]
        public string ContactName { get; set; }

        [FormField(DisplayName = "Address", FieldGroupName = "Contact", TextWraping = System.Windows.TextWrapping.Wrap)]
        public string Address { get; set; }
    }

}
