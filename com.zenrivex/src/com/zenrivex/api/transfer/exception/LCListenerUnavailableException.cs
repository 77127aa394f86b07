/*
 * An exception with no state of its own; the message constructor hands its text to
 * System.Exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	
	public class LCListenerUnavailableException:System.Exception
	{
		public LCListenerUnavailableException()
		{
		}
		public LCListenerUnavailableException(System.String msg):base(msg)
		{
		}
	}
}
