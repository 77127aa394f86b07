namespace com.zenrivex.api.transfer.exception
{
	using System;
	
	/// <summary>  This exception indicates that there was an authentication error
	/// 
	/// </summary>
	[Serializable]
	public class LCAuthenticationException : System.Exception
	{
		/// <summary>
		/// Without a message, Message uses the framework's default text.
		/// </summary>
		public LCAuthenticationException()
		{
		}
		
		public LCAuthenticationException(System.String msg) : base(msg)
		{
		}
	}
}
