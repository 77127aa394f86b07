/*
 * Fetches and updates recipient package records through the static PkgServicesClient, and logs
 * events through UtilityServicesClient, turning the service layer's exceptions into the LC
 * exception family. The constructor must run first, because it passes the service URL and client
 * version to PkgServicesClient.init. Every method has the same shape: it calls the client inside a
 * try block, rethrows each known service exception as its LC counterpart carrying the message, and
 * returns the client's result. The two-argument lookups identify the recipient by email address.
 * The one-argument variants and markRecipientPkgDeleted send the stored authDTO instead.
 */
using System;
using System.Collections;
using com.zenrivex.webservices.client;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.organization.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.eventlog.dto;
using com.zenrivex.common.webservices.exceptions;

namespace com.zenrivex.api.transfer.webservices {
	
	/// <summary> This class provides the capabilities of fetching a WSRecvPackageDTO from the server.
	/// It must be initialized with the webServicesURL of the client application.  The application
	/// also must provide an AuthDTO containing it's corporate serial number and client version.
	/// </summary>
	public class WSRecvPackage
	{
		/// <summary>
		/// Replacing this object changes the identity sent by every later call that uses authDTO.
		/// There is no null check, so a null value goes straight to the client.
		/// </summary>
		virtual public AuthDTO AuthDTO
		{
			get
			{
				return authDTO;
			}
			
			set
			{
				authDTO = value;
			}
			
		}
		/// <summary> This simply fetches the recipient package by emailaddress and transactionid.
		/// It is for public consumption.
		/// </summary>
		/// <param name="emailAddress">emailAddress of the client.
		/// </param>
		/// <param name="transactionId">transactionId of the package.
		/// </param>
		virtual public WSRecvPackageDTO getRecipientPkg(System.String emailAddress, System.String transactionId)
		{
			
			// Starts as null so the check after the try block can tell a call that returned
			// nothing from one that found a package.
			WSRecvPackageDTO wsRecvPkgDTO = null;
			
			// Catch clauses are tried top to bottom, so the specific service exceptions must stay
			// ahead of System.Exception; moving the catch-all up would make the later clauses
			// unreachable and the code would not compile. Only the message is copied into the new
			// exception, plus the URL for version and inactive-product errors.
			try
			{
				wsRecvPkgDTO = PkgServicesClient.getRecipientPkg(emailAddress, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (PackageAlreadyDownloadedException pkgAlreadyDownloadedEx)
			{
				throw new LCPackageDownloadedException(pkgAlreadyDownloadedEx.Message);
			}
			catch (PackageExpiredException pkgExpiredException)
			{
				throw new LCPackageExpiredException(pkgExpiredException.Message);
			}
			catch (PackageDeletedException pkgDeletedException)
			{
				throw new LCPackageDeletedException(pkgDeletedException.Message);
			}
			catch (InvalidProductVersionException prdVersionException)
			{
				// Copying Url into the new exception lets the caller read it from that exception's
				// Url property. The next clause does the same for an inactive product.
				throw new LCInvalidProductVersionException(prdVersionException.Message, prdVersionException.Url);
			}
			catch (InactiveProductException prdInactiveException)
			{
				throw new LCInactiveProductException(prdInactiveException.Message, prdInactiveException.Url);

			}
			catch (System.Exception exception)
			{
				// Anything else from the client is wrapped by passing the exception itself to
				// LCException. An LC exception thrown by an earlier catch clause is not caught
				// here, because sibling catch clauses only handle exceptions raised in the try
				// block.
				throw new LCException(exception);
			}
			
			// A client call that succeeds but returns null becomes an LCException, so this method
			// never hands back null.
			if (wsRecvPkgDTO == null)
				throw new LCException("Unable to locate recipient package for transactionId \"" + transactionId);
			
			return wsRecvPkgDTO;
		}
		/// <summary> This fetches a recipient package using a transaction id and the authDTO.
		/// It is for public consumption.
		/// </summary>
		virtual public WSRecvPackageDTO getRecipientPkg(System.String transactionId)
		{
			
			// Same flow as the overload above, except the recipient is identified by whatever
			// authDTO holds at call time, not by an email address.
			WSRecvPackageDTO wsRecvPkgDTO = null;
			
			try
			{
				wsRecvPkgDTO = PkgServicesClient.getRecipientPkgByUser(authDTO, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (PackageAlreadyDownloadedException pkgAlreadyDownloadedEx)
			{
				throw new LCPackageDownloadedException(pkgAlreadyDownloadedEx.Message);
			}
			catch (PackageExpiredException pkgExpiredException)
			{
				throw new LCPackageExpiredException(pkgExpiredException.Message);
			}
			catch (PackageDeletedException pkgDeletedException)
			{
				throw new LCPackageDeletedException(pkgDeletedException.Message);
			}
			catch (InvalidProductVersionException prdVersionException)
			{
				throw new LCInvalidProductVersionException(prdVersionException.Message, prdVersionException.Url);
			}
			catch (InactiveProductException prdInactiveException)
			{
				throw new LCInactiveProductException(prdInactiveException.Message, prdInactiveException.Url);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			
			if (wsRecvPkgDTO == null)
				throw new LCException("Unable to locate recipient package for transactionId \"" + transactionId);
			
			return wsRecvPkgDTO;
		}
		/// <summary>
		/// The initial false is only a default for the variable. success is always replaced by the
		/// client's answer, because every failure path throws instead of returning. This method and
		/// the six after it map only unavailable-service and data-integrity errors by type, and
		/// wrap every other exception in LCException.
		/// </summary>
		virtual public bool addRecipientFile(long pkgItemId, long recipientId, System.String fileName)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.addRecipientFile(pkgItemId, recipientId, fileName);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		virtual public bool updateRecipientFile(long pkgItemId, long recipientId, System.String fileName)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.updateRecipientFile(pkgItemId, recipientId, fileName);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		/// <summary>
		/// Sends the item and recipient ids to markRecipientItemDownloading. A false result from
		/// the client is returned as is, not raised as an error.
		/// </summary>
		virtual public bool recipientItemDownloading(long pkgItemId, long recipientId)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.markRecipientItemDownloading(pkgItemId, recipientId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		/// <summary>
		/// Takes the same pair of ids as recipientItemDownloading and sends them to
		/// markRecipientItemComplete; a false from the client is returned, not thrown.
		/// </summary>
		virtual public bool recipientItemComplete(long pkgItemId, long recipientId)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.markRecipientItemComplete(pkgItemId, recipientId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		/// <summary>
		/// Identifies the recipient by email address; the overload below sends authDTO in place of
		/// the address.
		/// </summary>
		virtual public bool packageReceived(System.String recipientEmailAddress, System.String transactionId)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.markPkgReceived(recipientEmailAddress, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		virtual public bool packageReceived(System.String transactionId)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.markPkgReceivedByUser(authDTO, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		/// <summary>
		/// Unlike the other write methods, this one sends both the stored authDTO and an explicit
		/// email address along with the transaction id.
		/// </summary>
		virtual public bool markRecipientPkgDeleted(System.String transactionId, System.String emailAddress)
		{
			bool success = false;
			
			try
			{
				success = PkgServicesClient.markRecipientPkgDeleted(authDTO, transactionId, emailAddress);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			return success;
		}
		/// <summary>
		/// Logs through UtilityServicesClient rather than PkgServicesClient. Only three exception
		/// types are mapped: DataIntegrityException, WebServicesUnavailableException and
		/// WSException. Only their messages survive, and any other exception leaves this method
		/// unwrapped. This method and the two after it share that mapping.
		/// </summary>
		virtual public bool logEvent(System.String recipientEmail, System.String transactionId, EventLogDTO eventLogDTO)
		{
			
			bool retVal = false;
			
			try
			{
				retVal = UtilityServicesClient.insertEventWithoutUser(recipientEmail, transactionId, eventLogDTO);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (WSException wsException)
			{
				throw new LCException(wsException.Message);
			}
			
			return retVal;
		}
		/// <summary>
		/// The client's list is returned as is, including null; unlike the package lookups, there
		/// is no null check here.
		/// </summary>
		virtual public ArrayList getListenersByTransactionId(System.String transactionId)
		{
			
			ArrayList listenersIL = null;
			
			try
			{
				listenersIL = PkgServicesClient.getListenersByTransactionId(transactionId);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (WSException wsException)
			{
				throw new LCException(wsException.Message);
			}
			
			return listenersIL;
		}
		/// <summary>
		/// pkgId, recipientId and itemBlockSize go to the client unchanged. There is no range check
		/// here, so a zero or negative block size reaches the service. The result may be null, as
		/// in getListenersByTransactionId.
		/// </summary>
		virtual public ArrayList getRecipientItems(long pkgId, long recipientId, int itemBlockSize)
		{
			
			ArrayList items = null;
			
			try
			{
				items = PkgServicesClient.getRecipientItems(pkgId, recipientId, itemBlockSize);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (WSException wsException)
			{
				throw new LCException(wsException.Message);
			}
			
			return items;
		}
		/// <summary>
		/// Uses the same exception mapping and null check as getRecipientPkg, but calls the
		/// client's getRecipientPackage operation. The two are separate service calls, so switching
		/// between them changes which server operation is invoked.
		/// </summary>
		virtual public WSRecvPackageDTO getRecipientPackage(System.String emailAddress, System.String transactionId)
		{
			
			WSRecvPackageDTO wsRecvPkgDTO = null;
			
			try
			{
				wsRecvPkgDTO = PkgServicesClient.getRecipientPackage(emailAddress, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (PackageAlreadyDownloadedException pkgAlreadyDownloadedEx)
			{
				throw new LCPackageDownloadedException(pkgAlreadyDownloadedEx.Message);
			}
			catch (PackageExpiredException pkgExpiredException)
			{
				throw new LCPackageExpiredException(pkgExpiredException.Message);
			}
			catch (PackageDeletedException pkgDeletedException)
			{
				throw new LCPackageDeletedException(pkgDeletedException.Message);
			}
			catch (InvalidProductVersionException prdVersionException)
			{
				throw new LCInvalidProductVersionException(prdVersionException.Message, prdVersionException.Url);
			}
			catch (InactiveProductException prdInactiveException)
			{
				throw new LCInactiveProductException(prdInactiveException.Message, prdInactiveException.Url);

			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			
			if (wsRecvPkgDTO == null)
				throw new LCException("Unable to locate recipient package for transactionId \"" + transactionId);
			
			return wsRecvPkgDTO;
		}
		/// <summary>
		/// The authDTO-based counterpart of the overload above, calling getRecipientPackageByUser.
		/// </summary>
		virtual public WSRecvPackageDTO getRecipientPackage(System.String transactionId)
		{
			
			WSRecvPackageDTO wsRecvPkgDTO = null;
			
			try
			{
				wsRecvPkgDTO = PkgServicesClient.getRecipientPackageByUser(authDTO, transactionId);
			}
			catch (WebServicesUnavailableException webServicesUnavailableException)
			{
				throw new LCWebservicesUnavailableException(webServicesUnavailableException.Message);
			}
			catch (DataIntegrityException dataIntegrityException)
			{
				throw new LCDataIntegrityException(dataIntegrityException.Message);
			}
			catch (PackageAlreadyDownloadedException pkgAlreadyDownloadedEx)
			{
				throw new LCPackageDownloadedException(pkgAlreadyDownloadedEx.Message);
			}
			catch (PackageExpiredException pkgExpiredException)
			{
				throw new LCPackageExpiredException(pkgExpiredException.Message);
			}
			catch (PackageDeletedException pkgDeletedException)
			{
				throw new LCPackageDeletedException(pkgDeletedException.Message);
			}
			catch (InvalidProductVersionException prdVersionException)
			{
				throw new LCInvalidProductVersionException(prdVersionException.Message, prdVersionException.Url);
			}
			catch (InactiveProductException prdInactiveException)
			{
				throw new LCInactiveProductException(prdInactiveException.Message, prdInactiveException.Url);
			}
			catch (System.Exception exception)
			{
				throw new LCException(exception);
			}
			
			if (wsRecvPkgDTO == null)
				throw new LCException("Unable to locate recipient package for transactionId \"" + transactionId);
			
			return wsRecvPkgDTO;
		}
		
		/// <summary>
		/// These fields are internal, so code in the same assembly can replace authDTO directly,
		/// with the same effect as the AuthDTO setter.
		/// </summary>
		internal AuthDTO authDTO;
		internal System.String webServicesURL;
		internal ProductVersionDTO versionDTO;
		/// <param name="webServicesURL">webServicesURL of the client.
		/// </param>
		/// <param name="authDTO">Contains corporateSerial of the client, version of the client, and optionally username and password (not
		/// currently used for recipient package).
		/// </param>
		/// <param name="versionDTO">Version object of the client.
		/// </param>
		public WSRecvPackage(System.String webServicesURL, AuthDTO authDTO, ProductVersionDTO versionDTO)
		{
			this.webServicesURL = webServicesURL;
			// Every method calls PkgServicesClient statically, and this call is where that client
			// receives the URL and version. Each new instance calls init again with its own
			// arguments, and if init throws, construction fails.
			PkgServicesClient.init(webServicesURL, versionDTO);
			this.authDTO = authDTO;
			this.versionDTO = versionDTO;
		}
	}
}
