/*
 * Wraps the static PkgServicesClient and UtilityServicesClient calls that create, look up and
 * update a sent package and its items. The stored AuthDTO is passed on every request, and client
 * exceptions are turned into the transfer API's LC exception types. The constructor runs first and
 * hands the web services URL and product version to PkgServicesClient.init. AuthDTO can be
 * replaced later through its property, and each call reads it fresh. Each method makes one remote
 * call, maps known exception types one-for-one to LC counterparts (keeping the message and, for
 * product errors, the Url), and in all but logEvent wraps any other exception in LCException.
 * Results come back as the client produced them, and getPartiallySentPkg is the only method that
 * rejects a null result.
 */
using System;
using System.Collections;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.eventlog.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.webservices.client;

namespace com.zenrivex.api.transfer.webservices
{
	/// <summary>
	/// The methods read no field except authDTO, and the package is named by a pkgId or
	/// transactionId argument on each call, so one instance can work on several packages.
	/// </summary>
	public class WSSendPackage
	{
		/// <summary>
		/// Credentials passed as the first argument of every remote call below; a null value is
		/// passed on without any check here.
		/// </summary>
		internal AuthDTO authDTO;
		internal string webServicesURL;
		internal ProductVersionDTO versionDTO;

		public virtual AuthDTO AuthDTO
		{
			get
			{
				return authDTO;
			}
			
			// Replacing the credentials affects the next call, since no method keeps its own copy
			// of authDTO.
			set
			{
				authDTO = value;
			}
			
		}
		
		/// <summary>
		/// Each read of this property makes a new remote lookup for the current authDTO; nothing is
		/// cached, so repeated reads mean repeated calls.
		/// </summary>
		public virtual ArrayList UserPackages
		{
			get
			{
				ArrayList userPackages = null;
				try
				{
					userPackages = PkgServicesClient.getPackagesByUser(authDTO);
				}
				catch (InvalidUserException exception)
				{
					// The mapped exception is built from the message text alone, so the client
					// exception itself is not passed along.
					throw new LCAuthenticationException(exception.Message);
				}
				catch (WebServicesUnavailableException exception2)
				{
					throw new LCWebservicesUnavailableException(exception2.Message);
				}
				catch (System.Exception exception3)
				{
					// Catch clauses guard only the try block, so an LC exception thrown by an
					// earlier clause is not caught again here; only other exception types reach
					// this wrapper.
					throw new LCException(exception3);
				}
				return userPackages;
			}
			
		}

		/// <summary>
		/// PkgServicesClient.init is called before the credentials are stored, so the client has
		/// the URL and version before any method on this instance makes a request.
		/// </summary>
		public WSSendPackage(string webServicesURL, AuthDTO authDTO, ProductVersionDTO versionDTO)
		{
			this.webServicesURL = webServicesURL;
			PkgServicesClient.init(webServicesURL, versionDTO);
			this.authDTO = authDTO;
			this.versionDTO = versionDTO;
		}
		
