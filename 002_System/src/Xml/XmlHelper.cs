/*
 * XML helpers that turn objects into XmlSerializer strings and back. They also create any missing
 * elements along a slash-separated path and write an element's child content as indented text.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace System.Xml
{
    public static class XmlHelper
    {
        public static string XmlSerializeToString(this object objectInstance)
        {
            // The serializer is built for the runtime type, so a derived instance serializes with
            // its own members. A null instance throws on GetType.
            var serializer = new XmlSerializer(objectInstance.GetType());
            var sb = new StringBuilder();

            using (TextWriter writer = new StringWriter(sb))
            {
                serializer.Serialize(writer, objectInstance);
            }

            return sb.ToString();
        }

        public static T XmlDeserializeFromString<T>(this string objectData)
        {
            return (T) objectData.XmlDeserializeFromString(typeof(T));
        }

        public static object XmlDeserializeFromString(this string objectData, Type type)
        {
            var serializer = new XmlSerializer(type);
            object result;

            using (TextReader reader = new StringReader(objectData))
            {
                result = serializer.Deserialize(reader);
            }

            return result;
        }

        public static XmlNode MakeXPath(this XmlDocument doc, string xpath)
        {
            return doc.MakeXPath(doc, xpath);
        }

        public static XmlNode MakeXPath(this XmlDocument doc, XmlNode parent, string xpath)
        {
            // XPath rooted at parent and always starts with /
            var parts = xpath.Trim('/').Split('/');
            var next = parts.First();
            // Recursion ends when the path is used up, because trimming and splitting an empty
            // path leave one empty segment.
            if (string.IsNullOrEmpty(next)) return parent;

            // Each segment is evaluated as XPath relative to parent. A missing node is created as
            // an element named by the segment, so "a/b" under an existing element creates a, then
            // b inside it.
            var child = parent.SelectSingleNode(next);
            if (child == null) child = parent.AppendChild(doc.CreateElement(next));

            var rest = string.Join("/", parts.Skip(1).ToArray());
            return doc.MakeXPath(child, rest);
        }

        public static string ToXmlString(this XmlElement node)
        {
            // WriteContentTo writes only the children, so the element's own tag is left out. The
            // inner using disposes the writer before sr is read, so all buffered output is
            // included.
            using (var sr = new StringWriter())
            {
                using (var tw = new XmlTextWriter(sr))
                {
                    tw.Formatting = Formatting.Indented;
                    tw.Indentation = 2;
                    node.WriteContentTo(tw);
                }
                return sr.ToString();
            }
        }
    }
}
