using System;
using System.IO;

namespace org.bouncycastle.asn1
{
	/// <summary> Base class for all ASN.1 encodable objects</summary>
	public abstract class ASN1Encodable
	{
		/// <summary>
		/// Writes this object through an ASN1OutputStream into a fresh in-memory buffer and returns
		/// the bytes produced.
		/// </summary>
		public byte[] getEncoded()
		{
			MemoryStream bOut = new MemoryStream();
			ASN1OutputStream aOut = new ASN1OutputStream(bOut);
			aOut.writeObject(this);
			return bOut.ToArray();
		}
		
		public override int GetHashCode()
		{
			return toASN1Object().GetHashCode();
		}

		/// <summary>
		/// Hash and equality both go through toASN1Object, so two wrappers over equal underlying
		/// objects compare equal.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null || !(o is ASN1Encodable))
			{
				return false;
			}

			ASN1Encodable other = (ASN1Encodable) o;
			return this.toASN1Object().Equals(other.toASN1Object());
		}
		
		/// <summary> Return a DER object.</summary>
		/// <returns>
		/// A DER object.
		/// </returns>
		public abstract ASN1Object toASN1Object();
	}
}
