// Stand-in for the Xstream.Core (xstream.net) core: writes and reads one document through the
// converters of a MarshalContext.
using System;
using System.IO;
using System.Xml;
using Xstream.Core.Converters;

namespace Xstream.Core
{
	public class XStreamMarshaller
	{
		/// <summary>
		/// The context is locked for the call: one XStream (and its context) is shared by threads.
		/// </summary>
		public string ToXml(object value, MarshalContext context)
		{
			lock (context)
			{
				context.ClearStack();
				StringWriter text = new StringWriter();
				XmlTextWriter xml = new XmlTextWriter(text);
				IConverter converter = context.GetConverter(value == null ? null : value.GetType());
				converter.ToXml(value, null, xml, context);
				xml.Flush();
				return text.ToString();
			}
		}

		public object FromXml(string xml, MarshalContext context)
		{
			lock (context)
			{
				context.ClearStack();
				XmlDocument document = new XmlDocument();
				document.PreserveWhitespace = true;
				// XmlTextReader keeps "\r\n" in text as written.
				document.Load(new XmlTextReader(new StringReader(xml)));
				XmlNode root = document.DocumentElement;
				Type type = null;
				IConverter converter = context.GetConverter(root, ref type);
				return converter.FromXml(null, null, type, root, context);
			}
		}
	}
}
