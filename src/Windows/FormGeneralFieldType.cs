/*
 * Lists general field kinds for forms: none, or the page number.
 */
namespace VALNEVIK.Huxley.RF.Forms.Windows;

public enum FormGeneralFieldType
{
    None = 0,
    PageNumber = 1
}
