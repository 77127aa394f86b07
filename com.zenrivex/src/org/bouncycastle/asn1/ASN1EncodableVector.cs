/*
 * Growable list of ASN1Encodable items backed by an ArrayList that keeps insertion order. get
 * casts each item on the way out and throws ArgumentOutOfRangeException for an index outside 0 to
 * size()-1.
 */
using System.Collections;

namespace org.bouncycastle.asn1
{
		
	/// <summary> A high level representation for an ASN.1-Object.

	/// 
	/// </summary>
	/// <seealso cref="java.lang.Object">
	/// </seealso>
	public class ASN1EncodableVector
	{
		private ArrayList v = new ArrayList();
			
		public void  add(ASN1Encodable obj)
		{
			v.Add(obj);
		}
		
		public ASN1Encodable get(int i)
		{
			return (ASN1Encodable) v[i];
		}
		
		public int size()
		{
			return v.Count;
		}
	}
}
