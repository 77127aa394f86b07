/*
 * Registers itself for MethodInfo under the alias "method" and writes a method as three child
 * elements. The base element holds the reflected type's name, the name element holds the method
 * name, and params holds one param element per parameter type in declaration order. FromXml reads
 * the same elements back and looks the method up by name and exact parameter-type list, so the
 * order of the param elements decides which overload is found.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	public class MethodInfoConverter : IConverter
	{
		static readonly Type __type = typeof (MethodInfo);

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "method", __type );
		}

		public void ToXml( object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			MethodInfo methodInfo = value as MethodInfo;
			ParameterInfo[] parameters = methodInfo.GetParameters();

			if( methodInfo.ReflectedType == null )
				throw new ConversionException( "Unable to serialize MethodInfo, no reflected type." );

			context.WriteStartTag( __type, field, xml );

			xml.WriteElementString( "base", context.GetTypeName( methodInfo.ReflectedType ) );
			xml.WriteElementString( "name", methodInfo.Name );
			xml.WriteStartElement( "params" );
			foreach( ParameterInfo param in parameters )
				xml.WriteElementString( "param", context.GetTypeName( param.ParameterType ) );
			xml.WriteEndElement();

			context.WriteEndTag( __type, field, xml );
		}

		public object FromXml( object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			XmlNode node = xml.SelectSingleNode( "base" );
			// Type names are resolved with Type.GetType, so reading back depends on GetTypeName
			// writing a form that Type.GetType accepts.
			Type baseType = Type.GetType( node.InnerText );

			node = xml.SelectSingleNode( "params" );
			Type[] parameters = new Type[node.ChildNodes.Count];
			int i = 0;
			foreach( XmlNode n in node.ChildNodes )
				parameters[i++] = Type.GetType( n.InnerText );

			return baseType.GetMethod( xml.SelectSingleNode( "name" ).InnerText, parameters );
		} 
	}
}
