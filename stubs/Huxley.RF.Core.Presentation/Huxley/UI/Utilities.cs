// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Windows;

namespace VALNEVIK.Huxley.UI.Utilities
{
    public enum MessageBoxAlertType
    {
        ExclamationPoint = MessageBoxImage.Exclamation
    }

    public enum MessageBoxAlertButtons
    {
        OK = MessageBoxButton.OK
    }

    public static class RfMessageBox
    {
        /// <summary>
        /// Shows a WPF message box. It shows its own captions on its buttons, so the button texts
        /// given here are not shown.
        /// </summary>
        public static MessageBoxResult Show(MessageBoxAlertType alertType, string message, string caption,
            MessageBoxAlertButtons buttons, Window owner, string okButtonText, string cancelButtonText,
            string yesButtonText, string noButtonText)
        {
            var button = (MessageBoxButton)buttons;
            var image = (MessageBoxImage)alertType;
            return owner == null
                ? MessageBox.Show(message, caption, button, image)
                : MessageBox.Show(owner, message, caption, button, image);
        }
    }
}
