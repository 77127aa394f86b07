/*
 * Converts int values to and from XML. Register maps both the int type and the alias "int" to this
 * converter. ToXml writes value.ToString() between tags that the context writes, and FromXml
 * parses the node's inner text.
 */
using System;
using System.Reflection;
using System.Xml;
using Xstream.Core;

namespace Xstream.Core.Converters
{
	public class IntConverter : IConverter
	{
		private	static		readonly	Type	__type = typeof(int);
		
		public	void	Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			context.Alias("int", __type);
		}

		public	void	ToXml(object value, FieldInfo field, 
							  XmlTextWriter xml, MarshalContext context)
		{
			context.WriteStartTag(__type, field, xml);

			xml.WriteString(value.ToString());

			context.WriteEndTag(__type, field, xml);
		}

		public	object	FromXml(object parent, FieldInfo field, Type type, 
									XmlNode xml, MarshalContext context)
		{
			return int.Parse(xml.InnerText);
		}
	}
}
