// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): writes theme objects as XML and reads
// them back. Each object of a registered type becomes an element named as registered; its public properties
// become child elements (values through their type converters, lists item by item, other objects nested).
// A derived serializer registers further types through its own TypeInfoTable; the theme types stay known.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using C1.Win.C1Themes.Utils;

namespace C1.Win.C1Themes.Serialization
{
    public class Serializer
    {
        private static readonly TypeInfoTable s_ThemeTypes;

        static Serializer()
        {
            s_ThemeTypes = new TypeInfoTable();
            s_ThemeTypes.Register(typeof(C1Theme), "Theme", delegate () { return new C1Theme(); });
            s_ThemeTypes.Register(typeof(ThemeItem), "Item", delegate () { return new ThemeItem(); });
        }

        public virtual TypeInfoTable TypeInfoTable
        {
            get { return s_ThemeTypes; }
        }

        private string NameOf(Type type)
        {
            return TypeInfoTable.GetName(type) ?? s_ThemeTypes.GetName(type);
        }

        private object Create(string name)
        {
            object obj = TypeInfoTable.CreateInstance(name) ?? s_ThemeTypes.CreateInstance(name);
            if (obj == null)
                throw new XmlException(string.Format("Unknown element '{0}'.", name));
            return obj;
        }

        public void Serialize(XmlWriter writer, object obj)
        {
            ToElement(obj).WriteTo(writer);
            writer.Flush();
        }

        public object Deserialize(XmlReader reader)
        {
            reader.MoveToContent();
            return FromElement((XElement)XNode.ReadFrom(reader));
        }

        private XElement ToElement(object obj)
        {
            string name = NameOf(obj.GetType());
            if (name == null)
                throw new ArgumentException(string.Format("Type '{0}' is not registered.", obj.GetType()));
            XElement element = new XElement(name);
            foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!prop.CanRead || prop.GetIndexParameters().Length > 0)
                    continue;
                object value = prop.GetValue(obj, null);
                if (value == null)
                    continue;
                if (value is IList && !(value is string))
                {
                    if (((IList)value).Count == 0)
                        continue;
                    XElement list = new XElement(prop.Name);
                    foreach (object item in (IList)value)
                        list.Add(ValueElement("Value", item, ItemType(prop.PropertyType)));
                    element.Add(list);
                }
                else if (prop.CanWrite)
                {
                    element.Add(ValueElement(prop.Name, value, prop.PropertyType));
                }
            }
            return element;
        }

        private static Type ItemType(Type listType)
        {
            return listType.IsGenericType ? listType.GetGenericArguments()[0] : typeof(object);
        }

        // a value of another type than the property's is written with its type name
        private XElement ValueElement(string name, object value, Type declaredType)
        {
            XElement element = new XElement(name);
            if (NameOf(value.GetType()) != null)
            {
                element.Add(ToElement(value));
            }
            else
            {
                Type type = value.GetType();
                if (type != declaredType)
                    element.SetAttributeValue("Type", type.FullName + ", " + type.Assembly.GetName().Name);
                element.Value = TypeDescriptor.GetConverter(type).ConvertToString(null, CultureInfo.InvariantCulture, value);
            }
            return element;
        }

        private object FromElement(XElement element)
        {
            object obj = Create(element.Name.LocalName);
            foreach (XElement child in element.Elements())
            {
                PropertyInfo prop = obj.GetType().GetProperty(child.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (prop == null)
                    throw new XmlException(string.Format("'{0}' has no property '{1}'.", element.Name.LocalName, child.Name.LocalName));
                if (typeof(IList).IsAssignableFrom(prop.PropertyType) && prop.PropertyType != typeof(string))
                {
                    IList list = (IList)prop.GetValue(obj, null);
                    foreach (XElement item in child.Elements())
                        list.Add(ReadValue(item, ItemType(prop.PropertyType)));
                }
                else
                {
                    prop.SetValue(obj, ReadValue(child, prop.PropertyType), null);
                }
            }
            return obj;
        }

        private object ReadValue(XElement element, Type declaredType)
        {
            XElement nested = element.Elements().FirstOrDefaultElement();
            if (nested != null)
                return FromElement(nested);
            string typeName = (string)element.Attribute("Type");
            Type type = typeName == null ? declaredType : Type.GetType(typeName, true);
            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, element.Value);
        }
    }

    internal static class XElementExtensions
    {
        public static XElement FirstOrDefaultElement(this System.Collections.Generic.IEnumerable<XElement> elements)
        {
            foreach (XElement e in elements)
                return e;
            return null;
        }
    }
}
