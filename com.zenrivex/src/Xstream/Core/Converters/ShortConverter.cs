/*
 * Converts Int16 values to and from XML element text: Register binds the type and the short alias,
 * ToXml writes the decimal text between context-written tags, and FromXml parses it back.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Summary description for ShortConverter.
	/// </summary>
	public class ShortConverter : IConverter
	{
		public ShortConverter()
		{
		}

		private static readonly Type __type = typeof( Int16 );

		#region IConverter Members

		public void Register(MarshalContext context)
		{
			context.RegisterConverter( __type, this );
			context.Alias( "short", __type );
		}

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			context.WriteStartTag( __type, field, xml );
			xml.WriteString(value.ToString());
			context.WriteEndTag( __type, field, xml );
		}

		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			// Text outside -32768 to 32767 throws OverflowException; non-numeric text throws
			// FormatException.
			return Int16.Parse( xml.InnerText );
		}
		#endregion
	}
}
