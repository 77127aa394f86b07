/*
 * Plain exception with no members of its own beyond an optional message passed to
 * System.Exception.
 */
using System;

namespace com.zenrivex.common.transfer.exception
{
    public class FileNotFoundOnServerException:System.Exception
    {
        public FileNotFoundOnServerException()
        {
            // Do nothing
        }

        public FileNotFoundOnServerException(System.String msg):base(msg)
        {
            // Do nothing
        }
    }
}
