/*
 * Adds nothing to System.Exception except an empty constructor and one that passes a message on.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
	
	
	public class LCPackageDownloadedException:System.Exception
	{
        public LCPackageDownloadedException()
        {
        }
        public LCPackageDownloadedException(System.String msg)
            : base(msg)
        {
        }
	}
}
