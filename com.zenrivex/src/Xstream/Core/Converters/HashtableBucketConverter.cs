using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converts a HashTable.bucket to XML and back again.
	/// </summary>
	public class HashtableBucketConverter : IConverter
	{
		/// <summary>
		/// Resolved by the nested type's name. Type.GetType returns null when the loaded Hashtable
		/// has no nested type by that name.
		/// </summary>
		private static readonly Type __type = Type.GetType("System.Collections.Hashtable+bucket");
		private static readonly BindingFlags __flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic;

		public void Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			context.Alias("entry", __type);
		}

		/// <summary>
		/// Writes each occupied bucket as an "entry" element holding the key element and then the
		/// value element. No tag is written for the bucket itself.
		/// </summary>
		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			Type valueType = value == null ? null : (Type)value.GetType();

			// don't write the start tag as this is a custom converter for a specific framework type and we
			// don't need the 'hashtabe+bucket'

			int idx = context.GetStackIndex(value);
			if (idx >= 0) 
			{
				xml.WriteAttributeString("ref", idx.ToString());
			} 
			else 
			{
				context.Stack(value);

				if (value != null)
				{
					FieldInfo[] fields = valueType.GetFields(__flags);

					// we will need to manually create the entry tag
					// because this is a private class and we don't want to use it
					bool writeValue = false;

					foreach (FieldInfo fi in fields) 
					{
						// Skip the stored hash code field
						if (fi.Name.Equals("hash_coll"))
						{
							continue; 
						}

						object child = fi.GetValue(value);
						if (fi.Name.Equals("key"))
						{
							// An empty slot has a null key. It writes nothing, and because
							// writeValue stays false its val is skipped as well. This relies on
							// "key" being reflected before "val". In the other order, every value
							// would be dropped.
							if (child != null)
							{
								// write the 'entry' tag as we don't have a key object
								writeValue = true;
								xml.WriteStartElement("entry");

								IConverter converter = context.GetConverter(child.GetType());
								converter.ToXml(child, null, xml, context);
							}
						}

						if (fi.Name.Equals("val"))
						{
							if (writeValue)
							{
								// A null value is still written as an empty "null" element, so
								// every entry keeps exactly two children.
								if (child == null)
								{
									xml.WriteStartElement("null");
									xml.WriteEndElement();
								}
								else
								{
									IConverter converter = context.GetConverter(child.GetType());
									converter.ToXml(child, null, xml, context);
								}

								// have to write end element because we wrote the entry element
								// in xml not converter
								xml.WriteEndElement();
								// Reset so the next bucket's val is written only if that bucket's
								// key was.
								writeValue = false;
							}
						}
					}
				}
			}

			// don't write the end tag as this is a custom converter for a specific framework type and we
			// don't need the 'hashtabe+bucket'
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

				context.Stack(value);

				// extra the fields in the hashtable to be reflected upon (key, val)
				FieldInfo[] fields = type.GetFields(__flags);
				Hashtable bucketHashTable = new Hashtable(fields.Length);
				foreach (FieldInfo fi in fields) 
				{
					bucketHashTable[fi.Name] = fi;
				}

				// set the bucket data from the xml element (key=',' val='value')
				XmlNode childXmlNode = xml.ChildNodes[0];
				FieldInfo fiKey = bucketHashTable["key"] as FieldInfo;
				Type childKeyType = null;
				IConverter converter = context.GetConverter(childXmlNode, ref childKeyType);
				fiKey.SetValue(value, converter.FromXml(null, null, childKeyType, childXmlNode, context));

				childXmlNode = xml.ChildNodes[1];
				FieldInfo fiVal = bucketHashTable["val"] as FieldInfo;
				Type childValType = null;
				converter = context.GetConverter(childXmlNode, ref childValType);
				fiVal.SetValue(value, converter.FromXml(null, null, childValType, childXmlNode, context));
			}

			return value;
		}
	}
}
