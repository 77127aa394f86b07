/*
 * Writes a single byte as decimal text and a byte array as one Base64 element, and registers
 * itself under the aliases "byte" and "bytes" so MarshalContext sends both types here. FromXml
 * picks its branch from the requested type, so a value must be read back as the same type it was
 * written as.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converter for a System.byte
	/// </summary>
	public class ByteConverter : IConverter
	{
		private static readonly Type __type = typeof( byte );
		private static readonly Type __arrayType = typeof( byte[] );

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.RegisterConverter( __arrayType, this );
			context.Alias( "byte", __type );
			context.Alias( "bytes", __arrayType );
		}

		public void ToXml( object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			Type type = value.GetType();

			// The runtime type of the value picks the format. A zero-length array writes an empty
			// element, which Convert.FromBase64String reads back as an empty array.
			if ( type.IsArray )
			{
				byte[] data = value as byte[];
				context.WriteStartTag( __arrayType, field, xml );
				xml.WriteBase64( data, 0, data.Length );
				context.WriteEndTag( __arrayType, field, xml );
			}
			else
			{
				context.WriteStartTag( __type, field, xml );
				xml.WriteString( value.ToString() );
				context.WriteEndTag( __type, field, xml );
			}
		}

		public Object FromXml( object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			// byte.Parse throws OverflowException for text such as "256". FromBase64String throws
			// FormatException for text that is not Base64.
			if ( type.IsArray )
				return Convert.FromBase64String( xml.InnerText );
			else
				return byte.Parse( xml.InnerText );
		}
	}
}
