using System;
namespace com.zenrivex.common.webservices.exceptions
{
	
	/// <summary>
	/// A WSException whose code never varies: every instance reports 14, whatever message or cause
	/// it was built with.
	/// </summary>
	public class MaxUsersExceededException:WSException
	{
		private const long serialVersionUID = 1;
		
		/// <returns> the exception code associated with this type of exception.
		/// </returns>
		override public int ExceptionCode
		{
			get
			{
				// Changing this constant changes the code reported by every instance of this type.
				return 14;
			}
			
		}
		/// <summary> class constructor: instantiates a MaxUsersExceededException
		/// with the specified message
		/// 
		/// </summary>
		/// <param name="message">the message associated with the exception
		/// </param>
		public MaxUsersExceededException(System.String message):base(message)
		{
		}
		
		
		/// <summary> class constructor: instantiates a MaxUsersExceededException
		/// with the specified message and cause
		/// 
		/// </summary>
		/// <param name="message">the message associated with the exception
		/// </param>
		/// <param name="cause">the cause associated with the exception
		/// </param>
		public MaxUsersExceededException(System.String message, System.Exception cause):base(message, cause)
		{
		}
	}
}
