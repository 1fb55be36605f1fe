using System.Collections;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.RF.Forms.Controls;

/// <summary>
///     Responsible for initializing a FormTable.
/// </summary>
public class FormTableInitializer
{
    /// <summary>
    /// Takes the columns of a form table.
    /// </summary>
    public void InitFormTable(IEnumerable<FormTableColumn> columns)
    {
    }
}
