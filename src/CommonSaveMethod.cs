using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// XML reading and writing shared by the IXmlSerializable items.
    /// </summary>
    public static class CommonSaveMethod
    {
        /// <summary>
        /// Public properties that can be read and written and are not [XmlIgnore].
        /// </summary>
        private static PropertyInfo[] SavedProperties(object item)
        {
            return item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && !p.IsDefined(typeof(XmlIgnoreAttribute), true))
                .ToArray();
        }

        /// <summary>
        /// Writes each saved property as an element named after it, holding its invariant text.
        /// </summary>
        /// <param name="writer">XML writer</param>
        /// <param name="item">item to save</param>
        public static void WriteXml(XmlWriter writer, object item)
        {
            foreach (PropertyInfo p in SavedProperties(item))
            {
                writer.WriteElementString(p.Name, Convert.ToString(p.GetValue(item), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Reads the elements written by WriteXml back onto the item, and consumes the wrapper element.
        /// </summary>
        /// <param name="reader">XML reader</param>
        /// <param name="item">item to load</param>
        public static void ReadXml(XmlReader reader, object item)
        {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
            {
                return;
            }
            PropertyInfo[] props = SavedProperties(item);
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                PropertyInfo p = props.First(x => x.Name == reader.LocalName);
                string text = reader.ReadElementContentAsString();
                p.SetValue(item, Convert.ChangeType(text, p.PropertyType, CultureInfo.InvariantCulture));
            }
            reader.ReadEndElement();
        }
    }
}
