/*
 * Exception carrying only an optional message, adding nothing to System.Exception.
 */
using System;

namespace com.zenrivex.common.transfer.exception
{
	
	public class DestinationFileExistsException:System.Exception
	{
		public DestinationFileExistsException()
		{
		}

	    public DestinationFileExistsException(System.String msg)
            : base(msg)
		{
		}
	}
}
