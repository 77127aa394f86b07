// Stand-in for the Xstream.Core (xstream.net) core: Double.
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	public class DoubleConverter : IConverter
	{
		private static readonly Type __type = typeof(Double);

		public void Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			context.Alias("double", __type);
		}

		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
			context.WriteStartTag(__type, field, xml);
			xml.WriteString(((double) value).ToString("R", CultureInfo.InvariantCulture));
			context.WriteEndTag(__type, field, xml);
		}

		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
		{
			return double.Parse(xml.InnerText, CultureInfo.InvariantCulture);
		}
	}
}
