/*
 * Converts an ArrayList to XML and back through a MarshalContext, handing each item to the
 * converter that the context picks. Both directions push the list onto the context stack before
 * handling its items. A list met again is therefore written as a ref attribute holding its stack
 * index, and read back as that same instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	public class ArrayListConverter: IConverter
	{
		private static readonly Type __type = typeof( ArrayList );
		
		public void Register( MarshalContext context )
		{
			context.RegisterConverter(__type, this);
			context.Alias("ArrayList", __type);
			context.Alias("list", __type);
		}

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			ArrayList arrayList = value as ArrayList;
			Type type = arrayList.GetType();
			
			context.WriteStartTag(type, field, xml);
			
			// A non-negative index means this list was already pushed earlier in this write, so
			// only its reference is written and its items are not repeated.
			int refIndex = context.GetStackIndex(value);
			if( refIndex >= 0 )
			{// reference object
				xml.WriteAttributeString("ref", refIndex.ToString());
			}
			else
			{// new object
				// push this arrayList to the stack.
				context.Stack( arrayList );
				
				foreach( object item in arrayList )
				{
					IConverter itemConverter = null;
					// Null items have no runtime type, so the context is asked for its converter
					// for a null type instead.
					if( item != null )
						itemConverter = context.GetConverter( item.GetType() );
					else
						itemConverter = context.GetConverter( (Type)null );

					itemConverter.ToXml( item, null, xml, context );
				}
			}
			
			context.WriteEndTag(type, field, xml);
		}
		
		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			ArrayList arrayList;

			XmlAttribute refAttri = xml.Attributes["ref"];
			if(refAttri != null)
			{
				int refIndex = int.Parse( refAttri.Value );
				arrayList = context.GetStackObject( refIndex ) as ArrayList;
			}
			else
			{
				Type itemType;
				IConverter itemConverter;
				int i = xml.ChildNodes.Count;

				arrayList = Activator.CreateInstance( type ) as ArrayList;
				// Pushed before the children are read, so a nested ref to this list finds it at
				// the index the writer used.
				context.Stack( arrayList );
				foreach(XmlNode node in xml.ChildNodes)
				{
					itemType = null;
					itemConverter = context.GetConverter(node, ref itemType);
					arrayList.Add( itemConverter.FromXml( null, null, itemType, node, context ) );
				}
			}
			return arrayList;
		}
	}
}
