/*
 * Wraps a byte array as an ASN.1 octet string, with bytes given directly or DER-encoded from an
 * encodable object. getInstance turns loosely typed ASN.1 values into one, and hashing and
 * equality work on the bytes from getOctets.
 */
namespace org.bouncycastle.asn1
{
	public abstract class ASN1OctetString : ASN1Object
	{
		internal byte[] str;
		
		public static ASN1OctetString getInstance(ASN1TaggedObject obj, bool explicitly)
		{
			return ASN1OctetString.getInstance((System.Object) obj.getObject());
		}
		
		public static ASN1OctetString getInstance(System.Object obj)
		{
			// A null argument comes back as null rather than throwing, and tagged objects are
			// unwrapped recursively until an octet string or sequence is reached.
			if (obj == null || obj is ASN1OctetString)
			{
				return (ASN1OctetString) obj;
			}
			else if (obj is ASN1TaggedObject)
			{
				return getInstance((System.Object) ((ASN1TaggedObject) obj).getObject());
			}
			else if (obj is ASN1Sequence)
			{
				System.Collections.ArrayList v = new System.Collections.ArrayList();
				System.Collections.IEnumerator e = ((ASN1Sequence) obj).getObjects();
				while (e.MoveNext())
				{
					v.Add(e.Current);
				}
				return new BEROctetString(v);
			}
			
			throw new System.ArgumentException("illegal object in getInstance: " + obj.GetType().Name);
		}
		
		protected ASN1OctetString(byte[] str)
		{
			this.str = str;
		}
		
		protected ASN1OctetString(ASN1Encodable obj)
		{
			try
			{
				System.IO.MemoryStream bOut = new System.IO.MemoryStream();
				DEROutputStream dOut = new DEROutputStream(bOut);
				
				dOut.writeObject(obj);
				dOut.Close();
				
				this.str = bOut.ToArray();
			}
			catch (System.IO.IOException e)
			{
				throw new System.ArgumentException("Error processing object : " + e.ToString());
			}
		}
		
		public virtual byte[] getOctets()
		{
			// Returns the stored array itself, so a caller that changes it also changes this
			// object and its hash.
			return str;
		}
		
		public override int GetHashCode()
		{
			byte[] b = getOctets();
			int value_Renamed = 0;
			
			for (int i = 0; i != b.Length; i++)
			{
				// Each byte is shifted by 0 to 3 bits by position and XORed in; for bytes 1, 1
				// that gives 1 ^ 2 = 3.
				value_Renamed ^= (((int) b[i]) & 0xff) << (i % 4);
			}
			
			return value_Renamed;
		}
		
		public  override bool Equals(System.Object o)
		{
			// Only a DEROctetString can compare equal, and then its length and every byte must
			// match.
			if (o == null || !(o is DEROctetString))
			{
				return false;
			}
			
			DEROctetString other = (DEROctetString) o;
			
			
			byte[] b1 = other.getOctets();
			byte[] b2 = getOctets();
			
			if (b1.Length != b2.Length)
				return false;
			
			for (int i = 0; i != b1.Length; i++)
			{
				if (b1[i] != b2[i])
					return false;
			}
			
			return true;
		}
	}
}
