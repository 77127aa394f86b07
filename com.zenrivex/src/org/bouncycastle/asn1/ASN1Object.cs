namespace org.bouncycastle.asn1
{
	/// <summary> Base class for all ASN.1 objects.</summary>
	public abstract class ASN1Object
		: ASN1Encodable
	{
		internal abstract void encode(DEROutputStream derOut);
		
		/// <summary>
		/// An ASN1Object is already its own primitive form, so it returns itself.
		/// </summary>
		public override ASN1Object toASN1Object()
		{
			return this;
		}
	}
}
