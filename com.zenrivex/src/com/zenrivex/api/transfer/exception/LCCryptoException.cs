/*
 * Signals a crypto failure during transfer; the only constructor requires both a message and the
 * inner exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> This exception occurs when a crypto can not encrypt or decrypt a file
	/// during transfer.
	/// </summary>
	[Serializable]
	public class LCCryptoException:System.Exception
	{
		private const long serialVersionUID = (long) (- 7377251496569862928L);
		
		public LCCryptoException(System.String msg, System.Exception t) : base(msg, t)
		{
		}
	}
}
