/*
 * Converts strings to and from XML element text, under the alias "string": ToXml writes the value
 * between start and end tags, and FromXml returns the node's inner text.
 */
using System;
using System.Xml;
using System.Reflection;

namespace Xstream.Core.Converters
{
	public class StringConverter : IConverter
	{
		#region constants

		private static readonly Type __type = typeof( String );

		#endregion

		#region Register

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "string", __type );
		}

		#endregion

		#region ToXml

		public void ToXml( Object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			context.WriteStartTag( __type, field, xml );
			// WriteString escapes characters such as < and &, so the text reads back unchanged; a
			// null value throws here.
			xml.WriteString( value.ToString() );
			context.WriteEndTag( __type, field, xml );
		}

		#endregion

		#region FromXml

		public Object FromXml( Object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			// Interned so that repeated values share a single string instance.
			return String.Intern( xml.InnerText );
		}

		#endregion
	}
}
