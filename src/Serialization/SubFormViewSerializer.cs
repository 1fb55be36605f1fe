/*
 * Converts a SubFormViewPlaceHolder to and from an RFControlDef XML element holding its type,
 * size, margins, IRFControl children and FormTable children. Each child control is written and
 * read by the serializer named in its RFComponentSerializerProviderAttribute, while tables go
 * through FormSerializer inside a separate FormTables element. Type names have their version
 * removed before lookup, and CloneSubView copies a view by running Serialize and then Deserialize.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;

using VALNEVIK.Huxley.RF.Core.Presentation;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.Forms.Controls;


namespace VALNEVIK.Huxley.RF.Forms.Serialization
{
	/// <summary>
	/// Declares no fields of its own, so one instance can serialize, deserialize and clone any
	/// number of place holders; Dispose has nothing to release.
	/// </summary>
	public class SubFormViewSerializer : RFComponentSerializer<SubFormViewPlaceHolder>, IDisposable
	{
		public override XElement Serialize(SubFormViewPlaceHolder component)
		{
		    var serializedData = new XElement("RFControlDef");
		    // The runtime type is written, so a subclass of the place holder is re-created as that
		    // subclass.
		    var type = component.GetType();
		    if (type.AssemblyQualifiedName != null)
		    {
		        var xTypeAttribute = new XAttribute("Type", type.AssemblyQualifiedName);
                serializedData.Add(xTypeAttribute);
            }

		    // ActualWidth and ActualHeight are zero before layout; Deserialize ignores sizes that
		    // are not positive, so such a view keeps its default size.
		    var widthAttribute = new XAttribute("Width", component.ActualWidth);
			serializedData.Add(widthAttribute);

			var heightAttribute = new XAttribute("Height", component.ActualHeight);
			serializedData.Add(heightAttribute);

			// XAttribute formats doubles through XmlConvert, independent of culture, which matches
			// the invariant parsing in Deserialize.
			var marginTopAttribute = new XAttribute("MarginTop", component.Margin.Top);
            serializedData.Add(marginTopAttribute);

			var marginLeftAttribute = new XAttribute("MarginLeft", component.Margin.Left);
            serializedData.Add(marginLeftAttribute);

			var marginBottomAttribute = new XAttribute("MarginBottom", component.Margin.Bottom);
            serializedData.Add(marginBottomAttribute);

			var marginRightAttribute = new XAttribute("MarginRight", component.Margin.Right);
            serializedData.Add(marginRightAttribute);

		    foreach (UIElement child in component.Children)
		    {
		        var control = child as IRFControl;
		        // Children that are not IRFControl, and controls without a provider attribute, are
		        // left out here; FormTable children are written separately below.
		        if (child is IRFControl)
		        {
		            RFComponentSerializerProviderAttribute attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(control);

		            if(attribute != null)
		            {
                        var serialized = attribute.Serializer.Serialize(control);
                        serializedData.Add(serialized);
                    }
		        }
		    }

            // SerialiseTables always returns an element, so FormTables is written even when it is
            // empty.
            XElement element = SerialiseTables(component);
            if (element != null)
            {
                serializedData.Add(element);
            }

            return serializedData;
		}

		/// <summary>
		/// Returns null when the Type attribute is missing, cannot be resolved or is not a place
		/// holder type; nothing else in the element is then read.
		/// </summary>
		public override SubFormViewPlaceHolder Deserialize(XElement serializedData)
		{
			SubFormViewPlaceHolder subForm = null;

			var typeAttr = serializedData.Attribute("Type");
			if (typeAttr != null)
			{
				// The version is removed before the lookup so that XML written by an earlier
				// assembly version still resolves. Only a place holder type is created.
				Type subFormType = Type.GetType(RemoveVersion(typeAttr.Value));
				if (subFormType != null && typeof(SubFormViewPlaceHolder).IsAssignableFrom(subFormType))
				{
					subForm = System.Activator.CreateInstance(subFormType) as SubFormViewPlaceHolder;
				}
			}

			if (subForm != null)
			{
				// Clears whatever the new instance holds so the children come only from the XML.
				subForm.Children.Clear();

				var widthAttr = serializedData.Attribute("Width");
				if (widthAttr != null)
				{
				    // Sizes are written in the invariant culture and read back in it; a malformed
				    // value throws. A zero or negative size is ignored and the default size is kept.
				    double value = double.Parse(widthAttr.Value, CultureInfo.InvariantCulture);
				    if (value > 0)
				        subForm.Width = value;
				}

				var heightAttr = serializedData.Attribute("Height");
				if (heightAttr != null)
				{
				    double value = double.Parse(heightAttr.Value, CultureInfo.InvariantCulture);
				    if (value > 0)
				        subForm.Height = value;
				}

			    // A margin defaults to zero, and TryParse also gives zero for malformed text, so a
			    // bad margin never throws.
			    double marginTop = 0;
			    var marginTopAttr = serializedData.Attribute("MarginTop");
			    if (marginTopAttr != null)
			        double.TryParse(marginTopAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginTop);

			    double marginLeft = 0;
			    var marginLeftAttr = serializedData.Attribute("MarginLeft");
			    if (marginLeftAttr != null)
			        double.TryParse(marginLeftAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginLeft);

			    double marginBottom = 0;
			    var marginBottomAttr = serializedData.Attribute("MarginBottom");
			    if (marginBottomAttr != null)
			        double.TryParse(marginBottomAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginBottom);

			    double marginRight = 0;
			    var marginRightAttr = serializedData.Attribute("MarginRight");
			    if (marginRightAttr != null)
			        double.TryParse(marginRightAttr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out marginRight);

			    // Thickness takes left, top, right, bottom, an order that differs from the order
			    // the attributes are read in.
			    subForm.Margin = new Thickness(marginLeft, marginTop, marginRight, marginBottom);

			    IEnumerable<XElement> serializedControls = serializedData.Elements("RFControlDef");

                foreach (XElement child in serializedControls)
                {
                    try
                    {
                        // A child without a Type attribute throws here; like a failed child
                        // deserialization it is logged and skipped, and the remaining children are
                        // still read.
                        var attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(Type.GetType(RemoveVersion(child.Attribute("Type").Value)));
                        if (attribute != null)
                        {
                            UIElement element = attribute.Serializer.Deserialize(child) as UIElement;
                            subForm.Children.Add(element);
                        }
                    }
                    catch(Exception exc)
                    {
                        RFLogger.LogError(exc);
                    }
                }

                // Tables are added after all controls, so they always come last in Children
                // whatever their original position.
                var tables = DeserializeTables(serializedData);

                if (tables != null)
                {
                    foreach (var table in tables)
                    {
                        if (table != null)
                        {
                            subForm.Children.Add(table);
                        }
                    }
                }

			}

			return subForm;
		}

        /// <summary>
        /// Cuts at the first ", Version=" in any case, dropping it and everything after it.
        /// Example: "Ns.Type, Asm, Version=..., Culture=neutral" becomes "Ns.Type, Asm"; a name
        /// without a version is returned unchanged.
        /// </summary>
        public static string RemoveVersion(string typeInfo)
        {
            var index = typeInfo.IndexOf(", Version=", StringComparison.OrdinalIgnoreCase);
            if (index != -1)
            {
                return typeInfo.Substring(0, index);
            }
            return typeInfo;
        }


        private static XElement SerialiseTables(SubFormViewPlaceHolder component)
        {
            XElement formTableElement = new XElement("FormTables");

            var tables = component.Children.OfType<FormTable>();
            if (tables.Any())
            {
                foreach (var formTable in tables)
                {
                    var table = FormSerializer.SerialiseFormTable(formTable);
                    formTableElement.Add(table);
                }
            }
            return formTableElement;
        }

        /// <summary>
        /// A missing FormTables element yields an empty list; null table results are skipped by the
        /// caller.
        /// </summary>
        private static IEnumerable<FormTable> DeserializeTables(XElement serializedData)
        {
            var tables = new List<FormTable>();

            var tablesElement = serializedData.Element("FormTables");
            if (tablesElement != null)
            {
                IEnumerable<XElement> tableElements = tablesElement.Elements();
                tables.AddRange(tableElements.Select(FormSerializer.DeserializeFormTable));
            }
            return tables;
        }


        /// <summary>
        /// Serialize always returns an element, so the result is whatever Deserialize returns,
        /// which is null if the type cannot be re-created.
        /// </summary>
        public SubFormViewPlaceHolder CloneSubView(SubFormViewPlaceHolder subView)
        {
            var serialised = Serialize(subView);

            if (serialised != null)
            {
                return Deserialize(serialised);
            }
            return null;
        }

        public void Dispose()
        {
        }
	}
}
