/*
 * Saves and restores form views as XML on top of RFViewSerializer, adding the form tables found
 * among a view's body items. Saving appends a FormTables element to the body element, with one
 * FormTable element per table holding its layout as attributes and its columns as XAML text.
 * Loading checks that the stored workspace type matches the view, then runs the sub-view hook and
 * the view definition, header, body and footer loaders in that order before applying z-indexes.
 * LoadBodyItems rebuilds the tables and records their z-index. The static table routines are
 * shared with FormTableSerializer, and CloneContainer copies panel children by a
 * serialize-then-deserialize round trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;
using VALNEVIK.Huxley.RF.API.Core.Exceptions;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.Core.ViewModels;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.WorkspaceViewModel;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;
using VALNEVIK.Huxley.RF.Forms.Controls;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Serialization
{
    public class FormSerializer : RFViewSerializer
    {
        public FormSerializer(IFormWorkspaceViewModel wvm) : base(wvm)
        {
        }

        protected override XElement SerializeView(RFViewBase view)
        {
            return base.SerializeView(view);
        }

        /// <summary>
        /// The FormTables element is always added, and it is empty when the view is not a FormView
        /// or has no tables; LoadBodyItems treats an empty or missing element the same way.
        /// </summary>
        protected override XElement SerializeBody(RFViewBase view)
        {
            var bodyElement = base.SerializeBody(view);
            var tableElement = SerialiseTables(view as FormView);

            bodyElement.Add(tableElement);

            return bodyElement;
        }

        private static XElement SerialiseTables(FormView view)
        {
            var formTablesElement = new XElement("FormTables");
            if (view != null)
            {
                // Only body items that are FormTable instances are written, in body-item order.
                var tableList = view.BodyItems.OfType<FormTable>().ToList();
                if (tableList.Count > 0)
                {
                    foreach (var t in tableList)
                    {
                        var serialisedTable = SerialiseTable(t);
                        formTablesElement.Add(serialisedTable);
                    }
                }
            }

            return formTablesElement;
        }

        private static XElement SerialiseTable(FormTable table)
        {
            return SerialiseFormTable(table);
        }

        /// <summary>
        /// Writes one table as attributes plus a FormTableColumns child. Doubles and booleans go
        /// through XAttribute's conversion, which writes the culture-independent XML form that
        /// DeserializeFormTable reads back with InvariantCulture. Enums are written by name, which
        /// is the form Enum.Parse reads back.
        /// </summary>
        public static XElement SerialiseFormTable(FormTable table)
        {
            var tableElement = new XElement("FormTable");

            // The recorded type is always FormTable's own assembly-qualified name, whatever the
            // table's runtime type, and DeserializeFormTable does not read this attribute.
            var typeName = typeof(FormTable).AssemblyQualifiedName;
            if (typeName != null)
            {
                var tableTypeAttribute = new XAttribute("Type", typeName);
                tableElement.Add(tableTypeAttribute);
            }

            var tableDataCollectionAttribute = new XAttribute("DataCollection", table.DataCollection);
            tableElement.Add(tableDataCollectionAttribute);

            var tablePrintOptionAttribute = new XAttribute("TablePrintOption", table.FormControlPrintOption);
            tableElement.Add(tablePrintOptionAttribute);

            var tableShowRowShadingAttribute = new XAttribute("ShowRowShading", table.ShowRowShading);
            tableElement.Add(tableShowRowShadingAttribute);

            // An unset size is NaN (auto), so the rendered size is stored instead. A table saved
            // with an auto Height and an actual height of 120 is reloaded with a fixed Height of
            // 120.
            var heightAttr = new XAttribute("Height", double.IsNaN(table.Height) ? table.ActualHeight : table.Height);
            tableElement.Add(heightAttr);

            var widthAttr = new XAttribute("Width", double.IsNaN(table.Width) ? table.ActualWidth : table.Width);
            tableElement.Add(widthAttr);

            var marginTopAttr = new XAttribute("MarginTop", table.Margin.Top);
            tableElement.Add(marginTopAttr);

            var marginLeftAttr = new XAttribute("MarginLeft", table.Margin.Left);
            tableElement.Add(marginLeftAttr);

            var marginBottomAttr = new XAttribute("MarginBottom", table.Margin.Bottom);
            tableElement.Add(marginBottomAttr);

            var marginRightAttr = new XAttribute("MarginRight", table.Margin.Right);
            tableElement.Add(marginRightAttr);

            var headersVisibilityAttr = new XAttribute("HeadersVisibility", table.HeadersVisibility);
            tableElement.Add(headersVisibilityAttr);

            var strokeAttr = new XAttribute("Stroke", table.Stroke);
            tableElement.Add(strokeAttr);

            var strokeThicknessAttr = new XAttribute("StrokeThickness", table.StrokeThickness);
            tableElement.Add(strokeThicknessAttr);

            var borderTypeAttr = new XAttribute("BorderType", table.BorderType);
            tableElement.Add(borderTypeAttr);

            var showColumnHeaders = new XAttribute("ShowColumnHeaders", table.ShowColumnHeaders);
            tableElement.Add(showColumnHeaders);

            // The z-index is read from the table itself, so a table with no explicit value stores
            // the property default.
            var zIndexAttribute = new XAttribute("ZIndex", table.GetValue(Panel.ZIndexProperty));
            tableElement.Add(zIndexAttribute);

            // cols is a deferred query over the live Columns. It is enumerated once to renumber
            // and again by the collection constructor.
            var cols = table.Columns.OfType<FormTableColumn>().AsEnumerable();
            var c = 0;

            // Renumbers DisplayIndex to a gap-free 0..n-1 in the current display order, which
            // changes the live columns as a side effect. Display indexes 3, 1 and 7 become 1, 0
            // and 2. The columns themselves are then written in Columns order, not sorted.
            foreach (var col in cols.OrderBy(i => i.DisplayIndex))
            {
                col.DisplayIndex = c++;
            }

            // The columns are saved through the concrete collection type so that
            // DeserializeFormTable can cast XamlReader's result back to it. The XAML is stored as
            // the element's text value, so it is escaped as text rather than nested as XML.
            var xml = XamlWriter.Save(new FormTableSerializableColumnCollection(cols));
            var columnsSerialized = new XElement("FormTableColumns") { Value = xml };
            tableElement.Add(columnsSerialized);

            return tableElement;
        }

        /// <summary>
        /// Any failure other than running out of memory is logged and not rethrown, including the
        /// workspace mismatch thrown below. The method then returns normally, and any steps that
        /// ran before the failure stay applied.
        /// </summary>
        public override void LoadView(RFViewBase view, Stream stream)
        {
            try
            {
                using (var reader = XmlReader.Create(stream))
                {
                    var rootElement = XElement.Load(reader);

                    // First throws when there is no ViewDef element, and the catch below then ends
                    // the load.
                    var viewElement = rootElement.Elements("ViewDef").First();
                    if (viewElement != null)
                    {
                        var workspaceElement = viewElement.Element("WorkspaceViewModel");
                        if (workspaceElement != null)
                        {
                            var workspaceTypeAttribute = workspaceElement.Attribute("ViewModelType");
                            if (workspaceTypeAttribute != null)
                            {
                                var workspaceType = RFTypeResolver.GetType(workspaceTypeAttribute.Value);
                                // The stored workspace type must equal the view's workspace type
                                // exactly, so a subclass or an unresolved type goes to the
                                // exception branch. A missing WorkspaceViewModel element or
                                // ViewModelType attribute skips the whole load without an
                                // exception.
                                if (workspaceType != null && workspaceType == view.WorkspaceViewModel.GetType())
                                {
                                    var customisedNameElement = workspaceElement.Element("WorkspaceName");
                                    // The custom name and description replace the workspace's
                                    // values only when present and non-empty; otherwise the
                                    // current values are kept.
                                    if (customisedNameElement != null && !string.IsNullOrEmpty(customisedNameElement.Value))
                                    {
                                        view.WorkspaceViewModel.CustomName = customisedNameElement.Value;
                                    }

                                    var customDescriptionElement = workspaceElement.Element("WorkspaceDescription");
                                    if (customDescriptionElement != null && !string.IsNullOrEmpty(customDescriptionElement.Value))
                                    {
                                        view.WorkspaceViewModel.CustomDescription = customDescriptionElement.Value;
                                    }

                                    // Sub-views are loaded before the view definition and the
                                    // items, and z-indexes are applied only after every loader has
                                    // run. HeaderDef, BodyDef and FooterDef are each required,
                                    // because First throws when one is missing, which ends the
                                    // load partway.
                                    LoadSubViews(view, rootElement);
                                    LoadViewDef(view, viewElement);
                                    LoadHeaderItems(view, rootElement.Elements("HeaderDef").First());
                                    LoadBodyItems(view, rootElement.Elements("BodyDef").First());
                                    LoadFooterItems(view, rootElement.Elements("FooterDef").First());
                                    base.ApplyZIndexes();
                                }
                                else
                                {
                                    throw new RFException("Workspace type does not match with view.");
                                }
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException exception)
            {
                RFLogger.LogError(exception);
                throw;
            }
            catch (Exception ex)
            {
                RFLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Hook for subclasses to restore views that sit outside the header, body and footer.
        /// LoadView calls it first, passing the document root, and the base version does nothing.
        /// </summary>
        protected virtual void LoadSubViews(RFViewBase view, XElement rootElement)
        {
        }

        /// <summary>
        /// Tables are added after the base has loaded the other body items. Each new table's
        /// z-index is recorded in BodyItemsZIndexDictionary before the table joins the body items;
        /// it is 0 when no ZIndex attribute was stored.
        /// </summary>
        protected override void LoadBodyItems(RFViewBase view, XElement bodyContainerElement)
        {
            base.LoadBodyItems(view, bodyContainerElement);

            var formView = view as FormView;
            if (formView == null)
            {
                return;
            }

            // Layouts without a FormTables element, and views that are not a FormView, get no
            // tables.
            var tablesContainerElement = bodyContainerElement.Element("FormTables");

            if (tablesContainerElement == null)
            {
                return;
            }

            foreach (var tableElement in tablesContainerElement.Elements())
            {
                var table = DeserializeTable(tableElement);

                if (table != null)
                {
                    BodyItemsZIndexDictionary.Add(table, (int)table.GetValue(Panel.ZIndexProperty));

                    formView.BodyItems.Add(table);
                }
            }
        }

        private static FormTable DeserializeTable(XElement tableElement)
        {
            return DeserializeFormTable(tableElement);
        }

        /// <summary>
        /// Rebuilds a table in View mode. Attributes are optional, but their parsing differs.
        /// ShowRowShading and the margins use TryParse and fall back to false or 0 on a bad value.
        /// Height, Width, ShowColumnHeaders, ZIndex, StrokeThickness and the enum attributes throw
        /// on a bad value. The FormTableColumns child is required.
        /// </summary>
        public static FormTable DeserializeFormTable(XElement tableElement)
        {
            var table = new FormTable { Mode = ViewMode.View, };

            var dataCollectionAttribute = tableElement.Attribute("DataCollection");
            if (dataCollectionAttribute != null)
            {
                table.DataCollection = dataCollectionAttribute.Value;
            }

            var printOptionAttribute = tableElement.Attribute("TablePrintOption");
            if (printOptionAttribute != null)
            {
                table.FormControlPrintOption = (FormControlPrintOption)Enum.Parse(
                    typeof(FormControlPrintOption),
                    printOptionAttribute.Value);
            }

            var showRowShadingAttribute = tableElement.Attribute("ShowRowShading");
            if (showRowShadingAttribute != null)
            {
                bool showRowShading;
                bool.TryParse(showRowShadingAttribute.Value, out showRowShading);
                table.ShowRowShading = showRowShading;
            }

            var marginTopAttr = tableElement.Attribute("MarginTop");
            var marginTop = 0.0;
            if (marginTopAttr != null)
            {
                double.TryParse(marginTopAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginTop);
            }

            var marginLeftAttr = tableElement.Attribute("MarginLeft");
            var marginLeft = 0.0;
            if (marginLeftAttr != null)
            {
                double.TryParse(marginLeftAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginLeft);
            }

            var marginBottomAttr = tableElement.Attribute("MarginBottom");
            var marginBottom = 0.0;
            if (marginBottomAttr != null)
            {
                double.TryParse(marginBottomAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginBottom);
            }

            var marginRightAttr = tableElement.Attribute("MarginRight");
            var marginRight = 0.0;
            if (marginRightAttr != null)
            {
                double.TryParse(marginRightAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginRight);
            }

            // Thickness takes left, top, right, bottom, which is not the order the attributes were
            // read in.
            table.Margin = new Thickness(marginLeft, marginTop, marginRight, marginBottom);

            var heightAttr = tableElement.Attribute("Height");
            if (heightAttr != null)
            {
                table.Height = double.Parse(heightAttr.Value, CultureInfo.InvariantCulture);
            }

            var widthAttr = tableElement.Attribute("Width");
            if (widthAttr != null)
            {
                table.Width = double.Parse(widthAttr.Value, CultureInfo.InvariantCulture);
            }

            var headersVisibilityAttr = tableElement.Attribute("HeadersVisibility");
            if (headersVisibilityAttr != null)
            {
                table.HeadersVisibility = (DataGridHeadersVisibility)Enum.Parse(typeof(DataGridHeadersVisibility), headersVisibilityAttr.Value);
            }

            var showColumnHeaders = tableElement.Attribute("ShowColumnHeaders");
            if (showColumnHeaders != null)
            {
                table.ShowColumnHeaders = bool.Parse(showColumnHeaders.Value);
            }

            var zIndexAttribute = tableElement.Attribute("ZIndex");
            if (zIndexAttribute != null)
            {
                table.SetValue(Panel.ZIndexProperty, int.Parse(zIndexAttribute.Value));
            }

            // Any collection type other than FormTableSerializableColumnCollection in the XAML
            // leaves the table with no columns.
            var columns = XamlReader.Parse(tableElement.Element("FormTableColumns").Value) as FormTableSerializableColumnCollection;

            if (columns != null && columns.Count > 0)
            {
                foreach (var col in columns)
                {
                    // The saved styles are captured before ResetColumnStyles and then re-applied
                    // with BasedOn pointing at the style the column has after the reset. This
                    // layers the saved setters over those styles instead of replacing them.
                    var colHeaderStyle = col.HeaderStyle;
                    var colCellStyle = col.CellStyle;

                    col.ResetColumnStyles();

                    if (colHeaderStyle != null)
                    {
                        colHeaderStyle.BasedOn = col.HeaderStyle;
                        col.HeaderStyle = colHeaderStyle;
                    }

                    if (colCellStyle != null)
                    {
                        colCellStyle.BasedOn = col.CellStyle;
                        col.CellStyle = colCellStyle;
                    }

                    table.Columns.Add(col);
                }
            }

            var strokeAttr = tableElement.Attribute("Stroke");
            if (strokeAttr != null)
            {
                // Parses the brush text that XAttribute took from the brush's ToString. A string
                // BrushConverter cannot parse throws, and a non-brush result sets Stroke to null.
                var strokeBrush = new BrushConverter().ConvertFromString(strokeAttr.Value) as Brush;
                table.Stroke = strokeBrush;
            }

            var strokeThicknessAttr = tableElement.Attribute("StrokeThickness");
            if (strokeThicknessAttr != null)
            {
                table.StrokeThickness = double.Parse(strokeThicknessAttr.Value, CultureInfo.InvariantCulture);
            }

            var borderTypeAttr = tableElement.Attribute("BorderType");
            if (borderTypeAttr != null)
            {
                table.BorderType = (TableBorderType)Enum.Parse(typeof(TableBorderType), borderTypeAttr.Value);
            }

            return table;
        }

        /// <summary>
        /// Copies a panel's children by serializing them to XML and deserializing the result into
        /// new elements. A null panel returns null rather than an empty sequence. Only children
        /// that implement IRFControl and have a serializer attribute are copied, and the rest are
        /// left out of the copy.
        /// </summary>
        public static IEnumerable<UIElement> CloneContainer(Panel container)
        {
            IEnumerable<UIElement> containerClone = null;
            if (container != null)
            {
                var template = SerializeContainer(container);
                if (template != null)
                {
                    containerClone = DeserializeContainer(template);
                }
            }

            return containerClone;
        }

        /// <summary>
        /// Each IRFControl child is written by the serializer named on its provider attribute, and
        /// the container element is returned even when it is empty.
        /// </summary>
        private static XElement SerializeContainer(Panel container)
        {
            var containerElement = new XElement("ClonePanel");
            if (container != null)
            {
                foreach (UIElement element in container.Children)
                {
                    if (element is IRFControl)
                    {
                        var attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(element as IRFControl);
                        if (attribute != null)
                        {
                            var controlElement = attribute.Serializer.Serialize(element as IRFControl);
                            containerElement.Add(controlElement);
                        }
                    }
                }
            }

            return containerElement;
        }

        /// <summary>
        /// Each RFControlDef element is rebuilt through the serializer found for the type named in
        /// its Type attribute. An RFException for one control is logged and that control is
        /// skipped, while other exception types propagate to the caller.
        /// </summary>
        private static IEnumerable<UIElement> DeserializeContainer(XElement containerSerializedData)
        {
            var container = new List<UIElement>();
            var controlElements = containerSerializedData.Elements("RFControlDef");

            foreach (var control in controlElements)
            {
                try
                {
                    if (control != null)
                    {
                        var serializedTypeAttribute = control.Attribute("Type");
                        if (serializedTypeAttribute != null)
                        {
                            var serializedType = RFTypeResolver.GetType(serializedTypeAttribute.Value);
                            var attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(serializedType);
                            if (attribute != null)
                            {
                                var element = attribute.Serializer.Deserialize(control) as UIElement;
                                container.Add(element);
                            }
                        }
                    }
                }
                catch (RFException ex)
                {
                    RFLogger.LogError(ex);
                }
            }

            return container;
        }
    }
}
