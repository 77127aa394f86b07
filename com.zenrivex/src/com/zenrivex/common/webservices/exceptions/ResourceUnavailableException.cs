/*
 * WSException subtype for a missing or unavailable resource, reported with the fixed ExceptionCode
 * 11.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary> ResourceUnavailableException:  Specified resource is non-existent or unavailable
	/// </summary>
	[Serializable]
	public class ResourceUnavailableException:WSException
	{
		private const long serialVersionUID = 1L;
		
		public override int ExceptionCode
		{
			get
			{
				return 11;
			}
			
		}
		
		/// <summary>
		/// The three constructors mirror the base class: no arguments, a message, or a message plus
		/// an inner cause.
		/// </summary>
		public ResourceUnavailableException() : base()
		{
		}
		public ResourceUnavailableException(System.String msg) : base(msg)
		{
		}
		public ResourceUnavailableException(System.String message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
