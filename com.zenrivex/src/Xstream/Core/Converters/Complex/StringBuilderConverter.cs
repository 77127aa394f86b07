/*
 * Converts StringBuilder values to and from XML text. Register maps both the type and the short
 * alias to this converter. ToXml writes the builder's text between tags that the context writes.
 * FromXml builds a new builder from the node's text.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Xstream.Core.Converters.Complex
{
	/// <summary>
    /// Converter for StringBuilder
	/// </summary>
    public class StringBuilderConverter : IConverter
	{
        private static readonly Type __type = typeof (StringBuilder);

        public void Register(MarshalContext context)
        {
            context.RegisterConverter(__type, this);
            context.Alias("StringBuilder", __type);
        }

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
            context.WriteStartTag(__type, field, xml);
            xml.WriteString(value.ToString());
            context.WriteEndTag(__type, field, xml);
        }

		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
            // Ignores parent, field and type. An empty element yields an empty builder.
            return new StringBuilder(String.Intern(xml.InnerText));
        }
    }
}
