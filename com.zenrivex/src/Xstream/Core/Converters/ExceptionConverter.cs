using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
    /// <summary>
    /// Class that handles converting any Exception
    /// object to and from corresponding XML document.
    /// </summary>
    /// <remarks>
    /// Before this converter may be used, it must
    /// be registered with a MarshalContext.
    /// <br/>
    /// Implements the <c>IConverter</c> interface so that this class
    /// may be registered as a custom converter.  Intended to be used
    /// with the <c>Marshaller</c>.
    /// </remarks>
    /// <see cref="Xstream.Core.Converters.IConverter"/>
    /// <see cref="Xstream.Core.Converters.MarshalContext"/>
    /// <see cref="Xstream.Core.Converters.Marshaller"/>
    /// <see cref="Xstream.Core.Converters.UnMarshaller"/>
    public class ExceptionConverter : IConverter
    {
        private static readonly Type __type = typeof(Exception);

        /// <summary>
        /// Public and non-public instance fields are written and read. Static fields are always
        /// skipped.
        /// </summary>
        private static readonly BindingFlags __flags = 
            BindingFlags.NonPublic |
            BindingFlags.Public |
            BindingFlags.Instance;

        private static FieldInfo[] GetAllFields(Type type)
        {
            ArrayList list = new ArrayList();
            for (Type t = type; t != null; t = t.BaseType)
                list.AddRange(t.GetFields(__flags | BindingFlags.DeclaredOnly));
            return (FieldInfo[])list.ToArray(typeof(FieldInfo));
        }

        /// <summary>
        /// Register this converter with a MarshalContext.
        /// </summary>
        /// <param name="context">Context used during unmarshaling process.</param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.Register"/>
        public void Register(MarshalContext context)
        {
            context.RegisterConverter(__type, this);
        }

        /// <summary>
        /// Parse an IType object to XML.
        /// </summary>
        /// <param name="value">Reference to an Exception object to convert.</param>
        /// <param name="field">Reference to FieldInfo object that specifies field being converted.</param>
        /// <param name="xml">XML output stream.</param>
        /// <param name="context">Context used during marshalling process.</param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.ToXml"/>
        public void ToXml(object value, FieldInfo field, XmlTextWriter xml, MarshalContext context)
        {
            // A null value still gets a start and end tag, with no type and no content.
            Type type = value != null ? value.GetType() : null;
            context.WriteStartTag(type, field, xml);
            // A negative index means the object has not been written yet. An object already
            // written becomes a ref attribute instead of a second copy, which stops cycles between
            // exceptions from recursing forever.
            int refId = context.GetStackIndex(value);
            if (refId < 0)
            {
                // The object is stacked before its fields are walked, so a field pointing back to
                // it becomes a ref. FromXml must stack objects in the same order or ref ids will
                // not resolve.
                context.Stack(value);
                if (value != null)
                {
                    FieldInfo[] fields = type.GetFields(__flags);
                    foreach (FieldInfo int_field in fields)
                    {
                        object int_value;
                        int_value = int_field.GetValue(value);
                        // Null fields are left out entirely. On reading they keep whatever value
                        // the constructor gave them.
                        if (int_value != null)
                        {
                            IConverter int_converter;
                            int_converter = context.GetConverter(int_value.GetType());
                            // The converter is picked by the runtime type of the field value, not
                            // by the declared field type.
                            int_converter.ToXml(int_value, int_field, xml, context);
                        }
                    }
                }
            }
            else
            {
                // This attribute has to follow the start tag directly, before any content is
                // written.
                xml.WriteAttributeString("ref", refId.ToString());
            }
            context.WriteEndTag(type, field, xml);
        }

        /// <summary>
        /// Parse XML to an Exception object.
        /// </summary>
        /// <param name="parent">Parent object containing a field with value 'field'.</param>
        /// <param name="field">Reference to FieldInfo object that specifies field being converted.</param>
        /// <param name="type">Type to convert XML to, if 'field' is not null.</param>
        /// <param name="xml">XML input nodes.</param>
        /// <param name="context">Context used during unmarshalling process.</param>
        /// <seealso cref="Xstream.Core.Converters.IConverter.FromXml"/>
        public object FromXml(object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context)
        {
            object obj = null;
            if (xml.Attributes["ref"] != null)
            {
                // A ref id indexes objects already stacked earlier in the same read, in the order
                // they were met.
                int refId = int.Parse(xml.Attributes["ref"].Value);
                obj = context.GetStackObject(refId);
            }
            else
            {
                // An instance already held in the parent's field is reused and filled in rather
                // than replaced.
                if (parent != null && field != null)
                    obj = field.GetValue(parent);

                // Trying to be open about what constructors are available
                // for Exceptions.                
                try
                {
                    if (obj == null)
                    {
                        Type[] int_strings = {Type.GetType("System.String")};
                        // A no-arg constructor is tried first. Next comes a single-string
                        // constructor, which is called with an empty message. Any other shape
                        // fails.
                        if (type.IsValueType || 
                            type.GetConstructor(__flags, null, new Type[0], null) != null)
                        {
                            obj = Activator.CreateInstance(type);
                        }
                        else if (type.GetConstructor(__flags, null, int_strings, null) != null)
                        {
                            obj = Activator.CreateInstance(type, new object[] {""});
                        }
                        else
                        {
                            throw new Exception("Missing no-arg constructor for Exception");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every construction failure, including the missing constructor case, surfaces
                    // as ConversionException with the cause kept as the inner exception.
                    throw new ConversionException("Error constructing type: " + 
                        type.ToString(), 
                        ex);
                }

                // The object is stacked before its children are read, mirroring ToXml, so that
                // nested refs back to it resolve.
                context.Stack(obj);
                FieldInfo[] fields = GetAllFields(type);

                Hashtable fieldHashTable;
                fieldHashTable = new Hashtable(fields.Length);
                foreach (FieldInfo tmp in fields)
                {
                    FieldInfo int_field = tmp;
                    if (!fieldHashTable.ContainsKey(int_field.Name))
                        fieldHashTable[int_field.Name] = int_field;
                }

                // The cast throws InvalidCastException if the constructed or reused object is not
                // an Exception.
                Exception int_exs = (Exception)obj;

                XmlNodeList xmlList;
                xmlList = xml.ChildNodes;
                foreach (XmlNode tmp in xmlList)
                {
                    XmlNode int_elem = tmp;
                    // An element named detailMessage is written into the field named _message.
                    if (int_elem.Name.Equals("detailMessage"))
                    {
                        FieldInfo int_field; 
                        int_field = fieldHashTable["_message"] as FieldInfo;

                        IConverter int_converter;
                        Type int_type;
                        int_type = int_field.FieldType;
                        // The element can override the declared field type through the ref
                        // argument.
                        int_converter = context.GetConverter(int_elem, ref int_type);
                        int_field.SetValue(obj, int_converter.FromXml(obj, int_field, int_type, int_elem, context));
                    }
                    else
                    {
                        FieldInfo int_field; 
                        // Elements with no field of the same name are ignored.
                        int_field = fieldHashTable[int_elem.Name] as FieldInfo;
                        if (int_field != null)
                        {
                            IConverter int_converter;
                            Type int_type;
                            int_type = int_field.FieldType;
                            int_converter = context.GetConverter(int_elem, ref int_type);
                            int_field.SetValue(obj, int_converter.FromXml(obj, int_field, int_type, int_elem, context));
                        }
                    }
                }
            }
            return (obj);
        }
    }
}
