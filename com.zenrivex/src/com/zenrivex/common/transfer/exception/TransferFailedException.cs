using System;

namespace com.zenrivex.common.transfer.exception
{
	
	/// <summary>
	/// A listener transfer failed for good: the error cannot be retried or the retries ran out.
	/// </summary>
	public class TransferFailedException:System.Exception
	{
		public TransferFailedException(System.String msg):base(msg)
		{
		}
		
		public TransferFailedException(System.String msg, System.Exception cause):base(msg, cause)
		{
		}
	}
}