		/// <summary>
		/// Besides the authentication and availability failures, this lookup also maps
		/// DataIntegrityException and the two product failures; a null result goes back to the
		/// caller unchanged.
		/// </summary>
		public virtual WSSendPackageDTO getPkgDetails(string transactionId)
		{
			WSSendPackageDTO pkgDTO = null;
			try
			{
				pkgDTO = PkgServicesClient.getPkgDetails(authDTO, transactionId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (DataIntegrityException exception3)
			{
				throw new LCDataIntegrityException(exception3.Message);
			}
			catch (InvalidProductVersionException exception4)
			{
				// The Url from the client exception is passed on with the message, so callers
				// receive both.
				throw new LCInvalidProductVersionException(exception4.Message, exception4.Url);
			}
			catch (InactiveProductException exception5)
			{
				throw new LCInactiveProductException(exception5.Message, exception5.Url);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}
			return pkgDTO;
		}
		
		public virtual WSSendPackageDTO getPartiallySentPkg(string transactionId)
		{
			WSSendPackageDTO pkgDTO = null;
			try
			{
				pkgDTO = PkgServicesClient.getPartiallySentPkg(authDTO, transactionId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (DataIntegrityException exception3)
			{
				throw new LCDataIntegrityException(exception3.Message);
			}
			catch (InvalidProductVersionException exception4)
			{
				throw new LCInvalidProductVersionException(exception4.Message, exception4.Url);
			}
			catch (InactiveProductException exception5)
			{
				throw new LCInactiveProductException(exception5.Message, exception5.Url);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}

			// A missing partial package becomes an LCException here instead of a null return.
			if (pkgDTO == null)
				throw new LCException("Unable to locate partial package for transactionId \"" + transactionId);

			return pkgDTO;
		}
		
		/// <summary>
		/// Calls markPackageItemEncrypting for the item; the flag returned is the client's own,
		/// because every failure path throws rather than falling back to the initial false.
		/// </summary>
		public virtual bool filePackaging(long pkgId)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPackageItemEncrypting(authDTO, pkgId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// The CRC is forwarded with the package id as given; neither long is checked for range or
		/// sign.
		/// </summary>
		public virtual bool setPkgItemFileCRC(long pkgId, long fileCRC)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.setPackageItemFileCRC(authDTO, pkgId, fileCRC);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Same wrapping as the other status calls: the client's flag is returned, or a mapped
		/// exception is thrown.
		/// </summary>
		public virtual bool markPkgDeleted(long pkgId)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPkgDeleted(authDTO, pkgId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Passes the temp file's name, size and CRC to markPackageItemEncrypted in one call, so
		/// the three values reach the client together.
		/// </summary>
		public virtual bool filePackaged(long pkgId, string tempFileName, long tempFileSize, long tempFileCRC)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPackageItemEncrypted(authDTO, pkgId, tempFileName, tempFileSize, tempFileCRC);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Calls markPackageItemSending for the item, with the same three exception mappings as
		/// filePackaging.
		/// </summary>
		public virtual bool fileSending(long pkgId)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPackageItemSending(authDTO, pkgId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Calls markPackageItemSent for the item; the boolean is returned as the client gave it.
		/// </summary>
		public virtual bool fileSent(long pkgId)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPackageItemSent(authDTO, pkgId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Calls markPackageItemFailed for the item; like the other status calls it maps only
		/// authentication and availability failures by type.
		/// </summary>
		public virtual bool filefailed(long pkgId)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPackageItemFailed(authDTO, pkgId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return success;
		}
		
		/// <summary>
		/// Unlike the item-level status calls, this one maps InsufficientStorageException, listed
		/// first among the catches; copyToStorage is forwarded unchanged to markPkgSent.
		/// </summary>
		public virtual bool endSendPackage(string transactionId, bool copyToStorage)
		{
			bool success = false;
			try
			{
				success = PkgServicesClient.markPkgSent(authDTO, transactionId, copyToStorage);
			}
			catch (InsufficientStorageException exception)
			{
				throw new LCInsufficientStorageException(exception.Message);
			}
			catch (InvalidUserException exception2)
			{
				throw new LCAuthenticationException(exception2.Message);
			}
			catch (WebServicesUnavailableException exception3)
			{
				throw new LCWebservicesUnavailableException(exception3.Message);
			}
			catch (System.Exception exception4)
			{
				throw new LCException(exception4);
			}
			return success;
		}
		
		/// <summary>
		/// Makes the same client call as getPartiallySentPkg. Here a null result is returned as it
		/// is, and a DataIntegrityException falls through to the generic LCException wrapper.
		/// </summary>
		public virtual WSSendPackageDTO resumePackage(string transactionId)
		{
			WSSendPackageDTO packageDTO = null;
			try
			{
				packageDTO = PkgServicesClient.getPartiallySentPkg(authDTO, transactionId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (InvalidProductVersionException exception3)
			{
				throw new LCInvalidProductVersionException(exception3.Message, exception3.Url);
			}
			catch (InactiveProductException exception4)
			{
				throw new LCInactiveProductException(exception4.Message, exception4.Url);
			}
			catch (System.Exception exception5)
			{
				throw new LCException(exception5);
			}
			return packageDTO;
		}
		
		/// <summary>
		/// Goes through UtilityServicesClient rather than PkgServicesClient. The last catch is
		/// WSException, not System.Exception, so other exception types reach the caller unwrapped,
		/// and the WSException is rebuilt from its message alone.
		/// </summary>
		public virtual bool logEvent(EventLogDTO eventLogDTO)
		{
			bool eventLogged = false;
			try
			{
				eventLogged = UtilityServicesClient.insertEvent(authDTO, eventLogDTO);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (WSException exception3)
			{
				throw new LCException(exception3.Message);
			}
			return eventLogged;
		}
		
		/// <summary>
		/// Returns nothing. A size the client accepts ends the call with no result, and a rejection
		/// arrives only as one of the mapped exceptions, for example InsufficientStorageException
		/// as LCInsufficientStorageException.
		/// </summary>
		public virtual void checkPkgSize(long pkgSize)
		{
			try
			{
				PkgServicesClient.checkPkgSize(authDTO, pkgSize);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (InvalidProductVersionException exception3)
			{
				throw new LCInvalidProductVersionException(exception3.Message, exception3.Url);
			}
			catch (InactiveProductException exception4)
			{
				throw new LCInactiveProductException(exception4.Message, exception4.Url);
			}
			catch (InsufficientStorageException exception5)
			{
				throw new LCInsufficientStorageException(exception5.Message);
			}
			catch (MissingPermissionException exception30)
			{
				// MissingPermissionException is passed whole to LCMissingPermissionException,
				// unlike the other mappings, which pass only the message and sometimes the Url.
				throw new LCMissingPermissionException(exception30);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}
		}
		
		/// <summary>
		/// Sends the items held in wsSendPackageDTO through the client and returns nothing; it maps
		/// the same exceptions as checkPkgSize, including storage and permission failures.
		/// </summary>
		public virtual void addPkgItems(WSSendPackageDTO wsSendPackageDTO)
		{
			try
			{
				PkgServicesClient.addPkgItems(authDTO, wsSendPackageDTO);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (InvalidProductVersionException exception3)
			{
				throw new LCInvalidProductVersionException(exception3.Message, exception3.Url);
			}
			catch (InactiveProductException exception4)
			{
				throw new LCInactiveProductException(exception4.Message, exception4.Url);
			}
			catch (InsufficientStorageException exception5)
			{
				throw new LCInsufficientStorageException(exception5.Message);
			}
			catch (MissingPermissionException exception30)
			{
				throw new LCMissingPermissionException(exception30);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}
		}
		
		/// <summary>
		/// itemBlockIndex and itemBlockSize are passed on without checks, so zero or negative
		/// values reach the client as given; the ArrayList the client returns, null included, is
		/// handed back untouched.
		/// </summary>
		public virtual ArrayList getPkgItems(long pkgId, int itemBlockIndex, int itemBlockSize)
		{
			ArrayList wsSendPackageItemDTOs = null;
			try
			{
				wsSendPackageItemDTOs = PkgServicesClient.getPkgItems(authDTO, pkgId, itemBlockIndex, itemBlockSize);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (System.Exception exception3)
			{
				throw new LCException(exception3);
			}
			return wsSendPackageItemDTOs;
		}
		
		/// <summary>
		/// Returns the DTO the client hands back, not the argument; it maps the same exception set
		/// as checkPkgSize and addPkgItems.
		/// </summary>
		public virtual WSSendPackageDTO createPackage(WSSendPackageDTO wsSendPackageDTO)
		{
			WSSendPackageDTO packageDTO = null;
			try
			{
				packageDTO = PkgServicesClient.createPackage(authDTO, wsSendPackageDTO);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (InvalidProductVersionException exception3)
			{
				throw new LCInvalidProductVersionException(exception3.Message, exception3.Url);
			}
			catch (InactiveProductException exception4)
			{
				throw new LCInactiveProductException(exception4.Message, exception4.Url);
			}
			catch (InsufficientStorageException exception5)
			{
				throw new LCInsufficientStorageException(exception5.Message);
			}
			catch (MissingPermissionException exception30)
			{
				throw new LCMissingPermissionException(exception30);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}
			return packageDTO;
		}
		
		/// <summary>
		/// Calls PkgServicesClient.getPackageDetails, a different client method from the one
		/// getPkgDetails uses, with the same exception mapping and no null check.
		/// </summary>
		public virtual WSSendPackageDTO getPackageDetails(string transactionId)
		{
			WSSendPackageDTO packageDTO = null;
			try
			{
				packageDTO = PkgServicesClient.getPackageDetails(authDTO, transactionId);
			}
			catch (InvalidUserException exception)
			{
				throw new LCAuthenticationException(exception.Message);
			}
			catch (WebServicesUnavailableException exception2)
			{
				throw new LCWebservicesUnavailableException(exception2.Message);
			}
			catch (DataIntegrityException exception3)
			{
				throw new LCDataIntegrityException(exception3.Message);
			}
			catch (InvalidProductVersionException exception4)
			{
				throw new LCInvalidProductVersionException(exception4.Message, exception4.Url);
			}
			catch (InactiveProductException exception5)
			{
				throw new LCInactiveProductException(exception5.Message, exception5.Url);
			}
			catch (System.Exception exception6)
			{
				throw new LCException(exception6);
			}
			return packageDTO;
		}
	}
}
