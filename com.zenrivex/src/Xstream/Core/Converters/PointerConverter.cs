using System;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
    /// A converter for unsafe pointers; pointers are neither written nor read.
	/// </summary>
    public class PointerConverter : IConverter
	{
        private static readonly Type __type = typeof (Pointer);

        public void Register(MarshalContext context)
        {
            // Registering this converter lets pointer fields be skipped instead of causing a
            // serialization error.
            context.RegisterConverter(__type, this);
        }
        
        // should not be called
		public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
		{
		}
        
        // should not be called
		public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
        {
            // Pointers are never restored, so on reading the field always comes back as null.
            return null;
        }
    }
}
