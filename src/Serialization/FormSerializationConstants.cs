/*
 * Holds the element and attribute names used when form tables are serialized. The Node constants
 * name the levels from the table collection down to columns and sub-form views, and the Attribute
 * constants name table settings.
 */
namespace VALNEVIK.Huxley.RF.Forms.Serialization;

public static class FormSerializationConstants
{
    public const string TablesNode = "FormTables";

    public const string TableNode = "FormTable";

    public const string TableColumnsNode = "FormTableColumns";

    public const string SubFormViewNode = "SubFormView";

    public const string DataCollectionAttribute = "DataCollection";

    public const string TablePrintOptionAttribute = "TablePrintOption";

    public const string ShowRowShadingAttribute = "ShowRowShading";

    public const string HeadersVisibilityAttribute = "HeadersVisibility";

    public const string ShowColumnHeadersAttribute = "ShowColumnHeaders";

    public const string BorderTypeAttribute = "BorderType";
}
