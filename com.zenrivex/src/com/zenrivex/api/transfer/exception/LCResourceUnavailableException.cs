/*
 * Exception with no state of its own, built either bare or with a message passed to Exception.
 */
using System;

namespace com.zenrivex.api.transfer.exception {
	/// <summary>
	/// Summary description for LCResourceUnavailableException.
	/// </summary>
	public class LCResourceUnavailableException : Exception {
		public LCResourceUnavailableException() {
		}
		
		public LCResourceUnavailableException(string msg) : base(msg) {
		}

	}
}
