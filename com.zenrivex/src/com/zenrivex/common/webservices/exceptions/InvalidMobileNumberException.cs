using System;

namespace com.zenrivex.common.webservices.exceptions 
{
	/// <summary>
	/// Service error for a mobile number that was not accepted. It does not override ExceptionCode,
	/// so it reports whatever WSException defines.
	/// </summary>
	public class InvalidMobileNumberException : WSException
	{
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Constructs a new exception with <code>null</code> as its detail message.
		/// </summary>
		public InvalidMobileNumberException()
		{
		}
		
		/// <summary>
		/// Constructs a new exception with the specified detail message.
		/// </summary>
		public InvalidMobileNumberException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Constructs a new exception with the specified detail message
		/// and cause.
		/// </summary>
		public InvalidMobileNumberException(string message, Exception cause) : base(message, cause)
		{
		}
	}
}
