// Stand-in for the Xstream.Core (xstream.net) core: the default converter, which writes an object
// as its instance fields (of its class and base classes) by field name.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace Xstream.Core.Converters
{
	public class ObjectConverter : IConverter
	{
		private static readonly BindingFlags __flags =
			BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>
		/// Used by MarshalContext for every type without a converter of its own.
		/// </summary>
		public void Register(MarshalContext context)
		{
		}

		/// <summary>
		/// Null fields are left out; they read back as null because objects are built without a
		/// constructor.
		/// </summary>
		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			Type type = value.GetType();
			context.WriteStartTag(type, field, xml);
			int index = context.GetStackIndex(value);
			if (index >= 0)
				xml.WriteAttributeString("ref", index.ToString());
			else
			{
				context.Stack(value);
				foreach (FieldInfo child in GetFields(type))
				{
					object childValue = child.GetValue(value);
					if (childValue != null)
						context.GetConverter(childValue.GetType()).ToXml(childValue, child, xml, context);
				}
			}
			context.WriteEndTag(type, field, xml);
		}

		/// <summary>
		/// Elements with no field of that name are ignored.
		/// </summary>
		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			if (xml.Attributes["ref"] != null)
				return context.GetStackObject(int.Parse(xml.Attributes["ref"].Value));
			object value = FormatterServices.GetUninitializedObject(type);
			context.Stack(value);
			Hashtable fields = new Hashtable();
			foreach (FieldInfo child in GetFields(type))
			{
				if (!fields.ContainsKey(child.Name))
					fields[child.Name] = child;
			}
			foreach (XmlNode node in xml.ChildNodes)
			{
				FieldInfo child = fields[node.Name] as FieldInfo;
				if (child == null)
					continue;
				Type childType = child.FieldType;
				IConverter converter = context.GetConverter(node, ref childType);
				child.SetValue(value, converter.FromXml(value, child, childType, node, context));
			}
			return value;
		}

		private static ArrayList GetFields(Type type)
		{
			ArrayList fields = new ArrayList();
			for (Type t = type; t != null; t = t.BaseType)
				fields.AddRange(t.GetFields(__flags));
			return fields;
		}
	}
}
