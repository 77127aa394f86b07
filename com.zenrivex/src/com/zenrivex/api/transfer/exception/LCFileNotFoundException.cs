/*
 * Exception type with an optional message passed to Exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception 
{
	public class LCFileNotFoundException : Exception
	{
		public LCFileNotFoundException()
		{
		}

		public LCFileNotFoundException(string msg) : base(msg)
		{
		}
	}
}
