/*
 * Writes any enum value as its name text and reads it back with a case-insensitive Enum.Parse
 * against the requested type. Because of this, one instance registered for System.Enum serves
 * every enum.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converter for a System.Enum
	/// </summary>
	public class EnumConverter : IConverter
	{
		private static readonly Type __type = typeof( Enum );

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "enum", __type );
		}

		public void ToXml( object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			Type type = value.GetType();

			context.WriteStartTag( type, field, xml );
			xml.WriteString( value.ToString() );
			context.WriteEndTag( type, field, xml );
		}

		public Object FromXml( object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			// A combined flags value such as "Read, Write" comes out of ToString separated by
			// commas, and Enum.Parse accepts that form too.
			return Enum.Parse( type, xml.InnerText, true );
		}
	}
}
