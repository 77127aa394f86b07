/*
 * Exception with an optional message, passed unchanged to System.Exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	
	
	public class LCResourceNameException:System.Exception
	{
		public LCResourceNameException():base()
		{
		}
		public LCResourceNameException(System.String msg):base(msg)
		{
		}
	}
}
