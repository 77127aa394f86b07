/*
 * Exception subclass that takes an optional message and adds no state of its own.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> LCDestinationFileExistsException.</summary>
	public class LCDestinationFileExistsException:Exception
	{
		public LCDestinationFileExistsException()
		{}
		
		public LCDestinationFileExistsException(System.String msg):base(msg)
		{}
	}
}
