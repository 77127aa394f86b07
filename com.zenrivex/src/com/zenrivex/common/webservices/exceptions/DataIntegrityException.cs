/*
 * A WSException subtype whose ExceptionCode reports DATA_INTEGRITY_EXCEPTION (3) instead of the
 * base WS_EXCEPTION. Its constructors only pass the message and cause to the base.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{
    public class DataIntegrityException : WSException
    {
        private const long serialVersionUID = 1L;

        public override int ExceptionCode
        {
            get { return WSException.DATA_INTEGRITY_EXCEPTION; }
        }

        public DataIntegrityException()
            : base()
        {
        }

        public DataIntegrityException(System.String msg)
            : base(msg)
        {
        }

        public DataIntegrityException(String message, Exception cause)
            : base(message, cause)
        {
        }
    }
}
