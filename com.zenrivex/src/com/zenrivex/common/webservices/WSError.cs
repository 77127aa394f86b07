/*
 * Gives the web service error codes public names, each equal to a code constant defined on
 * WSException. This lets a caller compare an exception's ExceptionCode with a WSError value. Being
 * const, each value is compiled into the code that uses it, so a changed WSException code reaches
 * that code only once it is rebuilt.
 */
using WSException = com.zenrivex.common.webservices.exceptions.WSException;

namespace com.zenrivex.common.webservices
{
	/// <summary> Error codes the web services report; each equals the ExceptionCode of its WSException subclass.
	/// </summary>
	public class WSError
	{
		/// <summary>
		/// The first two differ from the rest: BAD_PROPERTY_VALUE reuses the plain EXCEPTION code
		/// and GENERIC the WS_EXCEPTION code.
		/// </summary>
		public const int BAD_PROPERTY_VALUE = WSException.EXCEPTION;
		public const int GENERIC = WSException.WS_EXCEPTION;
		public const int CREDIT_CARD_VALIDATION = WSException.CREDIT_CARD_VALIDATION_EXCEPTION;
		public const int DATA_INTEGRITY_VIOLATION = WSException.DATA_INTEGRITY_EXCEPTION;
		public const int INACTIVE_PRODUCT = WSException.INACTIVE_PRODUCT_EXCEPTION;
		public const int INSUFFICIENT_STORAGE = WSException.INSUFFICIENT_STORAGE_EXCEPTION;
		public const int INVALID_PRODUCT_VERSION = WSException.INVALID_PRODUCT_VERSION_EXCEPTION;
		public const int INVALID_USER = WSException.INVALID_USER_EXCEPTION;
		public const int PACKAGE_ALREADY_DOWNLOADED = WSException.PACKAGE_ALREADY_DOWNLOADED_EXCEPTION;
		public const int PACKAGE_DELETED = WSException.PACKAGE_DELETED_EXCEPTION;
		public const int PACKAGE_EXPIRED = WSException.PACKAGE_EXPIRED_EXCEPTION;
		public const int RESOURCE_UNAVAILABLE = WSException.RESOURCE_UNAVAILABLE_EXCEPTION;
		public const int WEB_SERVICES_UNAVAILABLE = WSException.WEB_SERVICES_UNAVAILABLE_EXCEPTION;
		public const int MULTIPLE_ORGS_RETURNED = WSException.MULTIPLE_ORGS_RETURNED_EXCEPTION;
		public const int MAX_USERS_EXCEEDED = WSException.MAX_USERS_EXCEEDED_EXCEPTION;
		public const int MISSING_PERMISSION = WSException.MISSING_PERMISSION_EXCEPTION;
		public const int UNAUTHORIZED_ACCESS = WSException.UNAUTHORIZED_ACCESS_EXCEPTION;
		public const int NO_FILES_TO_SEND = WSException.NO_FILES_TO_SEND_EXCEPTION;
	}
}
