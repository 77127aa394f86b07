namespace com.zenrivex.api.transfer.exception
{
	using System;
	
	/// <summary>
	/// This exception indicates that the webservices could not
	/// be reached.
	/// 
	/// </summary>
	[Serializable]
	public class LCWebservicesUnavailableException : System.Exception
	{
		/// <summary>
		/// Without a message, Message falls back to the framework's default text.
		/// </summary>
		public LCWebservicesUnavailableException()
		{
		}
		
		public LCWebservicesUnavailableException(System.String msg) : base(msg)
		{
		}
	}
}
