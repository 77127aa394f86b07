using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary>
	/// Service error for a package that was already downloaded. ExceptionCode always returns 8 for
	/// this type.
	/// </summary>
	public class PackageAlreadyDownloadedException : WSException
	{
		private const long serialVersionUID = 1L;

		/// <summary>
		/// The code is fixed by the type, so it does not depend on the message or the cause.
		/// </summary>
		public override int ExceptionCode 
		{
			get
			{
				return 8;
			}
		}

		/// <summary>
		/// Constructs a new package exception with <code>null</code> as its
		/// detail message.
		/// </summary>
		public PackageAlreadyDownloadedException()
		{
		}

		/// <summary>
		/// Constructs a new package exception with the specified detail message.
		/// </summary>
		public PackageAlreadyDownloadedException(string msg) : base(msg)
		{
		}

		/// <summary>
		/// Constructs a new package exception with the specified detail message
		/// and cause.
		/// </summary>
		public PackageAlreadyDownloadedException(string message, Exception cause) : base(message, cause)
		{
		}
	}
}
