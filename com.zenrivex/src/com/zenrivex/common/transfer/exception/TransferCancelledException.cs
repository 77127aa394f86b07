/*
 * Carries no fields; callers construct it empty or with a message that System.Exception keeps.
 */
using System;

namespace com.zenrivex.common.transfer.exception
{
	
	public class TransferCancelledException:System.Exception
	{
		public TransferCancelledException()
		{
		}
		public TransferCancelledException(System.String msg):base(msg)
		{
		}
	}
}
