/*
 * Converts Boolean values to and from XML element text: Register binds the type and its aliases in
 * the marshal context, ToXml writes the value between context-written tags, and FromXml parses it
 * back.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Summary description for BooleanConverter.
	/// </summary>
	public class BooleanConverter : IConverter
	{
		public BooleanConverter()
		{
		}

		private static readonly Type __type = typeof( Boolean );

		#region IConverter Members

		public void Register(MarshalContext context)
		{
			context.RegisterConverter( __type, this );
			context.Alias( "bool", __type );
			context.Alias( "boolean", __type );
		}

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			context.WriteStartTag( __type, field, xml );
			// ToString gives True or False; lowering it gives true or false, which Boolean.Parse
			// reads back case-insensitively.
			xml.WriteString(value.ToString().ToLower());
			context.WriteEndTag( __type, field, xml );
		}

		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			return Boolean.Parse( xml.InnerText );
		}
		#endregion
	}
}
