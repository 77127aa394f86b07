#region Using Directives
using System;
using System.Collections;
using CookComputing.XmlRpc;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.entity.eventlog.dto;
using com.zenrivex.common.entity.preferences.dto;
using com.zenrivex.common.entity.organization.dto;
using com.zenrivex.common.entity.contact.dto;
using com.zenrivex.common.entity.scheduledtransfer.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.creditcard.dto;
using com.zenrivex.common.entity.emailaddress.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.pricingplan.dto;
#endregion

namespace com.zenrivex.webservices.client
{
    /// <summary>
    /// A Utility Service Client Stub used by C# applications to make calls into 
    /// the Web Services server.
    /// </summary>
    public class UtilityServicesClient : ClientBase
    {
        // service endpoint
        private static string UTIL_SERVLET = "UtilityServicesServlet";
        /// <summary>
        /// The single shared instance used by every static call in this class. It stays null until
        /// init runs, so any service call made before init passes a null client into callMethod.
        /// </summary>
        static UtilityServicesClient myself = null;

        /// <summary>
        /// The method gets the chunk size configurd in login.properties for using while 
        /// doing each chunk.
        /// </summary>
        ///<returns>
        //  chunkSize - File will be uploaded / downloaded in this chunk size by the client
        /// </returns>
        public static int getTransferChunkSize()
        {
            // The result is unboxed straight to int. If the server's value deserializes as any
            // other type, this line throws InvalidCastException instead of converting it.
            return (int)callMethod(myself, "getTransferChunkSize", new WSParameters(xStream));
        }

        /// <summary>
        /// <p>Intializes the UtilityServices client so it points to the correct Web
        /// Services server.</p>
        /// </summary>
        /// <param name="serverName">Web Services server name.</param>
        ///
        public static void init(string serverName, ProductVersionDTO productVersion)
        {
            // The product version is stored on the shared base class, not on this client, so
            // calling init again replaces it for every client that reads
            // ClientBase.productVersionDTO.
            ClientBase.productVersionDTO = productVersion;
            // Every call to init builds a new instance and replaces the previous one. Calls
            // already running keep the instance they read, while later calls use the new URL.
            myself = new UtilityServicesClient();
            // The URL is plain concatenation with no separator added. A serverName of "base/"
            // gives "base/UtilityServicesServlet", and a serverName without the trailing separator
            // runs the servlet name into the last path segment.
            myself.Url = serverName + UTIL_SERVLET;
        }

        /// <summary>
        /// <p>The UtilityServices client constructor is private to prevent 
        /// multiple instances from competing for the URL.</p>
        /// </summary>
        private UtilityServicesClient() : base() {}

        /// <summary>
        /// <p>This method is used to send the product version to the server, where the product version 
        /// will be checked against the one in the database. If so, the method returns a string that indicates
        /// the product is okay if not an exception is thrown.<p>
        /// 
        /// <p>The method checkProductState is called by the Desktop when started to enforce that 
        /// the client and the server are working from the same version of software.  If no exceptions
        /// are returned then the client may continue normally.</p>
        ///</summary>
        /// <param name="prodVersionDTO">a ProductVersionDTO used to hold the productId and tag(product version)
        /// combo for the product, since both these values will be required to identify when a new version is
        /// to be downloaded
        /// </param>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        ///
        public static void checkProductState(ProductVersionDTO prodVersionDTO, AuthDTO authDTO)
        {
            // The server receives ProductId and Tag joined by a pipe before encryption; for
            // ProductId 7 and Tag "2.1" the plain text is "7|2.1". A pipe inside either value
            // would blur the boundary between the two fields.
            string str = prodVersionDTO.ProductId + "|" + prodVersionDTO.Tag;
            // Only the encrypted string travels, so the server must decrypt it with the same DES
            // scheme and split it on the same separator. Changing the separator or the field order
            // on one side alone makes every version check fail.
            string encryptedString = com.zenrivex.common.application.util.SecurityHelper.DES_encrypt(str);

            // XML-RPC parameters are positional, so the order of the Add calls must match the
            // order the server handler expects: the encrypted version string first, then the
            // authentication data.
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(encryptedString);
            parameters.Add(authDTO);
            // The call returns nothing here. A rejected version reaches the caller only as an
            // exception from callMethod, so callers treat a normal return as permission to
            // continue.
            callMethod(myself, "checkProductState", parameters);
        }

        /// <summary>
        /// <p>Registers a new user according to data received from the 
        /// registrationDTO.</p>
        /// </summary>
        /// <param name="registrationDTO">this DTO contains user data</param>
        ///
        public static void registerUser(RegistrationDTO registrationDTO)
        {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(registrationDTO);
            callMethod(myself, "registerUser", parameters);
        }

        /// <summary>
        /// <p>Registers a new user for a storage provider according to data received from the 
        /// registrationDTO.</p>
        /// </summary>
        /// <param name="registrationDTO">this DTO contains user data</param>
        ///
        public static void registerStorageUser(RegistrationDTO registrationDTO)
        {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(registrationDTO);
            callMethod(myself, "registerStorageUser", parameters);
        }

