using System;
using System.Collections;
using System.Reflection;
using System.Xml;

namespace Xstream.Core.Converters
{
	/// <summary>
	/// Converter for bucket arrays used internally by Hashtable.  bucket objects are a struct
	/// which we do not currently support
	/// </summary>
	public class HashtableBucketArrayConverter : IConverter
	{
		private static readonly Type __type = Type.GetType( "System.Collections.Hashtable+bucket[]" );
		private static readonly BindingFlags __flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public void Register( MarshalContext context )
		{
			context.RegisterConverter( __type, this );
			context.Alias( "map", __type );
		}

		public void ToXml( object value, FieldInfo field, XmlTextWriter xml, MarshalContext context )
		{
			Array bucketArray = value as Array;
			Type type = bucketArray.GetType();

			int writeRef = context.GetStackIndex( value );

			if ( writeRef >= 0 )
				xml.WriteAttributeString( "ref", writeRef.ToString() );
			else
			{
				context.Stack( bucketArray );

				foreach ( object bucket in bucketArray )
				{
					IConverter converter = null;

                    // calculated at runtime since we do not know what types bucket is
					if ( bucket != null )
						converter = context.GetConverter( bucket.GetType() );
					else
						converter = context.GetConverter( (Type) null );

					converter.ToXml( bucket, null, xml, context );
				}
			}
		}

		public Object FromXml( object parent, FieldInfo field, Type type, XmlNode xml, MarshalContext context )
		{
			Hashtable hash = new Hashtable();

			if ( xml.Attributes[ "ref" ] != null )
			{
				int refID = int.Parse( xml.Attributes[ "ref" ].Value );
				hash = context.GetStackObject( refID ) as Hashtable;
			}
			else
			{
				Array array;
				int count = xml.ChildNodes.Count;

				// figure out the bucket type we are creating at runtime
				XmlNode child = xml.FirstChild;
				Type childValueType = null;
				IConverter childValueConverter = context.GetConverter( child, ref childValueType );

				array = Array.CreateInstance( childValueType, count );

				int index = 0;

				foreach (	XmlNode node in xml.ChildNodes )
				{
					Type valueType = null;
					IConverter valueConverter = context.GetConverter( node, ref valueType );

					array.SetValue( valueConverter.FromXml( null, null, valueType, node, context ), index );
					index++;
				}

                // hashtable constructor cannot take in hashtable.bucket array and so
                // each bucket's key and value are added to a newly created hashtable,
                // which hashes the keys and counts the entries itself
				FieldInfo key = childValueType.GetField( "key", __flags );
				FieldInfo val = childValueType.GetField( "val", __flags );

                hash = new Hashtable(array.Length);
                foreach ( object bucket in array )
                    hash.Add( key.GetValue( bucket ), val.GetValue( bucket ) );
            }

			return hash;
		}
	}
}
