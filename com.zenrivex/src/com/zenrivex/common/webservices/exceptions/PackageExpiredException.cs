/*
 * WSException subclass whose constructors forward an optional message and inner cause to the base,
 * and which reports its own fixed code.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	public class PackageExpiredException:WSException
	{
		/// <summary>
		/// Always reports 10, which differs from the 9 that PackageDeletedException reports.
		/// </summary>
		override public int ExceptionCode
		{
			
			get
			{
				return 10;
			}
			
		}
		private const long serialVersionUID = 1L;
		public PackageExpiredException():base()
		{
		}
		public PackageExpiredException(System.String msg):base(msg)
		{
		}
		public PackageExpiredException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
