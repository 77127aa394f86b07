/*
 * Marshals System.Single values to and from XML text. Register binds this converter to the float
 * type and to the alias "float". ToXml writes the number between the context's tags, and FromXml
 * parses the node's text back.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary> FloatConverter.java
	/// 
	/// Converts Floats.
	/// 
	/// Each converter is responsible for registering its type in the Context
	/// Each converter is responsible for writing and reading from Xml
	/// </summary>
	public class FloatConverter : IConverter
	{
		private static readonly System.Type __type = typeof(System.Single);
		
		public void  Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			context.Alias("float", __type);
		}
		
		public void  ToXml(System.Object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			context.WriteStartTag(__type, field, xml);
			// The round-trip "R" format and the invariant culture let FromXml read back the same
			// value, always with a period as the separator.
			xml.WriteString(((float)value).ToString("R", CultureInfo.InvariantCulture));
			context.WriteEndTag(__type, field, xml);
		}
		
		public System.Object FromXml(System.Object parent, FieldInfo field, System.Type type, XmlNode xml, MarshalContext context)
		{
			return float.Parse(xml.InnerText, CultureInfo.InvariantCulture);
		}
	}
}
