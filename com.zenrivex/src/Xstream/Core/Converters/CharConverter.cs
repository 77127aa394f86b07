/*
 * Converts single chars and char arrays to XML text and back. Register binds this converter to
 * both types and aliases them as "char" and "chars". ToXml picks its path from the runtime type of
 * the value, while FromXml picks from the requested type. In both directions the context writes
 * the surrounding tags, and this class only handles the text between them.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
    /// <summary>  <p>Converts the Char and char[] types to the xml representation.</p>
    /// 
    /// </summary>
    public class CharConverter : IConverter
    {
        private static readonly System.Type __type = typeof(char);
        private static readonly System.Type __arrayType = typeof(char[]);

        /// <summary>  <p>Registers itself and aliases the char types.</p>
        /// 
        /// </summary>
        public void  Register(MarshalContext context)
        {
            context.RegisterConverter(__type, this);
            context.RegisterConverter(__arrayType, this);
            context.Alias("char", __type);
            context.Alias("chars", __arrayType);
        }

        /// <summary>  <p>Converts a stack value to the xml format.</p>
        /// 
        /// </summary>
        /// <param name="value">the char value.
        /// </param>
        /// <param name="xml">the <c>XmlTextWriter</c> where the xml will be generated.
        /// </param>
        /// <param name="context">the current <c>MarshalContext</c>.
        /// </param>
        public void  ToXml(System.Object value, FieldInfo field, System.Xml.XmlTextWriter xml, MarshalContext context)
        {
            System.Type type = value.GetType();
            
            // An array is written as one run of raw characters, so {'a','b'} becomes the text ab
            // between the array tags.
            if (value is char[])
            {
                char[] carr = (char[]) value;
                context.WriteStartTag(__arrayType, field, xml);
                xml.WriteChars(carr, 0, carr.Length);
                context.WriteEndTag(__arrayType, field, xml);
            }
            else
            {
                // Any other value is written through ToString, so this path expects a single char.
                context.WriteStartTag(__type, field, xml);
                xml.WriteString(value.ToString());
                context.WriteEndTag(__type, field, xml);
            }
        }

        /// <summary>  <p>Returns a char or char array from its xml representation.</p>
        /// 
        /// </summary>
        public System.Object FromXml(System.Object parent, FieldInfo field, System.Type type,System.Xml.XmlNode xml, MarshalContext context)
        {
            // Only the first character of the element text is returned, so "xy" gives 'x', and
            // empty text throws an IndexOutOfRangeException.
            if (__type.Equals(type))
                return xml.InnerText[0];
            // Any other requested type gets the whole text as a char array, so empty text gives an
            // empty array.
            return xml.InnerText.ToCharArray();
        }
    }
}
