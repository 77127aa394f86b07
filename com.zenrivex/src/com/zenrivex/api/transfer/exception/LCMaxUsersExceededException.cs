/*
 * Exception with an optional message and no data beyond System.Exception.
 */
using System;
namespace com.zenrivex.api.transfer.exception
{
	
	public class LCMaxUsersExceededException:System.Exception
	{
		public LCMaxUsersExceededException():base()
		{
		}
		
		public LCMaxUsersExceededException(System.String msg):base(msg)
		{
		}
	}
}
