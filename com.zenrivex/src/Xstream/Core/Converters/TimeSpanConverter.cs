using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
    /// <summary>
    /// Convert a <code>TimeSpan</code> instance to and from a corresponding
    /// XML document with the value given in <code>TimeSpan.Ticks</code>.
    /// </summary>
    /// <remarks>
    /// Implements the <c>IConverter</c> interface so that this class
    /// may be registered as a custom converter.  Intended to be used
    /// with the <c>Marshaller</c>.
    /// </remarks>
    /// <see cref="Xstream.Core.Converters.IConverter"/>
    /// <see cref="Xstream.Core.Converters.MarshalContext"/>
    /// <see cref="Xstream.Core.Converters.Marshaller"/>
    /// <see cref="Xstream.Core.Converters.UnMarshaller"/>
    public class TimeSpanConverter : IConverter
    {
        /// <summary>
        /// One Type instance serves registration and both tag writes, so the registered type and
        /// the tag type always match.
        /// </summary>
        private static readonly Type __type = typeof(TimeSpan);

        /// <summary>
        /// Register this class as a custom converter for references
        /// to type <c>System.TimeSpan</c> within source code.  The alias
        /// of "timespan" is given to this type.
        /// </summary>
        /// <param name="context">Context used during unmarshaling process.</param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.Register"/>
        public void Register(MarshalContext context)
        {
            // Registered under the exact TimeSpan type, and the alias lets the XML name the type
            // "timespan" instead of its full type name.
            context.RegisterConverter(__type, this);
            context.Alias("timespan", __type);
        }

        /// <summary>
        /// Marshal a <c>System.TimeSpan</c> instance.
        /// </summary>
        /// <param name="value">Source time span to marshal.</param>
        /// <param name="field">Field where <c>value</c> originated from.</param>
        /// <param name="xml">XML stream being written to.</param>
        /// <param name="context">Context used during marshalling process.</param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.ToXml"/>
        public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
        {
            context.WriteStartTag(__type, field, xml);
            // Only the tick count is written, so the round trip is exact. With 1 tick = 100 ns,
            // 1.5 seconds is written as 15000000.
            xml.WriteString(((TimeSpan)value).Ticks.ToString());
            context.WriteEndTag(__type, field, xml);
        }

        /// <summary>
        /// UnMarshal a <c>System.TimeSpan</c> instance.
        /// </summary>
        /// <param name="parent">The object receiving the created instance
        /// as its value.
        /// </param>
        /// <param name="field">Field where the created value will be
        /// store in (if specified).
        /// </param>
        /// <param name="type"><c>System.Type</c> of value stored
        /// in <c>field</c>.
        /// </param>
        /// <param name="xml">XmlNode being unmarshalled.</param>
        /// <param name="context">Context used during unmarshalling
        /// process.
        /// </param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.FromXml"/>
        public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
        {
            // Tag attributes are not read. Empty or non-numeric text throws FormatException, and a
            // value outside the long range throws OverflowException.
            return TimeSpan.FromTicks(long.Parse(xml.InnerText));
        }
    }
}
