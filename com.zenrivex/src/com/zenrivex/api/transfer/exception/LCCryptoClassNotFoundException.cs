using System;

namespace com.zenrivex.api.transfer.exception
{
    /// <summary>
    /// Exception thrown if a supplied Crypto thrid-party class cannot be found.
    /// </summary>
    /*
     * This exception is NOT checked. This really comes was a bad 
     * selection from the ZenriVex administrator.
     */
	public class LCCryptoClassNotFoundException : Exception
	{
		/// <summary>
		/// This derives straight from Exception and offers only message constructors, with no
		/// inner-exception constructor.
		/// </summary>
		public LCCryptoClassNotFoundException()
		{
		}

		public LCCryptoClassNotFoundException(String msg) : base(msg)
		{
		}
	}
}
