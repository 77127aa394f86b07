/*
 * Wraps a remote utility web service for one signed-in session. The constructor configures the
 * shared UtilityServicesClient with the service URL and product version, then keeps the caller's
 * AuthDTO; most members forward that AuthDTO and their own arguments to a single client call and
 * return what it gives back. Every call converts client exceptions into this library's types:
 * InvalidUserException becomes LCAuthenticationException, WebServicesUnavailableException becomes
 * LCWebservicesUnavailableException, a few members map or rethrow extra domain exceptions, and
 * anything else is wrapped in LCException. ClientIPAddress is the one member that skips the client
 * and reads an HTTP response itself. Nothing is cached, so every property read is a fresh remote
 * call.
 */
using System;
using com.zenrivex.webservices.client;
using com.zenrivex.common.entity.contact.dto;
using com.zenrivex.common.entity.creditcard.dto;
using com.zenrivex.common.entity.emailaddress.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.organization.dto;
using com.zenrivex.common.entity.pricingplan.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.preferences.dto;
using com.zenrivex.common.entity.scheduledtransfer.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.api.transfer.exception;
using System.Collections;
using System.Net;
using System.IO;
using System.Text;

namespace com.zenrivex.api.transfer.webservices
{
	/// <summary>
	/// An instance is bound to the AuthDTO given at construction for its whole life, so acting as
	/// another user or organization needs a new instance.
	/// </summary>
	public class WSUtility
	{
		/// <summary>
		/// Asks the server to report the caller's address by fetching a servlet under the service
		/// URL and returning its response body as one string.
		/// </summary>
		public virtual string ClientIPAddress
		{
			get
			{
				// Plain concatenation adds no separator, so webServicesURL must already end with a
				// slash for the servlet name to become its own path segment; a base ending in
				// "/ws/" yields ".../ws/RequestSnifferServlet".
				string urlString = webServicesURL + "RequestSnifferServlet";
				// Stays empty, and is returned as "", when the response body has no non-empty
				// lines.
				string result = "";
				try
				{
					Uri url = new Uri(urlString);
					HttpWebRequest wRespRequest = (HttpWebRequest)WebRequest.Create(url);
					// The body is decoded as text with the platform default encoding.
					StreamReader responseReader = new StreamReader(new StreamReader(wRespRequest.GetResponse().GetResponseStream(), Encoding.Default).BaseStream, new StreamReader(wRespRequest.GetResponse().GetResponseStream(), Encoding.Default).CurrentEncoding);
					string line;
					// Non-empty lines are joined with nothing between them, so a body of "a", "",
					// "b" produces "ab"; line breaks never appear in the result.
					while((line = responseReader.ReadLine()) != null)
					{
						if(line != null && line.Length > 0)
							result += line;
					}
					// Close is reached only on success; an exception thrown while reading jumps
					// straight to the catch below.
					responseReader.Close();
				}
				catch(Exception e)
				{
					// Any failure here, including a malformed URI, a network error or an HTTP
					// error status, reaches the caller as LCException wrapping the original.
					throw new LCException(e);
				}
				return result;
			}
		}

		/// <summary>
		/// Organization attributes for the session's AuthDTO, returned exactly as the client's
		/// Hashtable with no copying or validation.
		/// </summary>
		public virtual Hashtable OrgAttributes
		{
			get
			{
				Hashtable orgAttribs = null;
				try
				{
					orgAttribs = UtilityServicesClient.getOrgAttributes(authDTO);
				}
				catch(InvalidUserException ie)
				{
					// Only the message is carried into the new exception; the original exception
					// object is not passed along.
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					// Catch-all for anything the client throws other than the two types above;
					// unlike those, the original exception itself is wrapped.
					throw new LCException(e);
				}
				return orgAttribs;
			}
		}

