/*
 * Writes a Hashtable as a start tag and then either a "ref" attribute naming an object already on
 * the context stack or, for a non-empty table, its internal bucket array handed to whatever
 * converter the context has for that array's type, followed by the end tag. FromXml reverses this.
 * A "ref" resolves from the stack. Otherwise the field's current value or a new instance is
 * stacked, and each child element is converted into an ArrayList whose first two items are added
 * as key and value.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converts a HashTable to XML and back again.
	/// </summary>
	public class HashtableConverter : IConverter
	{
		private static readonly Type __type = typeof(System.Collections.Hashtable);
		private static readonly BindingFlags __flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic;

		public void Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			// Registers "map" as an alias for Hashtable in the XML, alongside the converter
			// registered for the type.
			context.Alias("map", __type);
		}

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			Type valueType = value == null ? null : (Type)value.GetType();
			context.WriteStartTag(valueType, field, xml);

			int idx = context.GetStackIndex(value);
			if (idx >= 0) 
			{
				xml.WriteAttributeString("ref", idx.ToString());
			} 
			else 
			{
				// Stacked before the buckets are written, so a cycle back to this table is written
				// as a "ref" instead of recursing.
				context.Stack(value);

				// A null or empty table writes only the start and end tags, and FromXml then finds
				// no children.
				if (value != null && ((Hashtable)value).Count > 0)
				{
					FieldInfo[] fields = valueType.GetFields(__flags);

					// only introspect the buckets
					foreach (FieldInfo fi in fields) 
					{
						// Accepts the bucket array under either field name; other fields are not
						// written because FromXml rebuilds them through Add.
						if (fi.Name.Equals("buckets") || fi.Name.Equals("_buckets")) 
						{
							object child = fi.GetValue(value);
							if (child != null) 
							{
								IConverter converter = context.GetConverter(child.GetType());
								converter.ToXml(child, fi, xml, context);
							}
						}
					}
				}
			}

			context.WriteEndTag(valueType, field, xml);
		}

		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			object value = null;

			if (xml.Attributes["ref"] != null) 
			{
				int refIndex = Int32.Parse(xml.Attributes["ref"].Value);
				value = context.GetStackObject(refIndex);
			} 
			else 
			{
				if (parent != null && field != null) 
					value = field.GetValue(parent);

				try 
				{
					if (value == null) 
					{
						//instantiate object of type using default constructor
						value = System.Activator.CreateInstance(type); 
						if (value == null) 
						{
							throw new Exception("No arg constructor not found for " + type);
						}
					}
				}  
				catch (Exception ex) 
				{
					throw new ConversionException("Error constructing type: " + type, ex);
				}

				// Stacking here, before the children, keeps stack indexes in the same order as
				// ToXml.
				context.Stack(value);

				// extra the fields in the hashtable to be reflected upon (buckets)
				FieldInfo[] fields = type.GetFields(__flags);
				Hashtable bucketHashTable = new Hashtable(fields.Length);
				foreach (FieldInfo fi in fields) 
				{
					bucketHashTable[fi.Name] = fi;
				}

				// set the hashtale data from the xml elements (b = buckets)
				foreach (XmlNode childXmlNode in xml.ChildNodes) 
				{
					FieldInfo fi = bucketHashTable["buckets"] as FieldInfo;
					Type childType = Type.GetType("System.Collections.ArrayList");
					IConverter converter = context.GetConverter(childXmlNode, ref childType);
					// Hashtable.Add throws on a duplicate key.
					ArrayList ret = (ArrayList)converter.FromXml(value, fi, childType, childXmlNode, context);
					((Hashtable)value).Add(ret[0], ret[1]);				
				}			
			}

			return value;
		}
	}
}
