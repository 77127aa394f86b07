/*
 * Web-service exception whose ExceptionCode is always 16, whichever constructor built it. The
 * constructors pass the message and cause straight to WSException.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{

	public class UnauthorizedAccessException : WSException
	{
		override public System.Int32 ExceptionCode
		{
			get
			{
				return 16;
			}
			
		}

		private const long serialVersionUID = 1L;

		public UnauthorizedAccessException() : base()
		{
		}

		public UnauthorizedAccessException(System.String msg) : base(msg)
		{
		}

		public UnauthorizedAccessException(System.String message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
