/*
 * A plain exception type, created empty or with a message for System.Exception.
 */
using System;

namespace com.zenrivex.common.transfer.exception
{
	
	public class CRCMismatchException:System.Exception
	{
		public CRCMismatchException()
		{
		}
		public CRCMismatchException(System.String msg):base(msg)
		{
		}
	}
}
