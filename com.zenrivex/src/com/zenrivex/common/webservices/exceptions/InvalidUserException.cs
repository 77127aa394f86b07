/*
 * WSException subtype for a web services user who cannot be authenticated; its ExceptionCode is
 * always 7.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary> InvalidUserException: Unable to authenticate web services user
	/// </summary>
	[Serializable]
	public class InvalidUserException:WSException
	{
		private const long serialVersionUID = 1L;
		
		public override int ExceptionCode
		{
			get
			{
				return 7;
			}
			
		}
		
		/// <summary>
		/// There is no parameterless constructor here, so a message is always required.
		/// </summary>
		public InvalidUserException(System.String message) : base(message)
		{
		}
		public InvalidUserException(System.String message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
