using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> Raised when a file transfer through the listener fails for good.
	/// </summary>
	public class LCTransferFailedException:System.Exception
	{
		public LCTransferFailedException(System.String msg):base(msg)
		{
		}
	}
}
