/*
 * Splits a dotted OID string into parts, one per call, keeping the next part's start in index
 * until it becomes -1.
 */
using System;

namespace org.bouncycastle.asn1
{
	public class OIDTokenizer
	{
		private string oid;
		private int index;
		
		public OIDTokenizer(string oid)
		{
			this.oid = oid;
			this.index = 0;
		}
		
		public bool hasMoreTokens()
		{
			return (index != -1);
		}
		
		public System.String nextToken()
		{
			if (index == -1)
			{
				return null;
			}
			
			string token;
			int end = oid.IndexOf('.', index);
			
			// No dot remains, so the rest is the last token: "1.2.840" yields "1", "2", then
			// "840".
			if (end == -1)
			{
				token = oid.Substring(index);
				index = -1;
				return token;
			}
			
			token = oid.Substring(index, (end) - (index));
			index = end + 1;
			return token;
		}
	}
}
