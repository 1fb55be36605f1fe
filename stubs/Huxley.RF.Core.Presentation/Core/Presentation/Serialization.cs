// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.IO;
using System.Windows.Markup;
using System.Xml.Linq;
using VALNEVIK.Huxley.RF.Core.Presentation.Views;

namespace VALNEVIK.Huxley.RF.Core.Presentation.Serialization
{
    public abstract class RFViewSerializer
    {
        protected RFViewSerializer(object workspaceViewModel)
        {
        }

        protected virtual XElement SerializeView(RFViewBase view)
        {
            return null;
        }

        protected virtual XElement SerializeBody(RFViewBase view)
        {
            return null;
        }

        public virtual void LoadView(RFViewBase view, Stream stream)
        {
        }

        protected virtual void LoadBodyItems(RFViewBase view, XElement bodyContainerElement)
        {
        }

        protected virtual void LoadSubViews(RFViewBase view, XElement rootElement)
        {
        }
    }

    /// <summary>
    /// Writes a component to XML and reads it back; by default as the component's XAML.
    /// </summary>
    public abstract class RFComponentSerializer<T>
    {
        public virtual XElement Serialize(T component)
        {
            return new XElement("Component", XamlWriter.Save(component));
        }

        public virtual T Deserialize(XElement serializedData)
        {
            return (T)XamlReader.Parse(serializedData.Value);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RFComponentSerializerProviderAttribute : Attribute
    {
        public RFComponentSerializerProviderAttribute(Type serializerType)
        {
        }
    }
}
