// Stand-in for the Xstream.Core (xstream.net) core: the context holding converters, aliases and
// the reference stack of one document.
using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using Xstream.Core.Converters;
using Xstream.Core.Converters.Complex;

namespace Xstream.Core
{
	public class MarshalContext
	{
		private Hashtable converters = new Hashtable();
		private Hashtable aliasToType = new Hashtable();
		private Hashtable typeToAlias = new Hashtable();
		private ArrayList stack = new ArrayList();
		private IConverter objectConverter = new ObjectConverter();

		public MarshalContext()
		{
			// HashtableBucketArrayConverter comes before HashtableConverter, so "map" reads as Hashtable.
			IConverter[] all = new IConverter[] {
				new StringConverter(), new IntConverter(), new LongConverter(), new ShortConverter(),
				new BooleanConverter(), new FloatConverter(), new DoubleConverter(), new DecimalConverter(),
				new ByteConverter(), new CharConverter(), new GuidConverter(), new TimeSpanConverter(),
				new DateTimeConverter(), new TypeConverter(), new MethodInfoConverter(), new PointerConverter(),
				new EnumConverter(), new ArrayConverter(), new ArrayListConverter(),
				new HashtableBucketArrayConverter(), new HashtableBucketConverter(), new HashtableConverter(),
				new ExceptionConverter(), new StringBuilderConverter(), new NullConverter() };
			foreach (IConverter converter in all)
				converter.Register(this);
		}

		public void RegisterConverter(Type type, IConverter converter)
		{
			converters[type] = converter;
		}

		public void Alias(string alias, Type type)
		{
			aliasToType[alias] = type;
			typeToAlias[type] = alias;
		}

		public IConverter GetConverter(Type type)
		{
			if (type == null)
				type = typeof(NullType);
			for (Type t = type; t != null; t = t.BaseType)
			{
				IConverter converter = converters[t] as IConverter;
				if (converter != null)
					return converter;
			}
			return objectConverter;
		}

		/// <summary>
		/// A "type" attribute names the type; else a given type (declared field type) is kept; else the
		/// element name is the alias or full type name.
		/// </summary>
		public IConverter GetConverter(XmlNode xml, ref Type type)
		{
			XmlAttribute typeAttribute = xml.Attributes["type"];
			if (typeAttribute != null)
				type = GetTypeFromName(typeAttribute.Value);
			else if (type == null)
				type = GetTypeFromName(xml.Name);
			return GetConverter(type);
		}

		public void WriteStartTag(Type type, FieldInfo field, XmlTextWriter xml)
		{
			if (field == null)
			{
				xml.WriteStartElement(GetTagName(type));
				return;
			}
			xml.WriteStartElement(field.Name);
			if (type != null && type != field.FieldType)
				xml.WriteAttributeString("type", GetTagName(type));
		}

		public void WriteEndTag(Type type, FieldInfo field, XmlTextWriter xml)
		{
			xml.WriteEndElement();
		}

		/// <summary>
		/// Lists, arrays and boxed values are not stacked: writing a Hashtable stacks its bucket array
		/// and buckets, reading it stacks its entries as lists, and the indexes must be the same.
		/// </summary>
		public void Stack(object value)
		{
			if (value is ArrayList || value is Array || (value != null && value.GetType().IsValueType))
				return;
			stack.Add(value);
		}

		public int GetStackIndex(object value)
		{
			for (int i = 0; i < stack.Count; i++)
			{
				if (ReferenceEquals(stack[i], value))
					return i;
			}
			return -1;
		}

		public object GetStackObject(int index)
		{
			return stack[index];
		}

		public string GetTypeName(Type type)
		{
			return type.AssemblyQualifiedName;
		}

		internal void ClearStack()
		{
			stack.Clear();
		}

		private string GetTagName(Type type)
		{
			string alias = typeToAlias[type] as string;
			return alias != null ? alias : type.FullName;
		}

		private Type GetTypeFromName(string name)
		{
			Type type = aliasToType[name] as Type;
			if (type == null)
				type = Type.GetType(name);
			if (type != null)
				return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(name);
				if (type != null)
					return type;
			}
			throw new ConversionException("Unknown type: " + name);
		}
	}
}
