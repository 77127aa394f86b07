/*
 * WSException subclass that passes an optional message and inner cause straight to the base; it
 * does not override ExceptionCode.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	public class OTPSendException:WSException
	{
		private const long serialVersionUID = 1L;
		public OTPSendException():base()
		{
		}
		public OTPSendException(System.String msg):base(msg)
		{
		}
		public OTPSendException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