        /// <summary>
        /// <p>Inserts a login event for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <param name="eventLogDTO">This DTO contains event log record data.</param>
        /// <returns>one of 2 values:<br>
        /// EVENT_ACTION_UPDATE - if no exceptions are thrown</br></returns>
        ///
        public static bool insertEvent(AuthDTO authDTO, EventLogDTO eventLogDTO)
        {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(eventLogDTO);
            // The boxed result is unboxed to Boolean, so the server must return an XML-RPC
            // boolean. Any other type throws InvalidCastException.
            return (Boolean)callMethod(myself, "insertEvent", parameters);
        }

        /// <summary>
        /// <p>Inserts an event into the event log.</p>
        ///</summary>
        /// <param name="eventLogDTO">This DTO contains event log record data.</param>
        /// <returns>one of 2 values:<br>
        /// EVENT_ACTION_UPDATE - if no exceptions are thrown</br></returns>
        ///
        public static bool insertEventWithoutUser(string recipientEmail, string transactionId, 
            EventLogDTO eventLogDTO)
        {
            // No AuthDTO is sent, so this event is tied to the recipient e-mail and transaction ID
            // instead of a logged-in user.
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(recipientEmail);
            parameters.Add(transactionId);
            parameters.Add(eventLogDTO);
            return (Boolean)callMethod(myself, "insertEventWithoutUser", parameters);
        }

        /// <summary>
        /// <p>Updates the preferences for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <param name="preferences">This DTO contains preferences data.</param>
        /// <returns>A Boolean value that is always true since if the call failed an 
        /// exception will be thrown.</returns>
        ///
        public static Boolean updatePreferences(AuthDTO authDTO,
            PreferencesDTO preferences) {

            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(preferences);
            // The server's result, if any, is discarded. A failed update is expected to surface as
            // an exception from callMethod, which is why the next line can return true
            // unconditionally.
            callMethod(myself, "updatePreferences", parameters);
            // This value is always true when reached; callers cannot use it to detect failure.
            return true;
        }

        /// <summary>
        /// Returns a Hashtable filled with a user's organizations attributes.
        /// </summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>Populated Hashtable</returns>
        public static Hashtable getOrgAttributes(AuthDTO authDTO) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            // The result is cast to Hashtable without a check. A null reply gives null, and a
            // reply of another type throws InvalidCastException.
            return (Hashtable)callMethod(myself, "getOrgAttributes", parameters);
        }

        /// <summary>
        /// <p>Gets the user preferences for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>preferences DTO.</returns>
        ///
        public static PreferencesDTO getPreferences(AuthDTO authDTO) {

            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            // The reply must deserialize to a PreferencesDTO for this cast to succeed. A null
            // reply is passed through as null.
            return (PreferencesDTO)
                callMethod(myself, "getPreferences", parameters);
        }

