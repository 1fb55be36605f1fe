// Stand-in for the host application that loads the form designer module: only the members the module calls.
using System;
using System.IO;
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

    public abstract class RFComponentSerializer<T>
    {
        public abstract XElement Serialize(T component);

        public abstract T Deserialize(XElement serializedData);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RFComponentSerializerProviderAttribute : Attribute
    {
        public RFComponentSerializerProviderAttribute(Type serializerType)
        {
        }
    }
}
