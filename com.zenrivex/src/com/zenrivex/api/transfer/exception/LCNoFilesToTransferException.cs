/*
 * Exception with only an optional message and no extra state; it derives from Exception rather
 * than WSException.
 */
using System;

namespace com.zenrivex.api.transfer.exception
{
    public class LCNoFilesToTransferException : Exception
    {
        public LCNoFilesToTransferException()
            : base()
        {
        }

        public LCNoFilesToTransferException(System.String msg)
            : base(msg)
        {
        }
    }
}
