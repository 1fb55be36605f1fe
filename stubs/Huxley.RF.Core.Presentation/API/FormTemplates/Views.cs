// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System.Reflection;
using Microsoft.Windows.Controls.Ribbon;
using VALNEVIK.Huxley.RF.API.Core.Views;

namespace VALNEVIK.Huxley.RF.API.FormTemplates.Views
{
    public interface IFormView : IRFView
    {
    }

    /// <summary>
    /// A control placed on a form: it follows the view's mode and is printed by its print
    /// option.
    /// </summary>
    public interface IFormControl
    {
        ViewMode Mode { get; set; }

        FormControlPrintOption FormControlPrintOption { get; set; }
    }

    public interface IFormDataBoundControl
    {
        object FormDataContext { get; set; }
    }

    public interface IFormDataFieldControl : IFormDataBoundControl
    {
    }

    public interface IFormDataCollectionControl
    {
    }

    public interface IFormTable
    {
    }

    public interface IFormTableComponent
    {
    }

    public interface ISnapableControl
    {
        bool SnapToFormGrid { get; set; }

        double SnappingGridSizeInPx { get; set; }
    }

    /// <summary>
    /// A view that brings its own options to the ribbon.
    /// </summary>
    public interface IHasFormRibbonOptions
    {
        IRibbonControl FormRibbonOptionUI { get; }
    }

    /// <summary>
    /// A table's border. The module names each border several ways, in the designer (FormTable,
    /// HeaderThumb, FormTableBodyPanel) and in print (FormPrintPage, TableDataStackPanel); the names
    /// of one border share its value: none at all, the outline only, or the outline with the
    /// header line and the lines between the columns.
    /// </summary>
    public enum TableBorderType
    {
        NoBorder = 0,
        Outline = 1,
        None = Outline,
        Raw = Outline,
        Grid = 2,
        InnerGrid = Grid,
        Inside = Grid,
        Outside = Grid,
        Vertical = Grid,
        Both = Grid,
        RawAndHeader = Grid
    }

    /// <summary>
    /// Reads a data field of a data model: a property path such as "Customer.Name".
    /// </summary>
    public static class DataBinder
    {
        public static object Eval(object container, string path)
        {
            if (container == null || string.IsNullOrEmpty(path))
                return null;

            var value = container;
            foreach (var name in path.Split('.'))
            {
                var property = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return null;

                value = property.GetValue(value, null);
                if (value == null)
                    return null;
            }

            return value;
        }
    }
}
