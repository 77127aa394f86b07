using System;

namespace org.bouncycastle.crypto
{
	/// <summary> the foundation class for the runtime exceptions used in the lightweight api.</summary>
	public class RuntimeCryptoException : System.Exception
	{
		/// <summary>
		/// This form passes no message to the base class.
		/// </summary>
		public RuntimeCryptoException()
		{
		}
		
		public RuntimeCryptoException(System.String message) : base(message)
		{
		}
	}
}
