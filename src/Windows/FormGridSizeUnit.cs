/*
 * Lists the units in which a form grid size can be measured.
 */
namespace VALNEVIK.Huxley.RF.Forms.Windows;

public enum FormGridSizeUnit
{
    cm = 0,
    px = 1,
    inch = 2
}
