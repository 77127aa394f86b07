/*
 * Adds no state beyond Exception; only its type and optional message set it apart.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary>
	/// Exception denotes that the package was deleted before it could be retrieved
	/// </summary>

	public class LCPackageDeletedException : Exception
	{
		public LCPackageDeletedException() : base() {}
		public LCPackageDeletedException(System.String msg) : base(msg) {}
	}
}