        /// <summary>
        /// <p>This method returns an array of banners a user can view.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>An ArrayList of BannerDTOs that a user can view
        public static ArrayList getBanners(AuthDTO authDTO) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            // The list is returned exactly as deserialized. Its element type, BannerDTO according
            // to the summary, is not checked here.
            return (ArrayList)callMethod(myself, "getBanners", parameters);
        }

        /// <summary>
        /// <p>This user searches for users by an external token1.</p>
        ///</summary>
        /// <param name="externalToken1">the token to search by</param>
        /// <returns>An ArrayList of Users matching the external token criteria
        public static ArrayList getUsersByExternalToken1(string externalToken1) {
            WSParameters parameters = new WSParameters(xStream);
            // The token is sent as given, with no AuthDTO, so this lookup runs without user
            // authentication data.
            parameters.Add(externalToken1);
            return (ArrayList)callMethod(myself, "getUsersByExternalToken1", parameters);
        }

        /// <summary>
        /// <p>This user searches for users by an external token2.</p>
        ///</summary>
        /// <param name="externalToken2">the token to search by</param>
        /// <returns>An ArrayList of Users matching the external token criteria
        public static ArrayList getUsersByExternalToken2(string externalToken2) {
            WSParameters parameters = new WSParameters(xStream);
            // Same shape as getUsersByExternalToken1 but sent to a separate remote method. The two
            // token kinds are distinguished only by the method name.
            parameters.Add(externalToken2);
            return (ArrayList)callMethod(myself, "getUsersByExternalToken2", parameters);
        }

        /// <summary>
        /// <p>This method returns an array of banners the etailer wants displayed at 
        /// login.</p>
        ///</summary>
        /// <param name="orgId">Origanization ID</param>
        /// <returns>An ArrayList of BannerDTOs that a user can view
        public static ArrayList getBannersByOrg(long orgId) {
            WSParameters parameters = new WSParameters(xStream);
            // orgId is sent as a long, and XML-RPC.NET maps it to a wire type it supports. Values
            // outside the range the server accepts are not checked on this side.
            parameters.Add(orgId);
            return (ArrayList)callMethod(myself, "getBannersByOrg", parameters);
        }

        /// <summary>
        /// Returns a populated HashTable containing email, phone, and a banner's text for 
        /// a particular organization.
        /// </summary>
        /// <param name="orgId">Organization ID.</param>
        /// <returns>A populated HashTable with email, phone, and banners.</returns>
        public static Hashtable getLoginPrefs(long orgId) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(orgId);
            // No AuthDTO is sent, so these preferences can be fetched knowing only the
            // organization ID, for example before a user logs in.
            return (Hashtable)callMethod(myself, "getLoginPrefs", parameters);
        }

        /// <summary>
        /// <p>Gets the a tree of all the users organizations visible to that user if any,
        /// otherwise it is empty.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>a OrgTreeDTO.</returns
        public static OrgTreeDTO getOrgTree(AuthDTO authDTO) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            // Per the summary, a user with no visible organizations receives an empty tree rather
            // than null.
            return (OrgTreeDTO)callMethod(myself, "getOrgTree", parameters);
        }

        /// <summary>
        /// <p>Inserts a new organization with related users in the DB.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="orgDTO">organization to insert</param>
        /// <returns>the generated organization ID</returns>
        public static long insertOrg(AuthDTO authDTO, OrganizationDTO orgDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgDTO);
			// The generated organization ID comes back boxed and is unboxed to long. A reply of
			// any other numeric type throws InvalidCastException.
			return (long)callMethod(myself, "insertOrg", parameters);
        }

        /// <summary>
        /// <p>Updates an organization with the related users .</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="orgDTO">organization to update</param>
        public static void updateOrg(AuthDTO authDTO, OrganizationDTO orgDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgDTO);
			// This call returns nothing. Any conflict or permission failure reaches the caller
			// only as an exception.
			callMethod(myself, "updateOrg", parameters);			
		}

        /// <summary>
        /// <p>Gets an organization by ID, only if this user may see it.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="orgId">organization ID</param>
        /// <returns>organization info</returns>
        public static OrganizationDTO getOrgById(AuthDTO authDTO, long orgId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgId);
			// Per the summary, visibility is checked on the server, so an organization the user
			// may not see is not returned through this call.
			return (OrganizationDTO)callMethod(myself, "getOrgById", parameters);			
		}

        /// <summary>
        /// <p>Mark an organization deleted</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="orgId">organization ID</param>
        public static void markOrgDeleted(AuthDTO authDTO, long orgId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgId);
			// The organization is marked deleted on the server, not removed, and nothing local is
			// changed by this call.
			callMethod(myself, "markOrgDeleted", parameters);			
		}

		/// <summary>
		/// <p>Inserts a new user to a given organization.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgUserDTO">user to insert</param>
		/// <param name="orgId">the parent organization ID</param>
		public static void insertOrgUser(AuthDTO authDTO, OrgUserDTO orgUserDTO, long orgId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgUserDTO);
			// orgId is sent after the user DTO. This order is part of the positional contract with
			// the server.
			parameters.Add(orgId);
			callMethod(myself, "insertOrgUser", parameters);
		}

		/// <summary>
		/// <p>Update existing user in an organization.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgUserDTO">user to update</param>
		public static void updateOrgUser(AuthDTO authDTO, OrgUserDTO orgUserDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(orgUserDTO);
			// The target user is identified by data inside orgUserDTO, since no separate ID is
			// passed.
			callMethod(myself, "updateOrgUser", parameters);			
		}

		/// <summary>
		/// <p>Mark existing user entry as deleted.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="userId">the user ID</param>
		public static void markUserDeleted(AuthDTO authDTO, long userId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(userId);
			// The user ID travels as a long after the authentication data. Deletion is marked on
			// the server only.
			callMethod(myself, "markUserDeleted", parameters);
		}

		/// <summary>
		/// <p>Reinvites the specified user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
        /// <param name="userId">the user ID</param>
		public static void reinviteUser(AuthDTO authDTO, long userId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(userId);
			// This only asks the server to reinvite. A repeated call issues another request, and
			// nothing on this side prevents duplicates.
			callMethod(myself, "reinviteUser", parameters);
		}

		/// <summary>
		/// <p>Returns a list of this user's permanent contacts.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an array of ContactDTO objects</returns>
		public static ArrayList getContacts(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// The returned list holds ContactDTO objects per the summary. The cast checks only
			// that the reply is an ArrayList.
			return (ArrayList)callMethod(myself, "getContacts", parameters);
		}

		/// <summary>
		/// <p>Adds a contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contact">the contact to insert (a new ContactId is generated and filled in here)</param>
		public static void addContact(AuthDTO authDTO, ContactDTO contact) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(contact);
			// The server returns the new contact ID, which must arrive as a long for the unboxing
			// to succeed.
			long contactId = (long)callMethod(myself, "addContact", parameters);		
			// The caller's DTO is changed in place, and only after the remote call returns. If the
			// call throws, ContactId keeps its previous value.
			contact.ContactId = contactId;
		}
		
        /// <summary>
        /// <p>Adds a group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="group">the group to insert (a new GroupId is generated and 
        /// filled in here)</param>
        public static void addGroup(AuthDTO authDTO, GroupDTO group) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(group);
            // As with addContact, the new ID is returned by the server and must unbox as long.
            long groupId = (long)callMethod(myself, "addGroup", parameters);
            // GroupId is written back into the caller's object, and only when the call succeeds.
            group.GroupId = groupId;
        }

		/// <summary>
		/// <p>Updates a contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contact">the contact to update</param>
		public static void updateContact(AuthDTO authDTO, ContactDTO contact) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(contact);
			// The contact to update is identified by the ID carried inside the DTO.
			callMethod(myself, "updateContact", parameters);
		}

        /// <summary>
        /// <p>Updates a group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="group">the group to update</param>
        public static void updateGroup(AuthDTO authDTO, GroupDTO group) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(group);
            // The group to update is identified by the ID carried inside the DTO.
            callMethod(myself, "updateGroup", parameters);
        }

		/// <summary>
		/// <p>Deletes the specified contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contactId">the ID of the contact to delete</param>
		public static void deleteContact(AuthDTO authDTO, long contactId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(contactId);
			// Only the ID is sent. Any local ContactDTO the caller holds stays as it is.
			callMethod(myself, "deleteContact", parameters);
		}

        /// <summary>
        /// <p>Deletes the specified group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="groupId">the ID of the group to delete</param>
        public static void deleteGroup(AuthDTO authDTO, long groupId) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(groupId);
            // Only the ID is sent. Any local GroupDTO the caller holds stays as it is.
            callMethod(myself, "deleteGroup", parameters);
        }

        /// <summary>
        /// <p>Returns a list of this user's groups.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <returns>an array of GroupDTO objects</returns>
        public static ArrayList getGroups(AuthDTO authDTO) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            // Elements are GroupDTO per the summary and are not checked here.
            return (ArrayList)callMethod(myself, "getGroups", parameters);
        }

		/// <param name="authDTO">user current account status</param>
		/// <param name="userIds">array of strings</param>
		public static void setUsersAllotment(AuthDTO authDTO, ArrayList userIds, long allotment) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// The whole list is sent as one XML-RPC array, so every element must be a type
			// XML-RPC.NET can serialize. The summary describes the elements as strings.
			parameters.Add(userIds);
			// One allotment value applies to every user in userIds.
			parameters.Add(allotment);
			callMethod(myself, "setUsersAllotment", parameters);
		}

		/// <summary>
		/// <p>Inserts a scheduled transfer definition.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transfer">the transfer to insert</param>
		public static void addScheduledTransfer(AuthDTO authDTO, ScheduledTransferDTO transfer) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transfer);
			// The new transfer ID must come back as a long. It is assigned to the DTO only after a
			// successful call.
			long transferId = (long)callMethod(myself, "addScheduledTransfer", parameters);
			// The caller's transfer object is updated in place so later calls, such as
			// addScheduledTransferObjects, can refer to it.
			transfer.TransferId = transferId;
		}

		/// <summary>
		/// <p>Inserts a scheduled transfer History objects.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transferHistory">the transfer History to insert</param>
		public static void addScheduledTransferHistory(AuthDTO authDTO, ScheduledTransferHistoryDTO transferHistory) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferHistory);
			// Unlike the other add methods, no ID is returned or written back here.
			callMethod(myself, "addScheduledTransferHistory", parameters);
		}

        /// <summary>
        /// <p>Update an existing scheduled transfer definition.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="transfer">the transfer to update</param>
        public static void updateScheduledTransfer(AuthDTO authDTO, ScheduledTransferDTO transfer) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(transfer);
            // The transfer to update is identified by the ID carried inside the DTO.
            callMethod(myself, "updateScheduledTransfer", parameters);
        }

		/// <summary>
		/// <p>Deletes a scheduled transfer definition.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transferId">the ID of the transfer to delete</param>
		public static void deleteScheduledTransfer(AuthDTO authDTO, long transferId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferId);
			// Only the ID is sent. The caller's ScheduledTransferDTO, if any, is left unchanged.
			callMethod(myself, "deleteScheduledTransfer", parameters);
		}

		/// <summary>
		/// <p>Returns a list of this user's scheduled transfer definitions.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an array of ScheduledTransferDTO objects</returns>
		public static ArrayList getScheduledTransfers(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// Elements are ScheduledTransferDTO per the summary and are not checked here.
			return (ArrayList)callMethod(myself, "getScheduledTransfers", parameters);
		}
  
        /// <summary>
        /// Done so that client can get the transfer object during the transfer process only.
        /// So that there shouldnt be much delay.
        /// </summary>
        ///<returns>
        ///  StorageTransferDTO containing the file information and the current chunk of data.
        /// </returns> 
        public static StorageTransferDTO getStorageTransfer(AuthDTO authDTO, long transferId, int chunkSize) {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(authDTO);
            parameters.Add(transferId);
            // chunkSize is passed through unchanged. getTransferChunkSize supplies the server's
            // configured value for this.
            parameters.Add(chunkSize);
            return (StorageTransferDTO)callMethod(myself, "getStorageTransfer", parameters);
        }

		/// <summary>
		/// <p>Add a set of files and folders to a scheduled transfer.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="parentFolder">the folder these files belong to</param>
		/// <param name="scheduledTransferId">the scheduled transfer these belong to</param>
		/// <param name="fsObjects">the files and folders to add</param>
        /// <param name="transferId">the current transferId </param>
		public static long addScheduledTransferObjects(AuthDTO authDTO, FSFolderObjectDTO parentFolder, 
            long scheduledTransferId, ArrayList fsObjects, long transferId) {
			// Five positional parameters follow. Their order must match the server handler
			// exactly, and the two long IDs are easy to swap by mistake.
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(scheduledTransferId);
			parameters.Add(fsObjects);
			parameters.Add(transferId);
			// The server returns a long. Its meaning is not documented on this side.
			return (long)callMethod(myself, "addScheduledTransferObjects", parameters);
		}

		/// <summary>
		/// <p>Gets the transfer folder belonging to the user and the specified scheduled transfer.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="newFolder">the scheduled transfer whose folder to get. Note the folder may not exist yet,
		/// in which case this method will create and return it</param>
		/// <returns>a FSFolderObjectDTO for the transfer folder</returns>
		public static FSFolderObjectDTO getTransferFolder(AuthDTO authDTO, FSFolderObjectDTO newFolder) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(newFolder);
			// Per the summary, the server creates the folder when it does not exist yet, so this
			// call may have side effects.
			return (FSFolderObjectDTO)callMethod(myself, "getTransferFolder", parameters);
		}

		/// <summary>
		/// <p>Inserts a permanent credit card for this user and the specified card id.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="card">the credit card to add</param>
		public static void addCreditCard(AuthDTO authDTO, CreditCardDTO card) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(card);
			// The new card ID must unbox as long.
			long cardId = (long)callMethod(myself, "addCreditCard", parameters);		
			// CreditCardId is assigned only after success, leaving the caller's object unchanged
			// if the call throws.
			card.CreditCardId = cardId;
		}

		/// <summary>
		/// <p>Deletes the specified card id for this user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="cardId">the credit card to delete</param>
		public static void deleteCreditCard(AuthDTO authDTO, long cardId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(cardId);
			// Only the card ID is sent. The server decides whether this user owns it.
			callMethod(myself, "deleteCreditCard", parameters);
		}

		/// <summary>
		/// <p>Inserts a secondary email address for this user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="email">the address to add</param>
		public static void addEmailAddress(AuthDTO authDTO, EmailAddressDTO email) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(email);
			// The new address ID must unbox as long.
			long emailAddressId = (long)callMethod(myself, "addEmailAddress", parameters);
			// EmailAddressId is written back only after success.
			email.EmailAddressId = emailAddressId;
		}

		/// <summary>
		/// <p>Deletes the specified email address.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="addressId">the ID of the email address to delete</param>
		/// <param name="confirmDelete">pass in false on the first attempt, which will return either a null
		/// String if there are no dependancies, or else a message explaining the dependancies; if the client
		/// now asks the user if they want ot continue or not and the response is Yes, call this method again
		/// with confirmDelete = true to force deletion</param>
		public static String deleteEmailAddress(AuthDTO authDTO, long addressId, bool confirmDelete) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(addressId);
			parameters.Add(confirmDelete);
			return (String)callMethod(myself, "deleteEmailAddress", parameters);
		}

		/// <summary>
		/// <p>Gets information about this user's account.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>a UserDTO</returns>
		public static UserDTO getUser(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
            System.Console.Out.WriteLine("OrgKey in UtilityServicesClient: " + authDTO.Orgkey);
            System.Console.Out.WriteLine("OrgID in UtilityServicesClient: " + authDTO.Orgid);
			// The reply must deserialize to a UserDTO.
			return (UserDTO)callMethod(myself, "getUser", parameters);
		}

		/// <summary>
		/// <p>Updates the specified user in the database.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="user">the info to use to update the existing record; the ID specified determines which record</param>
		public static void updateUser(AuthDTO authDTO, UserDTO user) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(user);
			// The record updated is chosen by the ID inside the user DTO, as the summary says.
			callMethod(myself, "updateUser", parameters);
		}

		/// <summary>
		/// <p>Cancels the user account.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		public static void cancelAccount(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// This sends only the authentication data. Nothing on the client side asks for
			// confirmation before the call.
			callMethod(myself, "cancelAccount", parameters);
		}

		/// <summary>
		/// <p>Gets a list of pricing plans.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an ArrayList of PricingPlanDTO objects</returns>
		public static ArrayList getPricingPlans(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// Elements are PricingPlanDTO per the summary and are not checked here.
			return (ArrayList)callMethod(myself, "getPricingPlans", parameters);
		}

		/// <summary>
		/// <p>Makes an address the primary one for this user</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="addressId">the address which should be promoted</param>
		public static void updatePrimaryEmailAddress(AuthDTO authDTO, long addressId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(addressId);
			// Only the address ID is sent. Demoting the previous primary address is left to the
			// server.
			callMethod(myself, "updatePrimaryEmailAddress", parameters);
		}

		/// <summary>
		/// <p>Gets a list of countries.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an ArrayList of CountryDTO objects</returns>
		public static ArrayList getCountries(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// Elements are CountryDTO per the summary and are not checked here.
			return (ArrayList)callMethod(myself, "getCountries", parameters);
		}

		/// <summary>
		/// <p>Calculates a refund for the remaining part of the current month if switching plans.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>a the credit amount</returns>
		public static float getProratedPlanCredit(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// The amount is unboxed to float, so a reply deserialized as double throws
			// InvalidCastException.
			return (float)callMethod(myself, "getProratedPlanCredit", parameters);
		}

		/// <summary>
		/// <p>Moves user to a new plan.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="newPlanId">the ID of the new plan</param>
		/// <param name="cost">the cost to use for this plan; ignored for most plan types, must be 0 for a Standard plan</param>
		public static void updatePricingPlan(AuthDTO authDTO, int newPlanId, float cost) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(newPlanId);
			// Per the summary, cost must be 0 for a Standard plan. This client does not check
			// that.
			parameters.Add(cost);
			callMethod(myself, "updatePricingPlan", parameters);
		}

		/// <summary>
		/// <p>Chanes the user's primary credit card.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="cardId">an ID of one of this users credit cards (may be a temp card) which to promote to primary</param>
		public static void updatePrimaryCreditCard(AuthDTO authDTO, long cardId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(cardId);
			// Per the summary, the ID may refer to a temporary card.
			callMethod(myself, "updatePrimaryCreditCard", parameters);
		}

		/// <summary>
		/// <p>Gets a single pricing plan info record.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="planId">the ID of the plan to load</param>
		/// <returns>a PricingPlanDTO object</returns>
		public static PricingPlanDTO getPricingPlan(AuthDTO authDTO, int planId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(planId);
			// The plan ID is sent as int, unlike the long IDs used by most other calls.
			return (PricingPlanDTO)callMethod(myself, "getPricingPlan", parameters);			
		}

        /// <summary>
        /// Sends a one time password over email to a user account that is 
        /// secured by single sign-on (SSO).
        /// </summary>
        /// <param name="userName">The name of the user that the 
        /// temporary password is going to</param>
        /// <param name="password">NOT USED, leave NULL Or blank</param>
        /// <param name="orgKey">The unique id in terms of an organization</param>
        /// <param name="viaSMS">Boolean if true will send one time password via SMS on cell phone</param>
        /// <param name="viaEmail">Boolean if true will send one time passworf via email</param>
        public static String sendOneTimePassword(String userName, String password,
            String orgKey, Boolean viaSMS, Boolean viaEmail)
        {
            WSParameters parameters = new WSParameters(xStream);
            parameters.Add(userName);
            // The password is still sent in its position even though it is unused, because
            // removing it would shift the positional arguments after it.
            parameters.Add(password);
            parameters.Add(orgKey);
            parameters.Add(viaSMS);
            parameters.Add(viaEmail);
            // No AuthDTO is sent. The user is identified by userName and orgKey alone. The
            // returned string is passed through unchanged.
            return (String)callMethod(myself, "sendOneTimePassword", parameters);
        }

        /// <summary>
        /// The method gets the chunk size configurd in login.properties for using while 
        /// doing each chunk
        /// </summary>
        ///<returns>
        //  chunkSize - File will be uploaded / downloaded in this chunk size by the client
        /// </returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
            "DotNetUtilityServicesHandler.getTransferChunkSize")]
        public byte[] getTransferChunkSizeProxy()
        {
            // This method is never run for data. Its XmlRpcMethod attribute maps it to the remote
            // name "DotNetUtilityServicesHandler.getTransferChunkSize", and its body only returns
            // null.
            return null;
        }

        /// <summary>
        /// This method is used to send the product version to the server, where the product version will be
        /// checked against the one in the database. If so, the method returns a string that indicates
        /// the product is okay if not an exception is thrown.
        ///</summary>
        /// <param name="prodVersionDTO">a ProductVersionDTO used to hold the productId and tag(product version)
        /// combo for the product, since both these values will be required to identify when a new version is
        /// to be downloaded
        /// </param>
        /// <param name="authDTO">This DTO contains authentication data.</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
            "DotNetUtilityServicesHandler.checkProductState")]
        public byte[] checkProductStateProxy()
        {
            // The attribute maps this method to "DotNetUtilityServicesHandler.checkProductState".
            // The body does nothing but return null.
            return null;
        }

        /// <summary>
        /// <p>Registers a new user according to data received from the 
        /// registrationDTO.</p>
        /// </summary>
        /// <param name="registrationDTO">this DTO contains user data</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.registerUser")]
        public byte[] registerUserProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>Registers a new user for a storage provider according to data received from the 
        /// registrationDTO.</p>
        /// </summary>
        /// <param name="registrationDTO">this DTO contains user data</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.registerStorageUser")]
        public byte[] registerStorageUserProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>Inserts a login event for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <param name="eventLogDTO">This DTO contains event log record data.</param>
        /// <returns>one of 2 values:<br>
        /// EVENT_ACTION_UPDATE - if no exceptions are thrown</br></returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.insertEvent")]
        public byte[] insertEventProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>Inserts an event into the event log.</p>
        ///</summary>
        /// <param name="eventLogDTO">This DTO contains event log record data.</param>
        /// <returns>one of 2 values:<br>
        /// EVENT_ACTION_UPDATE - if no exceptions are thrown</br></returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.insertEventWithoutUser")]
        public byte[] insertEventWithoutUserProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>Updates the preferences for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <param name="preferences">This DTO contains preferences data.</param>
        /// <returns>A Boolean value that is always true since if the call failed an 
        /// exception will be thrown.</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.updatePreferences")]
        public byte[] updatePreferencesProxy()
        {
            return null;
        }

        /// <summary>
        /// Returns a Hashtable filled with a user's organizations attributes.
        /// </summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>Populated Hashtable</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.getOrgAttributes")]
        public byte[] getOrgAttributesProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>Gets the user preferences for the given user.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>preferences DTO.</returns>
        ///
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.getPreferences")]
        public byte[] getPreferencesProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>This method returns an array of banners a user can view.</p>
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>An ArrayList of BannerDTOs that a user can view
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.getBanners")]
        public byte[] getBannersProxy()
        {
            return null;
        }

        /// <summary>
        /// <p>This user searches for users by an external token1.</p>
        ///</summary>
        /// <param name="externalToken1">the token to search by</param>
        /// <returns>An ArrayList of Users matching the external token criteria
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.getUsersByExternalToken1")]
        public byte[] getUsersByExternalToken1Proxy()
        {
            return null;
        }

        /// <summary>
        /// <p>This user searches for users by an external token2.</p>
        ///</summary>
        /// <param name="externalToken2">the token to search by</param>
        /// <returns>An ArrayList of Users matching the external token criteria
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.getUsersByExternalToken2")]
        public byte[] getUsersByExternalToken2Proxy()
        {
            return null;
        }

        /// <summary>
        /// <p>This method returns an array of banners the etailer wants displayed at 
        /// login.</p>
        ///</summary>
        /// <param name="orgId">Origanization ID</param>
        /// <returns>An ArrayList of BannerDTOs that a user can view
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getBannersByOrg")]
        public byte[] getBannersByOrgProxy()
        {
            return null;
        }

        /// <summary>
        /// Returns a populated HashTable containing email, phone, and a banner's text for 
        /// a particular organization.
        /// </summary>
        /// <param name="orgId">Organization ID.</param>
        /// <returns>A populated HashTable with email, phone, and banners.</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getLoginPrefs")]
        public byte[] getLoginPrefsProxy()
        {
            return null;
        }

        /// <summary>
        /// Gets the a tree of all the users organizations visible to that user if any,
        /// otherwise it is empty.
        ///</summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        /// <returns>a OrgTreeDTO.</returns
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getOrgTree")]
        public byte[] getOrgTreeProxy()
        {
            return null;
        }
		
		/// <summary>
		/// Inserts a new organization with related users in the DB.
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgDTO">organization to insert</param>
		/// <returns>the generated organization ID</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.insertOrg")]
		public byte[] insertOrgProxy() {
			return null;
        }
		
		/// <summary>
		/// Updates an organization with the related users .
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgDTO">organization to update</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updateOrg")]
		public byte[] updateOrgProxy() {
			return null;			
		}

		/// <summary>
		/// Gets an organization by ID, only if this user may see it.
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgId">organization ID</param>
		/// <returns>organization info</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getOrgById")]
		public byte[] getOrgByIdProxy() {
			return null;			
		}

		/// <summary>
		/// Marks an organization deleted
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgId">organization ID</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.markOrgDeleted")]
		public byte[] markOrgDeletedProxy() {
            return null;
		}

		/// <summary>
		/// <p>Inserts a new user to a given organization.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgUserDTO">user to insert</param>
		/// <param name="orgId">the parent organization ID</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.insertOrgUser")]
		public byte[] insertOrgUserProxy() {
			return null;
		}

		/// <summary>
		/// <p>Update existing user in an organization.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="orgUserDTO">user to update</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updateOrgUser")]
		public byte[] updateOrgUserProxy() {
			return null;			
		}

		/// <summary>
		/// <p>Mark existing user entry as deleted.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="userId">the user ID</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.markUserDeleted")]
		public byte[] markUserDeletedProxy() {
            return null;
		}

		/// <summary>
		/// <p>Reinvites the specified user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="userId">the user ID</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.reinviteUser")]
		public byte[] reinviteUserProxy() {
            return null;
		}

		/// <summary>
		/// <p>Returns a list of this user's permanent contacts.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an array of ContactDTO objects</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getContacts")]
		public byte[] getContactsProxy() {
			return null;
		}

		/// <summary>
		/// <p>Adds a contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contact">the contact to insert (a new ContactId is generated and filled in here)</param>
        /// <returns>the new contact ID</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addContact")]
		public byte[] addContactProxy() {
			return null;
		}

        /// <summary>
        /// <p>Adds a group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="group">the group to insert (a new GroupId is generated and 
        /// filled in here)</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.addGroup")]
        public byte[] addGroupProxy() {
            return null;
        }

        /// <summary>
		/// <p>Updates a contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contact">the contact to update</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updateContact")]
		public byte[] updateContactProxy() {
			return null;
		}

        /// <summary>
        /// <p>Updates a group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="group">the group to update</param>
     [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.updateGroup")]
        public byte[] updateGroupProxy() {
            return null;
        }

        /// <summary>
        /// <p>Deletes the specified contact.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="contactId">the ID of the contact to delete</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.deleteContact")]
		public byte[] deleteContactProxy() {
			return null;
		}

        /// <summary>
        /// <p>Deletes the specified group.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="groupId">the ID of the group to delete</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
        "DotNetUtilityServicesHandler.deleteGroup")]
        public byte[] deleteGroupProxy() {
            return null;
        }

        /// <summary>
        /// <p>Returns a list of this user's groups.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <returns>an array of GroupDTO objects</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getGroups")]
        public byte[] getGroupsProxy() {
            return null;
        }

		/// <param name="authDTO">user current account status</param>
		/// <param name="userIds">array of strings</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.setUsersAllotment")]
		public byte[] setUsersAllotmentProxy() {
			return null;
		}

		/// <summary>
		/// <p>Inserts a scheduled transfer definition.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transfer">the transfer to insert</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addScheduledTransfer")]
		public byte[] addScheduledTransferProxy() {
			return null;
		}

		/// <summary>
		/// <p>Inserts a scheduled transfer History objects.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transferHistory">the transfer History to insert</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addScheduledTransferHistory")]
		public byte[] addScheduledTransferHistoryProxy() {
            return null;
		}

        /// <summary>
        /// <p>Update an existing scheduled transfer definition.</p>
        ///</summary>
        /// <param name="authDTO">user current account status</param>
        /// <param name="transfer">the transfer to update</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updateScheduledTransfer")]
        public byte[] updateScheduledTransferProxy() {
            return null;
        }

		/// <summary>
		/// <p>Deletes a scheduled transfer definition.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="transferId">the ID of the transfer to delete</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.deleteScheduledTransfer")]
		public byte[] deleteScheduledTransferProxy() {
			return null;
		}

		/// <summary>
		/// <p>Returns a list of this user's scheduled transfer definitions.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an array of ScheduledTransferDTO objects</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getScheduledTransfers")]
        public byte[] getScheduledTransfersProxy()
        {
          return null; 
        }

        /// <summary>
        /// Done so that client can get the transfer object during the transfer process only.
        /// So that there shouldnt be much delay.
        /// </summary>
        /// <param name="authDTO">This DTO contains authentication data.</param>
        ///<returns>
        ///  StorageTransferDTO containing the file information and the current chunk of data.
        /// </returns> 
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getStorageTransfer")]
        public byte[] getStorageTransferProxy() {
            return null;
        }

		/// <summary>
		/// <p>Add a set of files and folders to a scheduled transfer.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="parentFolder">the folder these files belong to</param>
		/// <param name="scheduledTransferId">the scheduled transfer these belong to</param>
        /// <param name="fsObjects">the files and folders to add</param>
        /// <param name="transferId">the current transfer Id </param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addScheduledTransferObjects")]
        public byte[] addScheduledTransferObjectsProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Gets the transfer folder belonging to the user and the specified scheduled transfer.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="newFolder">the scheduled transfer whose folder to get. Note the folder may not exist yet,
		/// in which case this method will create and return it</param>
		/// <returns>a FSFolderObjectDTO for the transfer folder</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getTransferFolder")]
        public byte[] getTransferFolderProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Inserts a permanent credit card for this user and the specified card id.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="card">the credit card to add</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addCreditCard")]
        public byte[] addCreditCardProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Deletes the specified card id for this user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="cardId">the credit card to delete</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.deleteCreditCard")]
        public byte[] deleteCreditCardProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Inserts a secondary email address for this user.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="email">the address to add</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.addEmailAddress")]
        public byte[] addEmailAddressProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Deletes the specified email address.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="addressId">the ID of the email address to delete</param>
		/// <param name="confirmDelete">pass in false on the first attempt, which will return either a null
		/// String if there are no dependancies, or else a message explaining the dependancies; if the client
		/// now asks the user if they want ot continue or not and the response is Yes, call this method again
		/// with confirmDelete = true to force deletion</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.deleteEmailAddress")]
        public byte[] deleteEmailAddressProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Gets information about this user's account.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>a UserDTO</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getUser")]
        public byte[] getUserProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Updates the specified user in the database.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="user">the info to use to update the existing record; the ID specified determines which record</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updateUser")]
        public byte[] updateUserProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Cancels the user account.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.cancelAccount")]
        public byte[] cancelAccountProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Gets a list of pricing plans.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an ArrayList of PricingPlanDTO objects</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getPricingPlans")]
        public byte[] getPricingPlansProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Makes an address the primary one for this user</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="addressId">the address which should be promoted</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updatePrimaryEmailAddress")]
        public byte[] updatePrimaryEmailAddressProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Gets a list of countries.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>an ArrayList of CountryDTO objects</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getCountries")]
        public byte[] getCountriesProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Calculates a refund for the remaining part of the current month if switching plans.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <returns>a the credit amount</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getProratedPlanCredit")]
        public byte[] getProratedPlanCreditProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Moves user to a new plan.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="newPlanId">the ID of the new plan</param>
		/// <param name="cost">the cost to use for this plan; ignored for most plan types, must be 0 for a Standard plan</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updatePricingPlan")]
        public byte[] updatePricingPlanProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Chanes the user's primary credit card.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="cardId">an ID of one of this users credit cards (may be a temp card) which to promote to primary</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.updatePrimaryCreditCard")]
        public byte[] updatePrimaryCreditCardProxy()
        {
            return null;
        }

		/// <summary>
		/// <p>Gets a single pricing plan info record.</p>
		///</summary>
		/// <param name="authDTO">user current account status</param>
		/// <param name="planId">the ID of the plan to load</param>
		/// <returns>a PricingPlanDTO object</returns>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.getPricingPlan")]
        public byte[] getPricingPlanProxy()
        {
            return null;
        }

        /// <summary>
        /// Sends a one time password over email to a user account that is 
        /// secured by single sign-on (SSO).
        /// </summary>
        /// <param name="userName">The name of the user that the 
        /// temporary password is going to</param>
        /// <param name="password">NOT USED, leave NULL Or blank</param>
        /// <param name="orgKey">The unique id in terms of an organization</param>
        /// <param name="viaSMS">Boolean if true will send one time password via SMS on cell phone</param>
        /// <param name="viaEmail">Boolean if true will send one time passworf via email</param>
    [CookComputing.XmlRpc.XmlRpcMethodAttribute(
    	"DotNetUtilityServicesHandler.sendOneTimePassword")]
        public byte[] sendOneTimePasswordProxy()
        {
            // The remote name is fixed by the attribute string, and the body only returns null.
            return null;
        }

	}
}
