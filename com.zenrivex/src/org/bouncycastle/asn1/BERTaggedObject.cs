using System;

namespace org.bouncycastle.asn1
{
/**
 * BER TaggedObject - in ASN.1 notation this is any object proceeded by
 * a [n] where n is some number - these are assume to follow the construction
 * rules (as with sequences).
 */
public class BERTaggedObject
    : DERTaggedObject
{
	/**
	 * @param tagNo the tag number for this object.
	 * @param obj the tagged object.
	 */
	public BERTaggedObject(
        int			tagNo,
        ASN1Encodable	obj)
        : base(tagNo, obj)
	{
	}

    /**
     * @param explicitly true if an explicitly tagged object.
     * @param tagNo the tag number for this object.
     * @param obj the tagged object.
     */
    public BERTaggedObject(
        bool		    explicitly,
        int			    tagNo,
        ASN1Encodable	obj)
        : base(explicitly, tagNo, obj)
	{
	}

	/**
	 * @param tagNo the tag number for this object.
	 */
	public BERTaggedObject(
        int tagNo)
        : base(false, tagNo, new BERSequence())
	{
	}

    /// <summary>
    /// Inside ASN.1 or BER streams this writes the indefinite-length form: tag, 0x80, contents,
    /// then 00 00. Other streams get the base encoding.
    /// </summary>
    internal override void encode(
        DEROutputStream derOut)
    {
        if (derOut is ASN1OutputStream
            || derOut is BEROutputStream)
        {
            // constructed, context-specific tag
            derOut.WriteByte((byte)(0xA0 | tagNo));
            // 0x80 means indefinite length, so no size is computed up front. The two zero bytes at
            // the end must close it.
            derOut.WriteByte(0x80);

            // An empty object still emits header and terminator. For example, tag 1 gives A1 80 00
            // 00.
            if (!empty)
            {
                // Implicit tagging replaces the inner tag, so only the inner elements are written.
                // A plain octet string is first rewrapped as BER to yield its chunks.
                if (!explicitly)
                {
                    System.Collections.IEnumerator it;
                    if (obj is ASN1OctetString)
                    {
                        if (obj is BEROctetString)
                        {
	                		it = ((BEROctetString)obj).getObjects();
                        }
	                	else
	                	{
                            ASN1OctetString octs = (ASN1OctetString)obj;
	                		BEROctetString	bOct = new BEROctetString(octs.getOctets());
	                		it = bOct.getObjects();
	                	}
                        while (it.MoveNext())
                        {
                            derOut.writeObject(it.Current);
                        }
                    }
                    else if (obj is ASN1Sequence)
                    {
                        it = ((ASN1Sequence)obj).getObjects();
                        while (it.MoveNext())
                        {
                            derOut.writeObject(it.Current);
                        }
                    }
                    else if (obj is ASN1Set)
                    {
                        it = ((ASN1Set)obj).getObjects();
                        while (it.MoveNext())
                        {
                            derOut.writeObject(it.Current);
                        }
                    }
                    else
                    {
                        // Any other inner type cannot be written implicitly here and aborts
                        // encoding.
                        throw new Exception("not implemented: " + obj.GetType().Name);
                    }
        		}
                else
                {
    				derOut.writeObject(obj);
                }
    		}

            derOut.WriteByte(0x00);
            derOut.WriteByte(0x00);
    	}
        else
        {
            base.encode(derOut);
	    }
	}
}
}
