/*
 * A plain Exception subclass with just the default and message constructors, so its type is its
 * whole meaning.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary>
	/// Exception denotes expired packages
	/// </summary>
    /// 
    
	public class LCPackageExpiredException : Exception
	{
		public LCPackageExpiredException() : base() {}
		public LCPackageExpiredException(System.String msg) : base(msg) {}
	}
}
