using System.Windows.Controls;
using VALNEVIK.Huxley.RF.Forms.Controls.Styles;

namespace VALNEVIK.Huxley.RF.Forms.Controls;

/// <summary>
///     FormTableFillColumn is a dummy column that is added implicitly to a
///     FormTable, in the event the designer pads the FormTable. It ensures
///     that a FormTable is fully utilized.
/// </summary>
public class FormTableFillColumn : DataGridTextColumn
{
    public FormTableFillColumn()
    {
        // A star width of 1 makes this column take up whatever space remains after the other
        // columns.
        Width = new DataGridLength(1, DataGridLengthUnitType.Star);
        CanUserReorder = false;
        // A minimum width of 1 keeps the column from collapsing to zero width.
        MinWidth = 1;

        var cellStyle = FormControlsStyleFactory.GetStyle("GridCellDefaultStyle");
        CellStyle = cellStyle;
    }
}
