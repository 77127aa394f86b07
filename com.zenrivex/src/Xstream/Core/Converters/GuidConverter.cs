/*
 * Converts System.Guid values to XML and back. Register binds the converter to Guid and gives it
 * the alias "guid". ToXml writes the value's string form between tags written by the context.
 * FromXml parses the node's text back with the Guid string constructor, so the two methods
 * round-trip through the same text form.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
    /// <summary>  <p>Convert a Guid to the XML representation.</p>
	/// 
	/// </summary>
	public class GuidConverter : IConverter
	{
		private static readonly System.Type __type = typeof (System.Guid);
		
		/// <summary>  <p>Registers itself and aliases the guid type.</p>
		/// 
		/// </summary>
		public void  Register(MarshalContext context)
		{
			context.RegisterConverter(__type, this);
			context.Alias("guid", __type);
		}
		
        /// <summary>  <p>Converts a stack value to the xml format.</p>
        /// 
        /// </summary>
        /// <param name="value">the guid value.
        /// </param>
        /// <param name="xml">the <c>XmlTextWriter</c> where the xml will be generated.
        /// </param>
        /// <param name="context">the current <c>MarshalContext</c>.
        /// </param>
        public void  ToXml(System.Object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
        {
            context.WriteStartTag(__type, field, xml);
            // Guid.ToString() with no format gives the hyphenated 32-digit form, which the Guid
            // constructor in FromXml accepts.
            xml.WriteString(value.ToString());
            context.WriteEndTag(__type, field, xml);
        }
		
		/// <summary>  <p>Returns a Guid from its xml representation.</p>
		/// 
		/// </summary>
		public System.Object FromXml(System.Object parent, FieldInfo field,System.Type type, System.Xml.XmlNode xml, MarshalContext context)
		{
			// Text in a form Guid does not accept throws a FormatException, and no default value
			// is returned.
			return new System.Guid(xml.InnerText);
		}
	}
}
