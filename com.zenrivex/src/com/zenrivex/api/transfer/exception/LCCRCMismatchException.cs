/*
 * Signals that a transferred file's CRC differed from the expected value; it carries at most a
 * message.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> This exception occurs when the CRC of a transferred file does not
	/// match the expected CRC.
	/// </summary>
	public class LCCRCMismatchException:System.Exception
	{
		public LCCRCMismatchException() : base()
		{
		}
		
		public LCCRCMismatchException(System.String msg) : base(msg)
		{
		}
	}
}
