// Stand-in for the Xstream.Core (xstream.net) core that the vendored converters in
// com.zenrivex/src/Xstream/Core are written against: the converter interface.
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	public interface IConverter
	{
		void Register(MarshalContext context);

		void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context);

		object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context);
	}
}
