/*
 * Says whether a column action adds a column or removes one.
 */
namespace VALNEVIK.Huxley.RF.Forms.Windows;

internal enum ColumnActionType
{
    Add = 0,
    Remove = 1
}
