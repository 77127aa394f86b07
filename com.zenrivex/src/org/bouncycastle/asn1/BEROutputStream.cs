/*
 * Writes ASN.1 objects through DEROutputStream's machinery; writeObject chooses the path by the
 * argument's type.
 */
namespace org.bouncycastle.asn1
{

	/// <summary> BER Output stream.

	/// 
	/// </summary>
	/// <seealso cref="java.io.OutputStream">
	/// </seealso>
	/// <seealso cref="org.bouncycastle.asn1.DEROutputStream">
	/// </seealso>
	/// <seealso cref="java.lang.Object">
	/// </seealso>
	public class BEROutputStream : DEROutputStream
	{
		public BEROutputStream(System.IO.Stream os):base(os)
		{
		}
		
		/// <summary> write out an object.
		/// 
		/// This model handles the following types
		/// 
		/// DERObject, DERConstructedSequence, DERSet, ASN1InputStream
		/// Byte Array (normally a DER object)
		/// integer
		/// octet string
		/// bit strings
		/// 
		/// </summary>
		public override void  writeObject(System.Object obj)
		{
			// The checks run in order. Null becomes an encoded null, an ASN1Object encodes itself
			// onto this stream, an ASN1Encodable is first converted with toASN1Object, and
			// anything else raises IOException.
			if (obj == null)
			{
				writeNull();
			}
			else if (obj is ASN1Object)
			{
				((ASN1Object) obj).encode(this);
			}
			else if (obj is ASN1Encodable)
			{
				((ASN1Encodable) obj).toASN1Object().encode(this);
			}
			else
			{
				throw new System.IO.IOException("object not BEREncodable");
			}
		}
	}
}
