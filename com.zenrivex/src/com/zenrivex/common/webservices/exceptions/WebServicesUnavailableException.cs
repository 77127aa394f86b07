/*
 * WSException subtype with the fixed ExceptionCode 12, which sets it apart from codes 5, 7 and 11
 * of the sibling exceptions.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary> This exception occurs when an HTTP connection with a ZenriVex web server
	/// can not be established.
	/// </summary>
	[Serializable]
	public class WebServicesUnavailableException:WSException
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// The code is a constant, the same for every instance whatever the message or cause.
		/// </summary>
		public override int ExceptionCode
		{
			get
			{
				return 12;
			}
			
		}
		
		public WebServicesUnavailableException() : base()
		{
		}
		public WebServicesUnavailableException(System.String msg) : base(msg)
		{
		}
		public WebServicesUnavailableException(System.String message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