		/// <summary>
		/// Reads the session's preferences; updatePreferences sends a changed PreferencesDTO back.
		/// </summary>
		public virtual PreferencesDTO Preferences
		{
			get
			{
				PreferencesDTO preferencesDTO = null;
				try
				{
					preferencesDTO = UtilityServicesClient.getPreferences(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return preferencesDTO;
			}
		}

		/// <summary>
		/// Banners for the authenticated session; getBannersByOrg fetches them by organization id
		/// without using the AuthDTO.
		/// </summary>
		public virtual ArrayList Banners
		{
			get
			{
				ArrayList banners = null;
				try
				{
					banners = UtilityServicesClient.getBanners(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return banners;
			}
		}

		/// <summary>
		/// Chunk size to use for transfers. The client call takes no AuthDTO, and an
		/// InvalidUserException is not caught separately here, so it would reach the caller as
		/// LCException.
		/// </summary>
		public virtual int TransferChunkSize
		{
			get
			{
				int chunkSize = 0;
				try
				{
					chunkSize = UtilityServicesClient.getTransferChunkSize();
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				// A zero from the service is treated as unset and replaced by 100, so 0 becomes
				// 100 while 250 comes back as 250; negative values are not adjusted.
				if(chunkSize == 0)
				{
					chunkSize = 100;
				}
				return chunkSize;
			}
		}

		/// <summary>
		/// Organization tree visible to the session, returned as the client produced it.
		/// </summary>
		public virtual OrgTreeDTO OrgTree
		{
			get
			{
				OrgTreeDTO orgTreeDTO = null;
				try
				{
					orgTreeDTO = UtilityServicesClient.getOrgTree(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return orgTreeDTO;
			}
		}

		/// <summary>
		/// Contacts for the session; addContact, updateContact and deleteContact change the same
		/// set.
		/// </summary>
		public virtual ArrayList Contacts
		{
			get
			{
				ArrayList contacts = null;
				try
				{
					contacts = UtilityServicesClient.getContacts(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return contacts;
			}
		}

		/// <summary>
		/// Groups for the session; addGroup, updateGroup and deleteGroup change the same set.
		/// </summary>
		public virtual ArrayList Groups
		{
			get
			{
				ArrayList groups = null;
				try
				{
					groups = UtilityServicesClient.getGroups(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return groups;
			}
		}

		/// <summary>
		/// Scheduled transfers for the session; the add, update and delete methods further down
		/// change them.
		/// </summary>
		public virtual ArrayList ScheduledTransfers
		{
			get
			{
				ArrayList scheduledTransfers = null;
				try
				{
					scheduledTransfers = UtilityServicesClient.getScheduledTransfers(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return scheduledTransfers;
			}
		}

		/// <summary>
		/// Account record of the session's user; updateUser sends changes back.
		/// </summary>
		public virtual UserDTO User
		{
			get
			{
				UserDTO userDTO = null;
				try
				{
					// The org key and org id from the stored AuthDTO are written to standard
					// output before the lookup.
					Console.Out.WriteLine("OrgKey in WSUtility: " + authDTO.Orgkey);
					Console.Out.WriteLine("OrgID in WSUtility: " + authDTO.Orgid);
					userDTO = UtilityServicesClient.getUser(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return userDTO;
			}
		}

		/// <summary>
		/// Pricing plans available to the session; getPricingPlan looks up a single plan by id.
		/// </summary>
		public virtual ArrayList PricingPlans
		{
			get
			{
				ArrayList plans = null;
				try
				{
					plans = UtilityServicesClient.getPricingPlans(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return plans;
			}
		}

		/// <summary>
		/// Country list from the service, fetched with the session's AuthDTO.
		/// </summary>
		public virtual ArrayList Countries
		{
			get
			{
				ArrayList countries = null;
				try
				{
					countries = UtilityServicesClient.getCountries(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return countries;
			}
		}

		/// <summary>
		/// Prorated credit for the session's current plan as reported by the service; it stays 0
		/// only if the client itself returns 0.
		/// </summary>
		public virtual float ProratedPlanCredit
		{
			get
			{
				float prorated = 0;
				try
				{
					prorated = UtilityServicesClient.getProratedPlanCredit(authDTO);
				}
				catch(InvalidUserException ie)
				{
					throw new LCAuthenticationException(ie.Message);
				}
				catch(WebServicesUnavailableException we)
				{
					throw new LCWebservicesUnavailableException(we.Message);
				}
				catch(Exception e)
				{
					throw new LCException(e);
				}
				return prorated;
			}
		}

		/// <summary>
		/// Credentials sent with nearly every call; the reference is held as given and never
		/// replaced after construction.
		/// </summary>
		internal AuthDTO authDTO;
		/// <summary>
		/// Base service address; only ClientIPAddress reads it after construction.
		/// </summary>
		internal string webServicesURL;
		/// <summary>
		/// Product version given at construction; checkProductState uses its own argument rather
		/// than this field.
		/// </summary>
		internal ProductVersionDTO versionDTO;

		/// <summary>
		/// Configures the shared client before storing any state, so the client is set up before
		/// any member of the new instance runs.
		/// </summary>
		public WSUtility(string webServicesURL, AuthDTO authDTO, ProductVersionDTO versionDTO)
		{
			this.webServicesURL = webServicesURL;
			// Runs before the fields are assigned; if init throws, construction fails and no
			// instance is produced.
			UtilityServicesClient.init(webServicesURL, versionDTO);
			this.authDTO = authDTO;
			this.versionDTO = versionDTO;
		}

		/// <summary>
		/// Asks the service whether the given product version may be used by this session; it
		/// returns nothing on success and reports every refusal as an exception.
		/// </summary>
		public virtual void checkProductState(ProductVersionDTO versionDTO)
		{
			try
			{
				UtilityServicesClient.checkProductState(versionDTO, authDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(InvalidProductVersionException iVE)
			{
				// Version and inactive-product failures keep the Url from the service exception as
				// well as the message, so callers receive both.
				throw new LCInvalidProductVersionException(iVE.Message, iVE.Url);
			}
			catch(InactiveProductException aE)
			{
				throw new LCInactiveProductException(aE.Message, aE.Url);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Returns the service's success flag unchanged; false means the service declined, while
		/// every failure reaches the caller as an exception instead.
		/// </summary>
		public virtual bool updatePreferences(PreferencesDTO preferencesDTO)
		{
			bool success = false;
			try
			{
				success = UtilityServicesClient.updatePreferences(authDTO, preferencesDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return success;
		}

		/// <summary>
		/// Finds users by an external token without sending the stored AuthDTO; the service can
		/// still raise InvalidUserException, which is mapped as elsewhere.
		/// </summary>
		public virtual ArrayList getUsersByExternalToken1(string externalToken1)
		{
			ArrayList users = null;
			try
			{
				users = UtilityServicesClient.getUsersByExternalToken1(externalToken1);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return users;
		}

		/// <summary>
		/// Same lookup as getUsersByExternalToken1 but against the second token field.
		/// </summary>
		public virtual ArrayList getUsersByExternalToken2(string externalToken2)
		{
			ArrayList users = null;
			try
			{
				users = UtilityServicesClient.getUsersByExternalToken2(externalToken2);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return users;
		}

		/// <summary>
		/// Fetches banners by organization id alone, without the session's AuthDTO.
		/// </summary>
		public virtual ArrayList getBannersByOrg(long orgId)
		{
			ArrayList banners = null;
			try
			{
				banners = UtilityServicesClient.getBannersByOrg(orgId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return banners;
		}

		/// <summary>
		/// Login preferences for an organization, fetched without the AuthDTO; there is no
		/// InvalidUserException catch, so such an error surfaces as LCException.
		/// </summary>
		public virtual Hashtable getLoginPrefs(long orgId)
		{
			Hashtable loginPrefs = null;
			try
			{
				loginPrefs = UtilityServicesClient.getLoginPrefs(orgId);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return loginPrefs;
		}

		/// <summary>
		/// Creates an organization on behalf of the session; the DTO is sent as given and nothing
		/// is returned.
		/// </summary>
		public virtual void insertOrg(OrganizationDTO orgDTO)
		{
			try
			{
				UtilityServicesClient.insertOrg(authDTO, orgDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Sends a changed organization record under the session's credentials.
		/// </summary>
		public virtual void updateOrg(OrganizationDTO orgDTO)
		{
			try
			{
				UtilityServicesClient.updateOrg(authDTO, orgDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Marks an organization as deleted by id on the service.
		/// </summary>
		public virtual void markOrgDeleted(long orgId)
		{
			try
			{
				UtilityServicesClient.markOrgDeleted(authDTO, orgId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Adds a user to the organization with the given id; hitting the service's user limit is
		/// reported separately so callers can tell it from other failures.
		/// </summary>
		public virtual void insertOrgUser(OrgUserDTO orgUserDTO, long orgId)
		{
			try
			{
				UtilityServicesClient.insertOrgUser(authDTO, orgUserDTO, orgId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(MaxUsersExceededException mUEE)
			{
				// Keeps only the service message, like the other mapped exceptions.
				throw new LCMaxUsersExceededException(mUEE.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Sends a changed organization user record under the session's credentials.
		/// </summary>
		public virtual void updateOrgUser(OrgUserDTO orgUserDTO)
		{
			try
			{
				UtilityServicesClient.updateOrgUser(authDTO, orgUserDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// The same allotment value is sent with the whole list of user ids in one call; the list
		/// is forwarded unchanged.
		/// </summary>
		public virtual void setUsersAllotment(ArrayList userIds, long allotment)
		{
			try
			{
				UtilityServicesClient.setUsersAllotment(authDTO, userIds, allotment);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Marks a user as deleted by id on the service.
		/// </summary>
		public virtual void markUserDeleted(long userId)
		{
			try
			{
				UtilityServicesClient.markUserDeleted(authDTO, userId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Asks the service to invite the given user again.
		/// </summary>
		public virtual void reinviteUser(long userId)
		{
			try
			{
				UtilityServicesClient.reinviteUser(authDTO, userId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Contact and group changes below each forward one DTO or id with the AuthDTO and return
		/// nothing, so a normal return is the only sign of success.
		/// </summary>
		public virtual void addContact(ContactDTO contactDTO)
		{
			try
			{
				UtilityServicesClient.addContact(authDTO, contactDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void addGroup(GroupDTO groupDTO)
		{
			try
			{
				UtilityServicesClient.addGroup(authDTO, groupDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void updateContact(ContactDTO contactDTO)
		{
			try
			{
				UtilityServicesClient.updateContact(authDTO, contactDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void updateGroup(GroupDTO groupDTO)
		{
			try
			{
				UtilityServicesClient.updateGroup(authDTO, groupDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void deleteContact(long contactId)
		{
			try
			{
				UtilityServicesClient.deleteContact(authDTO, contactId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void deleteGroup(long groupId)
		{
			try
			{
				UtilityServicesClient.deleteGroup(authDTO, groupId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Scheduled transfer changes below follow the same pattern: one forwarded call with no
		/// return value.
		/// </summary>
		public virtual void addScheduledTransfer(ScheduledTransferDTO transferDTO)
		{
			try
			{
				UtilityServicesClient.addScheduledTransfer(authDTO, transferDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Records a history entry for a scheduled transfer.
		/// </summary>
		public virtual void addScheduledTransferHistory(ScheduledTransferHistoryDTO transferHistoryDTO)
		{
			try
			{
				UtilityServicesClient.addScheduledTransferHistory(authDTO, transferHistoryDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void updateScheduledTransfer(ScheduledTransferDTO transferDTO)
		{
			try
			{
				UtilityServicesClient.updateScheduledTransfer(authDTO, transferDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		public virtual void deleteScheduledTransfer(long transferId)
		{
			try
			{
				UtilityServicesClient.deleteScheduledTransfer(authDTO, transferId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Calls the client's getStorageTransfer with the transfer id and chunk size; chunkSize is
		/// forwarded unchanged, and TransferChunkSize can supply one with its zero fallback
		/// applied.
		/// </summary>
		public virtual StorageTransferDTO getScheduledTransfer(long transferId, int chunkSize)
		{
			StorageTransferDTO transferDTO = null;
			try
			{
				transferDTO = UtilityServicesClient.getStorageTransfer(authDTO, transferId, chunkSize);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return transferDTO;
		}

		/// <summary>
		/// The transferId argument is sent to the service and then overwritten by the id it
		/// returns, so callers must use the return value rather than their own variable.
		/// </summary>
		public virtual long addScheduledTransferObjects(FSFolderObjectDTO parentFolder, long scheduledTransferId, ArrayList fsObjects, long transferId)
		{
			try
			{
				transferId = UtilityServicesClient.addScheduledTransferObjects(authDTO, parentFolder, scheduledTransferId, fsObjects, transferId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(InsufficientStorageException isE)
			{
				// Storage-quota and resource failures are reported as their own types so callers
				// can react to them separately.
				throw new LCInsufficientStorageException(isE.Message);
			}
			catch(ResourceUnavailableException ruE)
			{
				throw new LCResourceUnavailableException(ruE.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return transferId;
		}

		/// <summary>
		/// Returns the folder object the service sends back in place of the one passed in; the
		/// argument only seeds the request, so callers should use the returned object.
		/// </summary>
		public virtual FSFolderObjectDTO getTransferFolder(FSFolderObjectDTO newFolder)
		{
			try
			{
				newFolder = UtilityServicesClient.getTransferFolder(authDTO, newFolder);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(InsufficientStorageException isE)
			{
				throw new LCInsufficientStorageException(isE.Message);
			}
			catch(ResourceUnavailableException ruE)
			{
				throw new LCResourceUnavailableException(ruE.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return newFolder;
		}

		/// <summary>
		/// Sends a one-time password by SMS, email or both, using the credentials and org key given
		/// as arguments rather than the stored AuthDTO, and returns the service's string result.
		/// </summary>
		public virtual string sendOneTimePassword(string userName, string password, string orgKey, bool sendViaSMS, bool sendViaEmail)
		{
			try
			{
				return UtilityServicesClient.sendOneTimePassword(userName, password, orgKey, sendViaSMS, sendViaEmail);
			}
			catch(InvalidMobileNumberException m)
			{
				// Mobile-number and sending failures are rethrown as they are, not wrapped, so
				// callers catch the client's own types; both catches must stay above the general
				// catch to take effect.
				throw m;
			}
			catch(OTPSendException m)
			{
				throw m;
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Adds a credit card for the session; a card validation error reaches the caller as the
		/// client's own exception type.
		/// </summary>
		public virtual void addCreditCard(CreditCardDTO cardDTO)
		{
			try
			{
				UtilityServicesClient.addCreditCard(authDTO, cardDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(CreditCardValidationException cVE)
			{
				// Rethrown as is rather than wrapped, which keeps the client's validation
				// exception type visible to the caller.
				throw cVE;
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Removes a stored card by id.
		/// </summary>
		public virtual void deleteCreditCard(long cardId)
		{
			try
			{
				UtilityServicesClient.deleteCreditCard(authDTO, cardId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Makes the card with the given id the primary one.
		/// </summary>
		public virtual void updatePrimaryCreditCard(long cardId)
		{
			try
			{
				UtilityServicesClient.updatePrimaryCreditCard(authDTO, cardId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Adds an email address for the session's user.
		/// </summary>
		public virtual void addEmailAddress(EmailAddressDTO emailAddressDTO)
		{
			try
			{
				UtilityServicesClient.addEmailAddress(authDTO, emailAddressDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// confirmDelete is forwarded to the service. DataIntegrityException, raised when the
		/// address cannot be removed, is mapped to its own library type. The service's dependency
		/// message, or null, is returned.
		/// </summary>
		public virtual System.String deleteEmailAddress(long addressId, bool confirmDelete)
		{
			try
			{
				return UtilityServicesClient.deleteEmailAddress(authDTO, addressId, confirmDelete);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(DataIntegrityException dIE)
			{
				throw new LCDataIntegrityException(dIE.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Makes the address with the given id the primary one.
		/// </summary>
		public virtual void updatePrimaryEmailAddress(long addressId)
		{
			try
			{
				UtilityServicesClient.updatePrimaryEmailAddress(authDTO, addressId);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Sends a changed user record, usually one read through the User property.
		/// </summary>
		public virtual void updateUser(UserDTO userDTO)
		{
			try
			{
				UtilityServicesClient.updateUser(authDTO, userDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Cancels the session's account; only the stored AuthDTO identifies which account.
		/// </summary>
		public virtual void cancelAccount()
		{
			try
			{
				UtilityServicesClient.cancelAccount(authDTO);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Moves the session to another pricing plan, sending the cost exactly as given; a card
		/// validation failure reaches the caller unwrapped, as in addCreditCard.
		/// </summary>
		public virtual void updatePricingPlan(int newPlanId, float cost)
		{
			try
			{
				UtilityServicesClient.updatePricingPlan(authDTO, newPlanId, cost);
			}
			catch(InvalidUserException ie)
			{
				throw new LCAuthenticationException(ie.Message);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(CreditCardValidationException cVE)
			{
				throw cVE;
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
		}

		/// <summary>
		/// Looks up one plan by id; there is no InvalidUserException catch here, so an
		/// authentication error surfaces as LCException.
		/// </summary>
		public virtual PricingPlanDTO getPricingPlan(int planId)
		{
			PricingPlanDTO pricingPlanDTO = null;
			try
			{
				pricingPlanDTO = UtilityServicesClient.getPricingPlan(authDTO, planId);
			}
			catch(WebServicesUnavailableException we)
			{
				throw new LCWebservicesUnavailableException(we.Message);
			}
			catch(Exception e)
			{
				throw new LCException(e);
			}
			return pricingPlanDTO;
		}
	}
}
