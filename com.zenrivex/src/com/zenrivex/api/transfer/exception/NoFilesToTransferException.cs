/*
 * Plain Exception subclass with an optional message; it adds no fields or behavior of its own.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> NoFilesToTransferException.</summary>
	public class NoFilesToTransferException:Exception
	{
		public NoFilesToTransferException()
		{}
		
		public NoFilesToTransferException(System.String msg):base(msg)
		{}
	}
}
