/*
 * Writes a Type as its assembly-qualified name and reads it back through Type.GetType, which
 * returns null rather than throwing when the name cannot be resolved.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converter for a System.Type
	/// </summary>
	public class TypeConverter : IConverter
	{
		private static readonly Type __type = typeof( Type );

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "type", __type );
		}

		public void ToXml( object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			context.WriteStartTag( __type, field, xml );
			// The assembly-qualified form carries the assembly name, so Type.GetType can find
			// types beyond mscorlib and the calling assembly.
			xml.WriteString( ( value as Type ).AssemblyQualifiedName );
			context.WriteEndTag( __type, field, xml );
		}

		public Object FromXml( object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			return Type.GetType( xml.InnerText );
		}
	}
}
