/*
 * A bare exception type, built empty or with a message passed to System.Exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	
	public class LCInsufficientStorageException:System.Exception
	{
		public LCInsufficientStorageException()
		{
		}
		public LCInsufficientStorageException(System.String msg):base(msg)
		{
		}
	}
}
