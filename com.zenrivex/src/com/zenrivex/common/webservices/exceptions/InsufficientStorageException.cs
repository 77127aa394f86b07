/*
 * WSException subtype for a request rejected for lack of storage, identified by the fixed
 * ExceptionCode 5.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary> InsufficientStorageException: Insufficient storage to process request
	/// </summary>
	[Serializable]
	public class InsufficientStorageException:WSException
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// The code is the same constant for every instance, so callers can tell error kinds apart
		/// by number as well as by type.
		/// </summary>
		public override int ExceptionCode
		{
			get
			{
				return 5;
			}
			
		}
		
		public InsufficientStorageException() : base()
		{
		}
		public InsufficientStorageException(System.String msg) : base(msg)
		{
		}
		public InsufficientStorageException(System.String message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
