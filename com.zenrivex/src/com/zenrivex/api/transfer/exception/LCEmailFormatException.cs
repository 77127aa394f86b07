using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> Raised when an email address is not well formed.
	/// </summary>
	public class LCEmailFormatException:System.Exception
	{
		public LCEmailFormatException(System.String msg):base(msg)
		{
		}
	}
}
