// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Linq;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Utils;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Serialization
{
    /// <summary>
    /// Writes a view's layout to XML and reads it back. The layout holds a ViewDef (page set-up and
    /// the workspace view model that made it) and a HeaderDef, BodyDef and FooterDef with one
    /// RFControlDef for each control that has a serializer. Tables are left to the form serializer.
    /// </summary>
    public abstract class RFViewSerializer
    {
        protected RFViewSerializer(object workspaceViewModel)
        {
        }

        protected Dictionary<UIElement, int> BodyItemsZIndexDictionary { get; } = new Dictionary<UIElement, int>();

        public void SaveView(RFViewBase view, Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                SerializeView(view).Save(writer);
            }
        }

        protected virtual XElement SerializeView(RFViewBase view)
        {
            var workspace = view.WorkspaceViewModel;
            var viewElement = new XElement("ViewDef",
                new XAttribute("PageWidth", view.PageSize.Width),
                new XAttribute("PageHeight", view.PageSize.Height),
                new XAttribute("PageMargin", new ThicknessConverter().ConvertToInvariantString(view.PageMargin)),
                new XAttribute("MarginName", view.MarginName),
                new XElement("WorkspaceViewModel",
                    new XAttribute("ViewModelType", workspace?.GetType().AssemblyQualifiedName ?? string.Empty),
                    new XElement("WorkspaceName", workspace?.CustomName),
                    new XElement("WorkspaceDescription", workspace?.CustomDescription)));

            var headerElement = new XElement("HeaderDef");
            headerElement.Add(SerializeControls(view.HeaderItems));
            var footerElement = new XElement("FooterDef");
            footerElement.Add(SerializeControls(view.FooterItems));

            return new XElement("RFView", viewElement, headerElement, SerializeBody(view), footerElement);
        }

        protected virtual XElement SerializeBody(RFViewBase view)
        {
            var bodyElement = new XElement("BodyDef");
            bodyElement.Add(SerializeControls(view.BodyItems));
            return bodyElement;
        }

        private static IEnumerable<XElement> SerializeControls(UIElementCollection items)
        {
            foreach (var control in items.OfType<IRFControl>().Where(c => !(c is IFormTable)))
            {
                var attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(control);
                var element = attribute?.Serializer.Serialize(control);
                if (element != null)
                {
                    element.SetAttributeValue("ZIndex", Panel.GetZIndex((UIElement)control));
                    yield return element;
                }
            }
        }

        public virtual void LoadView(RFViewBase view, Stream stream)
        {
            var rootElement = XElement.Load(stream);
            LoadViewDef(view, rootElement.Element("ViewDef"));
            LoadHeaderItems(view, rootElement.Element("HeaderDef"));
            LoadBodyItems(view, rootElement.Element("BodyDef"));
            LoadFooterItems(view, rootElement.Element("FooterDef"));
            ApplyZIndexes();
        }

        protected virtual void LoadViewDef(RFViewBase view, XElement viewElement)
        {
            if (viewElement == null)
                return;

            var width = (double?)viewElement.Attribute("PageWidth");
            var height = (double?)viewElement.Attribute("PageHeight");
            if (width.HasValue && height.HasValue)
            {
                view.PageSize = new Size(width.Value, height.Value);
            }

            var margin = viewElement.Attribute("PageMargin");
            if (margin != null)
            {
                view.PageMargin = (Thickness)new ThicknessConverter().ConvertFromInvariantString(margin.Value);
            }

            var marginName = viewElement.Attribute("MarginName");
            if (marginName != null && Enum.TryParse(marginName.Value, out Controls.RibbonComponents.PageMarginName name))
            {
                view.MarginName = name;
            }
        }

        protected virtual void LoadHeaderItems(RFViewBase view, XElement headerElement)
        {
            LoadControls(view.HeaderItems, headerElement, null);
        }

        protected virtual void LoadBodyItems(RFViewBase view, XElement bodyContainerElement)
        {
            LoadControls(view.BodyItems, bodyContainerElement, BodyItemsZIndexDictionary);
        }

        protected virtual void LoadFooterItems(RFViewBase view, XElement footerElement)
        {
            LoadControls(view.FooterItems, footerElement, null);
        }

        /// <summary>
        /// The saved controls replace the part's controls that a serializer writes.
        /// </summary>
        private static void LoadControls(UIElementCollection items, XElement partElement, IDictionary<UIElement, int> zIndexes)
        {
            if (partElement == null)
                return;

            foreach (var control in items.OfType<IRFControl>()
                         .Where(c => RFComponentSerializerProviderAttributeUtility.GetAttribute(c) != null).ToList())
            {
                items.Remove((UIElement)control);
            }

            foreach (var controlElement in partElement.Elements("RFControlDef"))
            {
                var type = RFTypeResolver.GetType((string)controlElement.Attribute("Type"));
                var attribute = RFComponentSerializerProviderAttributeUtility.GetAttribute(type);
                if (attribute?.Serializer.Deserialize(controlElement) is UIElement element)
                {
                    var zIndex = (int?)controlElement.Attribute("ZIndex") ?? 0;
                    if (zIndexes != null)
                    {
                        zIndexes[element] = zIndex;
                    }
                    else
                    {
                        Panel.SetZIndex(element, zIndex);
                    }

                    items.Add(element);
                }
            }
        }

        protected void ApplyZIndexes()
        {
            foreach (var pair in BodyItemsZIndexDictionary)
            {
                Panel.SetZIndex(pair.Key, pair.Value);
            }

            BodyItemsZIndexDictionary.Clear();
        }
    }

    /// <summary>
    /// Writes one kind of component to an RFControlDef element and reads it back.
    /// </summary>
    public interface IRFComponentSerializer
    {
        XElement Serialize(IRFControl component);

        object Deserialize(XElement serializedData);
    }

    /// <summary>
    /// Writes a component to XML and reads it back; by default as the component's XAML.
    /// </summary>
    public abstract class RFComponentSerializer<T> : IRFComponentSerializer
    {
        public virtual XElement Serialize(T component)
        {
            return new XElement("RFControlDef",
                new XAttribute("Type", component.GetType().AssemblyQualifiedName),
                XamlWriter.Save(component));
        }

        public virtual T Deserialize(XElement serializedData)
        {
            return (T)XamlReader.Parse(serializedData.Value);
        }

        XElement IRFComponentSerializer.Serialize(IRFControl component)
        {
            return component is T typed ? Serialize(typed) : null;
        }

        object IRFComponentSerializer.Deserialize(XElement serializedData)
        {
            return Deserialize(serializedData);
        }
    }

    /// <summary>
    /// The serializer for the host's own controls: their XAML.
    /// </summary>
    public class RFXamlComponentSerializer : RFComponentSerializer<UIElement>
    {
    }

    /// <summary>
    /// Names the serializer of a control class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class RFComponentSerializerProviderAttribute : Attribute
    {
        public RFComponentSerializerProviderAttribute(Type serializerType)
        {
            SerializerType = serializerType;
        }

        public Type SerializerType { get; }

        public IRFComponentSerializer Serializer => (IRFComponentSerializer)Activator.CreateInstance(SerializerType);
    }

    public static class RFComponentSerializerProviderAttributeUtility
    {
        public static RFComponentSerializerProviderAttribute GetAttribute(IRFControl control)
        {
            return control == null ? null : GetAttribute(control.GetType());
        }

        public static RFComponentSerializerProviderAttribute GetAttribute(Type type)
        {
            return type?.GetCustomAttribute<RFComponentSerializerProviderAttribute>(true);
        }
    }
}
