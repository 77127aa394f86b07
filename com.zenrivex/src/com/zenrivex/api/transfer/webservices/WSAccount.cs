/*
 * Exposes a user's inbox, outbox, sent items, supported encryption list and single inbox items by
 * forwarding each request to the static PkgServicesClient. The constructor initializes that client
 * with the service URL and product version and keeps the AuthDTO that the four properties pass on
 * every call. Each call turns the client's invalid-user, unavailable, invalid-version and
 * inactive-product exceptions into the matching LC exception, keeping the message and, for the
 * last two, the URL; any other failure is wrapped in LCException. Results are returned as the
 * client gives them, including null.
 */
using System;
using System.Collections;

using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.entity.country.dto;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.product.dto;

using com.zenrivex.webservices.client;

using com.zenrivex.api.transfer.exception;

namespace com.zenrivex.api.transfer.webservices {

	public class WSAccount {
		/// <summary>
		/// Nothing is cached: reading Inbox twice calls PkgServicesClient.getInbox twice.
		/// </summary>
		public virtual System.Collections.ArrayList Inbox {
			get {
				ArrayList inbox = null;
				try {
					inbox = PkgServicesClient.getInbox(this.authDTO);   
				} catch (com.zenrivex.common.webservices.exceptions.InvalidUserException ie) { 
					// An exception thrown from a catch block is not handled by the later catch
					// (Exception), so this LC exception reaches the caller unwrapped.
					throw new LCAuthenticationException(ie.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException wsu) {
					throw new LCWebservicesUnavailableException(wsu.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.InvalidProductVersionException ipv) {
					throw new LCInvalidProductVersionException(ipv.Message, ipv.Url);			
				} catch (com.zenrivex.common.webservices.exceptions.InactiveProductException iap) {
					throw new LCInactiveProductException(iap.Message, iap.Url);			
				} catch (Exception e) {
					// Reached only for exceptions not matched above, such as a null reference or a
					// failed cast; the original exception is passed to LCException.
					throw new LCException(e);
				}
				return inbox;
			}
		}

		/// <summary>
		/// Same exception mapping as Inbox; only the client method differs.
		/// </summary>
		public virtual System.Collections.ArrayList Outbox {
			get {
				ArrayList outbox = null;
				try {
					outbox = PkgServicesClient.getOutbox(this.authDTO);   
				} catch (com.zenrivex.common.webservices.exceptions.InvalidUserException ie) { 
					throw new LCAuthenticationException(ie.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException wsu) {
					throw new LCWebservicesUnavailableException(wsu.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.InvalidProductVersionException ipv) {
					throw new LCInvalidProductVersionException(ipv.Message, ipv.Url);			
				} catch (com.zenrivex.common.webservices.exceptions.InactiveProductException iap) {
					throw new LCInactiveProductException(iap.Message, iap.Url);			
				} catch (Exception e) {
					throw new LCException(e);
				}
				return outbox;
			}
		}

		public virtual System.Collections.ArrayList SentItems {
			get {
				ArrayList sentItems = null;
				try {
					sentItems = PkgServicesClient.getSentItems(this.authDTO);   
				} catch (com.zenrivex.common.webservices.exceptions.InvalidUserException ie) { 
					throw new LCAuthenticationException(ie.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException wsu) {
					throw new LCWebservicesUnavailableException(wsu.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.InvalidProductVersionException ipv) {
					throw new LCInvalidProductVersionException(ipv.Message, ipv.Url);			
				} catch (com.zenrivex.common.webservices.exceptions.InactiveProductException iap) {
					throw new LCInactiveProductException(iap.Message, iap.Url);			
				} catch (Exception e) {
					throw new LCException(e);
				}
				return sentItems;
			}
		}

		/// <summary>
		/// Passes the stored AuthDTO like the mailbox getters and returns the client's list
		/// unchanged.
		/// </summary>
		public virtual System.Collections.ArrayList SupportedEncryptionList {
			get {
				ArrayList sentItems = null;
				try {
					sentItems = PkgServicesClient.getEncryptionList(this.authDTO);   
				} catch (com.zenrivex.common.webservices.exceptions.InvalidUserException ie) { 
					throw new LCAuthenticationException(ie.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException wsu) {
					throw new LCWebservicesUnavailableException(wsu.Message);			
				} catch (com.zenrivex.common.webservices.exceptions.InvalidProductVersionException ipv) {
					throw new LCInvalidProductVersionException(ipv.Message, ipv.Url);			
				} catch (com.zenrivex.common.webservices.exceptions.InactiveProductException iap) {
					throw new LCInactiveProductException(iap.Message, iap.Url);			
				} catch (Exception e) {
					throw new LCException(e);
				}
				return sentItems;
			}
		}

		
		/**
		 * Constructor. Creates an WSAccount.
		 * 
		 * 
		 * @param webServicesURL
		 * @param authDTO
		 */
		public WSAccount(String webServicesURL, AuthDTO authDTO, ProductVersionDTO versionDTO) {

		    // The field is internal, so other code in the assembly can read it; within this class
		    // only the init call uses the URL.
		    this.webServicesURL = webServicesURL;
			
		    //initialize the service proxy
            PkgServicesClient.init(webServicesURL, versionDTO);

		    // Init runs before the credentials are stored; if it throws, the exception propagates
		    // unmapped and no WSAccount is created.
		    this.authDTO = authDTO;
		    this.versionDTO = versionDTO;
		}

		/// <summary>
		/// Unlike the properties, this call identifies the user by emailAddress together with
		/// transactionId rather than by the stored AuthDTO.
		/// </summary>
		public virtual System.Collections.ArrayList getInboxItem(string emailAddress, string transactionId) {
			ArrayList inboxItemList = null;
			try {
				// The client's result is cast to ArrayList; any other type raises
				// InvalidCastException, which the final catch wraps in LCException.
				inboxItemList = (ArrayList)PkgServicesClient.getInboxItem(emailAddress, transactionId);   
			} catch (com.zenrivex.common.webservices.exceptions.InvalidUserException ie) { 
				throw new LCAuthenticationException(ie.Message);			
			} catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException wsu) {
				throw new LCWebservicesUnavailableException(wsu.Message);			
			} catch (com.zenrivex.common.webservices.exceptions.InvalidProductVersionException ipv) {
				throw new LCInvalidProductVersionException(ipv.Message, ipv.Url);			
			} catch (com.zenrivex.common.webservices.exceptions.InactiveProductException iap) {
				throw new LCInactiveProductException(iap.Message, iap.Url);			
			} catch (Exception e) {
				throw new LCException(e);
			}			
			return inboxItemList;
		}


	    /// <summary>
	    /// Set once by the constructor and sent with every property call; the class never checks it
	    /// for null.
	    /// </summary>
	    internal AuthDTO authDTO;

		internal string webServicesURL;
		/// <summary>
		/// Handed to PkgServicesClient.init in the constructor; nothing in this class reads it
		/// afterwards.
		/// </summary>
		internal ProductVersionDTO versionDTO;
	}
}
