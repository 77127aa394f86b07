using System.IO;

namespace org.bouncycastle.asn1
{
	/// <summary> DER TaggedObject - in ASN.1 notation this is any object proceeded by
	/// a [n] where n is some number.
	/// </summary>
	public class DERTaggedObject : ASN1TaggedObject
	{
		/// <summary> create an explicitly tagged object.</summary>
		/// <param name="tagNo">the tag number for this object.
		/// </param>
		/// <param name="obj">the tagged object.
		/// </param>
		public DERTaggedObject(int tagNo, ASN1Encodable obj) : base(tagNo, obj)
		{
		}

		/// <summary> create a tagged object.</summary>
		/// <param name="explicitly">true if an explicitly tagged object.
		/// </param>
		/// <param name="tagNo">the tag number for this object.
		/// </param>
		/// <param name="obj">the tagged object.
		/// </param>
		public DERTaggedObject(bool explicitly, int tagNo, ASN1Encodable obj) : base(explicitly, tagNo, obj)
		{
		}

		/// <summary> create an implicitly tagged object that contains an empty sequence.</summary>
		/// <param name="tagNo">the tag number for this object.
		/// </param>
		public DERTaggedObject(int tagNo) : base(false, tagNo, new DERSequence())
		{
		}

		/// <summary>
		/// There are three encodings. Empty gives a constructed tag with no content. Explicit wraps
		/// the inner encoding in a new constructed tag. Implicit overwrites the inner encoding's
		/// own tag byte in place.
		/// </summary>
		internal override void encode(DEROutputStream derOut)
		{
			if (!empty)
			{
				MemoryStream bOut = new MemoryStream();
				DEROutputStream dOut = new DEROutputStream(bOut);
				
				dOut.writeObject(obj);
				dOut.Close();
				
				byte[] bytes = bOut.ToArray();
				
				if (explicitly)
				{
					derOut.writeEncoded(ASN1Tags.CONSTRUCTED | ASN1Tags.TAGGED | tagNo, bytes);
				}
				else
				{
					// need to mark constructed types
					if ((bytes[0] & ASN1Tags.CONSTRUCTED) != 0)
					{
						// Keeps the constructed bit of the inner object, so an implicitly tagged
						// SEQUENCE or SET still reads as constructed.
						bytes[0] = (byte)(ASN1Tags.CONSTRUCTED | ASN1Tags.TAGGED | tagNo);
					}
					else
					{
						bytes[0] = (byte)(ASN1Tags.TAGGED | tagNo);
					}
					
					// The inner bytes already carry their own length, so they go out raw instead
					// of through writeEncoded.
					derOut.Write(bytes, 0, bytes.Length);
				}
			}
			else
			{
				derOut.writeEncoded(ASN1Tags.CONSTRUCTED | ASN1Tags.TAGGED | tagNo, new byte[0]);
			}
		}
	}
}
