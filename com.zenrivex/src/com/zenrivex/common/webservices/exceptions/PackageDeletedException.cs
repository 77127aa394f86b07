/*
 * WSException subclass whose constructors forward an optional message and inner cause to the base,
 * and which reports its own fixed code.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	public class PackageDeletedException:WSException
	{
		/// <summary>
		/// Always reports 9, which differs from the 10 that PackageExpiredException reports.
		/// </summary>
		override public int ExceptionCode
		{
			
			get
			{
				return 9;
			}
			
		}
		private const long serialVersionUID = 1L;
		public PackageDeletedException():base()
		{
		}
		public PackageDeletedException(System.String msg):base(msg)
		{
		}
		public PackageDeletedException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
