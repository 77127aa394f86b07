/*
 * Converts decimal values to and from XML element text, under the alias "decimal": ToXml writes
 * the value as text between start and end tags, and FromXml parses the node's inner text back.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Reflection;

namespace Xstream.Core.Converters
{
	public class DecimalConverter : IConverter
	{
		#region constants

		private static readonly Type __type = typeof( Decimal );

		#endregion

		#region Register

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "decimal", __type );
		}

		#endregion

		#region ToXml

		public void ToXml( Object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			context.WriteStartTag( __type, field, xml );
			// The invariant culture keeps the separator a period, so 1.5 never becomes 1,5; the
			// cast throws InvalidCastException if value is not a boxed decimal.
			xml.WriteString( ((decimal) value).ToString( CultureInfo.InvariantCulture ) );
			context.WriteEndTag( __type, field, xml );
		}

		#endregion

		#region FromXml

		public Object FromXml( Object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			// Written and read in the invariant culture. Empty text throws FormatException.
			return Decimal.Parse( xml.InnerText, CultureInfo.InvariantCulture );
		}

		#endregion
	}
}
