using System;

namespace com.zenrivex.common.transfer.exception
{

	/// <summary>
	/// Derives straight from System.Exception rather than WSException, so it has no exception code.
	/// </summary>
	public class ListenerUnavailableException:System.Exception
	{
		/// <summary> Creates a new instance of <code>ListenerUnavailableException</code> without detail.</summary>
		public ListenerUnavailableException()
		{
		}
		
		
		/// <summary> Constructs an instance of <code>ListenerUnavailableException</code> with the specified message.
		/// 
		/// </summary>
		/// <param name="msg">the message.
		/// </param>
		public ListenerUnavailableException(System.String msg):base(msg)
		{
		}
	}
}
