using System;
namespace org.bouncycastle.crypto
{
	
	/// <summary> Base exception for the Cryptography API.</summary>
    public class CryptoException : System.Exception
	{
		
		/// <summary> Base constructor.
		/// 
		/// </summary>
		public CryptoException()
		{
		}
		
		/// <summary> create a CryptoException with the given message.
		/// 
		/// </summary>
		/// <param name="message">the message to be carried with the exception.
		/// </param>
        public CryptoException(System.String message)
            : base(message)
		{
		}
	}
}
