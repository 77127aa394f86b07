using System.IO;

namespace org.bouncycastle.asn1
{
	/// <summary> A DER encoded SET object
	/// 
	/// </summary>
	public class DERSet : ASN1Set
	{
		/// <summary> create an empty SET</summary>
		public DERSet()
		{
		}

		/// <summary> create a SET containing one object</summary>
		/// <param name="obj">- a single object that makes up the set.
		/// </param>
		public DERSet(ASN1Encodable obj)
		{
			this.addObject(obj);
		}

		/// <summary> create a SET containing a vector of objects.
		/// 
		/// </summary>
		/// <param name="v">a vector of objects making up the set.
		/// </param>
		public DERSet(ASN1EncodableVector v) : this(v, true)
		{
		}

		/// <summary> create a set from a vector of objects.
		/// 
		/// </summary>
		/// <param name="v">a vector containing the objects making up the set.
		/// </param>
		/// <param name="needsSorting">true if should be sorted.
		/// </param>
		internal DERSet(ASN1EncodableVector v, bool needsSorting):base()
		{
			// Objects are added in vector order. Sorting, when asked for, happens only after every
			// object is in.
			for (int i = 0; i != v.size(); i++)
			{
				addObject(v.get(i));
			}
			
			if (needsSorting)
			{
				this.sort();
			}
		}

		/// <summary>
		/// Each element is encoded into a scratch buffer first, because the SET header is written
		/// with the total content length ahead of the contents.
		/// </summary>
		internal override void encode(DEROutputStream derOut)
		{
			MemoryStream bOut = new MemoryStream();
			DEROutputStream dOut = new DEROutputStream(bOut);
			
			for (System.Collections.IEnumerator e = this.getObjects(); e.MoveNext(); )
			{
				object obj = e.Current;
				dOut.writeObject(obj);
			}
			
			dOut.Close();
			
			byte[] bytes = bOut.ToArray();
			
			derOut.writeEncoded(ASN1Tags.SET | ASN1Tags.CONSTRUCTED, bytes);
		}
	}
}
