/*
 * Holds an ASN.1 INTEGER as its big-endian two's-complement bytes, filled from an int, a
 * BigInteger or raw bytes, and written by encode under the INTEGER tag. getInstance turns octet
 * strings and tagged objects into instances, and Equals and GetHashCode both work over those same
 * stored bytes.
 */
using System;

using BigInteger = org.bouncycastle.math.BigInteger;

namespace org.bouncycastle.asn1
{
	public class DERInteger : ASN1Object
	{
		private byte[] bytes;
		
		public static new DERInteger getInstance(System.Object obj)
		{
			
			// A null argument is returned as null.
			if (obj == null || obj is DERInteger)
			{
				return (DERInteger) obj;
			}
			
			if (obj is ASN1OctetString)
			{
				return new DERInteger(((ASN1OctetString) obj).getOctets());
			}
			
			if (obj is ASN1TaggedObject)
			{
				return getInstance((System.Object) ((ASN1TaggedObject) obj).getObject());
			}
			
			throw new System.ArgumentException("illegal object in getInstance: " + obj.GetType().Name);
		}

		/// <summary>
		/// The explicitly flag is not read; the tagged content always goes to the general
		/// getInstance.
		/// </summary>
		public static DERInteger getInstance(ASN1TaggedObject obj, bool explicitly)
		{
			return getInstance((System.Object) obj.getObject());
		}
		
		public DERInteger(int value)
		{
			bytes = BigInteger.valueOf(value).toByteArray();
		}
		
		public DERInteger(BigInteger value)
		{
			bytes = value.toByteArray();
		}
		
		public DERInteger(byte[] bytes)
		{
			this.bytes = bytes;
		}
		
		public BigInteger getValue()
		{
			return new BigInteger(bytes);
		}
		
		public BigInteger getPositiveValue()
		{
			// Reads the bytes as an unsigned magnitude: {0xFF} gives 255 here but -1 from
			// getValue.
			return new BigInteger(1, bytes);
		}
		
		internal override void encode(DEROutputStream derOut)
		{
			derOut.writeEncoded(DERTags.INTEGER, bytes);
		}
		
		/// <returns> hash code
		/// </returns>
		public override int GetHashCode()
		{
			int hashCode = 0;
			
			for (int i = 0; i != bytes.Length; i++)
			{
				// Each byte is shifted by only 0 to 3 bits; {0x01, 0x02} gives 1 ^ (2 << 1) = 5.
				hashCode ^= (bytes[i] & 0xff) << (i % 4);
			}
			
			return hashCode;
		}
		
		/// <param name="o">the object to match with this instance
		/// </param>
		/// <returns> true if (o instanceof DERInteger) and has the same value as this instance
		/// </returns>
		public override bool Equals(System.Object o)
		{
			
			if (o == null || !(o is DERInteger))
			{
				return false;
			}
			
			DERInteger other = (DERInteger) o;

			if (bytes.Length != other.bytes.Length)
			{
				return false;
			}

			for (int i = 0; i != bytes.Length; i++)
			{
				if (bytes[i] != other.bytes[i])
				{
					return false;
				}
			}

			return true;
		}
	}
}
