/*
 * Base exception for web service errors that carries a numeric status code alongside the message.
 * The constants list the codes. ExceptionCode returns WS_EXCEPTION here, and a subclass such as
 * DataIntegrityException overrides it with its own constant. Callers can therefore switch on the
 * number without knowing the concrete type.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions
{

    public class WSException : Exception
    {
        private const long serialVersionUID = - 3976915375203829940L;

        // Exception Status Codes
        public const int EXCEPTION = 0;
        /// <summary>
        /// The codes are distinct and run from 0 to 17 without gaps.
        /// </summary>
        public const int WS_EXCEPTION = 1;
        public const int CREDIT_CARD_VALIDATION_EXCEPTION = 2;
        public const int DATA_INTEGRITY_EXCEPTION = 3;
        public const int INACTIVE_PRODUCT_EXCEPTION = 4;
        public const int INSUFFICIENT_STORAGE_EXCEPTION = 5;
        public const int INVALID_PRODUCT_VERSION_EXCEPTION = 6;
        public const int INVALID_USER_EXCEPTION = 7;
        public const int PACKAGE_ALREADY_DOWNLOADED_EXCEPTION = 8;
        public const int PACKAGE_DELETED_EXCEPTION = 9;
        public const int PACKAGE_EXPIRED_EXCEPTION = 10;
        public const int RESOURCE_UNAVAILABLE_EXCEPTION = 11;
        public const int WEB_SERVICES_UNAVAILABLE_EXCEPTION = 12;
        public const int MULTIPLE_ORGS_RETURNED_EXCEPTION = 13;
        public const int MAX_USERS_EXCEEDED_EXCEPTION = 14;
        public const int MISSING_PERMISSION_EXCEPTION = 15;
        public const int UNAUTHORIZED_ACCESS_EXCEPTION = 16;
        public const int NO_FILES_TO_SEND_EXCEPTION = 17;

        /// <summary>
        /// Virtual so that each subclass can report one constant from the list above. The code is
        /// fixed per type, not stored per instance.
        /// </summary>
        public virtual int ExceptionCode
        {
            get { return WSException.WS_EXCEPTION; }
        }

        public WSException()
            : base()
        {
        }

        public WSException(System.String msg)
            : base(msg)
        {
        }

        public WSException(String message, Exception cause)
            : base(message, cause)
        {
        }
    }
}
