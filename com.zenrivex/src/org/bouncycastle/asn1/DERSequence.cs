/*
 * Builds an ASN.1 SEQUENCE and writes it in DER form. The constructors collect the elements in
 * order. When the sequence is encoded, each element is written to an in-memory buffer before the
 * whole buffer goes out under the sequence tag.
 */
namespace org.bouncycastle.asn1
{
	public class DERSequence: ASN1Sequence
	{
		
		public DERSequence()
		{
			
		}
		
		public DERSequence(
			ASN1Encodable  obj)
		{
			addObject(obj);
		}
		
		public DERSequence(
			ASN1EncodableVector  v)
		{
			// Copies the vector's elements from index 0 upward, so their order in the sequence
			// matches their order in the vector.
			for (int i = 0; i != v.size(); i++)
			{
				addObject(v.get(i));
			}
		}
		
		internal override void  encode(
			DEROutputStream  derOut)
		{
			//
			// mangle and calculate length
			//
			System.IO.MemoryStream  _out = new System.IO.MemoryStream();
			DEROutputStream         _deroOut = new DEROutputStream(_out);
			System.Collections.IEnumerator _enum = this.getObjects();
			
			while (_enum.MoveNext())
			{
				object _o = _enum.Current;
				
				_deroOut.writeObject(_o);
			}
			
			_deroOut.Close();
			byte[] bytes = _out.ToArray();
			
			// SEQUENCE and CONSTRUCTED are ORed into a single tag value. The finished byte array
			// is passed whole to writeEncoded.
			derOut.writeEncoded(SEQUENCE | CONSTRUCTED, bytes);
		}
	}
}
