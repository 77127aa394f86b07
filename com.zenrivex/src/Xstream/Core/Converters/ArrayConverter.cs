/*
 * Converts arrays to and from XML through a MarshalContext, under the alias "array". ToXml writes
 * the items in order, each with the converter for its runtime type, and FromXml rebuilds an array
 * of the same length from the child nodes. Both directions put the array on the context stack
 * before its items, so a repeated array travels as a "ref" attribute holding its stack index.
 */
using System;
using System.Xml;
using System.Reflection;

namespace Xstream.Core.Converters
{
	public class ArrayConverter : IConverter
	{
		#region constants

		private static readonly Type __type = typeof( Array );

		#endregion

		#region Register

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "array", __type );
		}

		#endregion

		#region ToXml

		public void ToXml( Object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			Array array = value as Array;
			Type nodeType = array.GetType();
			context.WriteStartTag( nodeType, field, xml );
			// A non-negative index means this array was stacked earlier, so only the ref attribute
			// is written and its items are skipped.
			int index = context.GetStackIndex( value );
			if ( index >= 0 )
				xml.WriteAttributeString( "ref", index.ToString() );
			else
			{
				// Stacked before the items are written, so an item that leads back to this array
				// finds it on the stack.
				context.Stack( array );
				IConverter converter;
				foreach( Object obj in array )
				{
					converter = null;
					// A null item has no type, so the converter looked up for a null type writes
					// it.
					if ( obj != null )
						converter = context.GetConverter( obj.GetType() );
					else
						converter = context.GetConverter( (Type) null );
					converter.ToXml( obj, null, xml, context );
				}
			}
			context.WriteEndTag( nodeType, field, xml );
		}

		#endregion

		#region FromXml

		public Object FromXml( Object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			Array array = null;
			if ( xml.Attributes[ "ref" ] != null )
			{
				int index = Int32.Parse( xml.Attributes[ "ref" ].Value );
				array = context.GetStackObject( index ) as Array;
			}
			else
			{
				// The element type comes from the first child only, or from the array type when
				// there are no children. Each child is then converted
				// with its own type, so SetValue throws if a later item does not fit.
				int len = xml.ChildNodes.Count;
				XmlNode kid = xml.FirstChild;
				Type itemType = null;
				IConverter converter = kid != null ? context.GetConverter( kid, ref itemType ) : null;
				if ( itemType == null )
					itemType = ( type != null && type.IsArray ) ? type.GetElementType() : typeof( Object );
				array = Array.CreateInstance( itemType, len );
				// Stacked before the children are read, matching the write order, so a child's ref
				// to this array resolves to it.
				context.Stack( array );
				int index = 0;
				Type kidType;
				IConverter kidConverter;
				foreach( XmlNode childNode in xml.ChildNodes )
				{
					kidType = null;
					kidConverter = context.GetConverter( childNode, ref kidType );
					array.SetValue( kidConverter.FromXml( null, null, kidType, childNode, context ), index );
					++index;
				}
			}
			return array;
		}

		#endregion
	}
}
