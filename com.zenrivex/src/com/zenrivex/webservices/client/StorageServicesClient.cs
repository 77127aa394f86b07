/*
 * Wraps each remote storage operation in a static method that packs its arguments into a
 * WSParameters list. The method hands that list and a method-name string to callMethod on one
 * shared instance, then casts the returned object where a result is expected. init must run first:
 * it stores the product version on ClientBase, builds the single instance through the private
 * constructor, and points its Url at the server name plus the servlet suffix. The second half
 * declares parameterless methods that return null and carry an XML-RPC method attribute naming a
 * DotNetStorageServicesHandler entry. Each name string a static wrapper passes to callMethod
 * matches the tail of one of these attribute names.
 */
using System;
using System.Collections;
using com.zenrivex.common.entity.collab.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.entity.product.dto;

namespace com.zenrivex.webservices.client {
	/// <summary>
	/// The inherited members xStream, callMethod, Url and productVersionDTO come from ClientBase or
	/// above. Every public operation is static and goes through the single instance held in myself.
	/// </summary>
	public class StorageServicesClient : ClientBase {
		//########################################################################
		// WS METHOD CALLS
		//########################################################################

		public static void init(String serverName, ProductVersionDTO productVersion) {
			// productVersionDTO is a static member reached through ClientBase, so any other class
			// deriving from ClientBase sees this same value. Calling init again overwrites it for
			// all of them.
			ClientBase.productVersionDTO=productVersion;
			// Replaces any instance from an earlier init. Until init has run once, myself stays
			// null and every wrapper below passes null to callMethod.
			myself = new StorageServicesClient();
			// The two strings are joined with no separator, so any slash must already end
			// serverName: "srv/" gives "srv/StorageServicesServlet", while "srv" gives
			// "srvStorageServicesServlet". Url is computed only here, so changing the server later
			// needs another init.
			myself.Url=serverName+STORAGE_SERVLET;
		}

		// allow contstructor call only in init
		private StorageServicesClient() {
		}

		/// <summary>
		/// Every wrapper follows this shape. It builds a fresh WSParameters on the shared xStream
		/// for each call, so no argument list is reused between calls, and it adds the AuthDTO
		/// first except in markStorageTransferItemSent.
		/// </summary>
		public static System.Collections.ArrayList getResumeableStorageItems(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			// Arguments are positional: the order of the Add calls is the order sent. Reordering
			// them changes what the remote side receives even when the code still compiles.
			parameters.Add(authDTO);
			// A reference cast like this lets a null result through as null, but a result of any
			// other type throws InvalidCastException.
			return (System.Collections.ArrayList) callMethod(myself, "getResumeableStorageItems", parameters);
		}
		public static System.Collections.ArrayList getFolderContents(AuthDTO authDTO, FSFolderObjectDTO folderDTO)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderDTO);
			return (System.Collections.ArrayList) callMethod(myself,"getFolderContents", parameters);
		}
		/// <summary>
		/// Same call shape as getFolderContents with the folder password appended as a third,
		/// string argument.
		/// </summary>
		public static System.Collections.ArrayList getProtectedFolderContents(AuthDTO authDTO, FSFolderObjectDTO folderDTO, String password) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderDTO);
			parameters.Add(password);
			return (System.Collections.ArrayList) callMethod(myself, "getProtectedFolderContents", parameters);
		}
		
		public static System.Collections.ArrayList getStorageRoots(AuthDTO authDTO)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			return (System.Collections.ArrayList) callMethod(myself,"getStorageRoots", parameters);
		}
		/// <summary>
		/// Sends the parent folder before the object list, the same order copyFSObjects uses and
		/// the reverse of moveFSObjects. The result is a StorageTransferDTO rather than a list.
		/// </summary>
		public static StorageTransferDTO addFSObjects(AuthDTO authDTO, FSFolderObjectDTO parentFolder, System.Collections.ArrayList fsObjects)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(fsObjects);
			return (StorageTransferDTO) callMethod(myself,"addFSObjects",parameters);
		}
		/// <summary>
		/// The value callMethod returns is discarded, so the caller gets nothing back about which
		/// objects were deleted.
		/// </summary>
		public static void deleteFSObjects(AuthDTO authDTO, System.Collections.ArrayList fsObjects)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsObjects);
			callMethod(myself,"deleteFSObjects",parameters);
		}
		public static void moveFSObjects(AuthDTO authDTO, System.Collections.ArrayList fsObjects, FSFolderObjectDTO parentFolder)
		{
			WSParameters parameters=new WSParameters(xStream);
			parameters.Add(authDTO);
			// The object list goes before the target folder here, unlike addFSObjects and
			// copyFSObjects, which send the folder first.
			parameters.Add(fsObjects);
			parameters.Add(parentFolder);
			callMethod(myself,"moveFSObjects",parameters);
		}
		/// <summary>
		/// The new name is sent as a plain string after the object; the list that comes back is
		/// passed to the caller uncast beyond ArrayList.
		/// </summary>
		public static System.Collections.ArrayList renameFSObject(AuthDTO authDTO, FSObjectDTO fsObject, String newObjectName)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsObject);
			parameters.Add(newObjectName);
			return (System.Collections.ArrayList) callMethod(myself,"renameFSObject", parameters);
		}
		public static long saveCollabComment(AuthDTO authDTO, CollabDiscussionDTO cdDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(cdDTO);
			// Unboxing to long needs a boxed Int64 exactly: a boxed Int32 throws
			// InvalidCastException and a null result throws NullReferenceException.
			return (long) callMethod(myself, "saveCollabComment", parameters);
		}
		/// <summary>
		/// Sends the whole PushPinDTO and returns the DTO the remote side sends back, which may
		/// differ from the one passed in.
		/// </summary>
		public static PushPinDTO savePushPin(AuthDTO authDTO, PushPinDTO pushPinDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(pushPinDTO);
			return (PushPinDTO) callMethod(myself, "savePushPin", parameters);
		}
		public static void updatePushPinComment(AuthDTO authDTO, long pushPinId, String comment) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// pushPinId is boxed as an Int64 when added, so the remote side receives a long rather
			// than an int.
			parameters.Add(pushPinId);
			parameters.Add(comment);
			callMethod(myself, "updatePushPinComment", parameters);
		}
		public static void deletePushPin(AuthDTO authDTO, long pushPinId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(pushPinId);
			callMethod(myself, "deletePushPin", parameters);
		}
		/// <summary>
		/// collabId and fsoId are both long, so swapping them at a call site compiles without
		/// warning but sends the ids in the wrong slots.
		/// </summary>
		public static CollabFileDTO getCollabById(AuthDTO authDTO, long collabId, long fsoId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(collabId);
			parameters.Add(fsoId);
			return (CollabFileDTO) callMethod(myself, "getCollabById", parameters);
		}
		public static CollabDTO getCollabDetails(AuthDTO authDTO, long collabId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(collabId);
			return (CollabDTO) callMethod(myself, "getCollabDetails", parameters);
		}
		/// <summary>
		/// Sends id, name and participant list in that order. The ArrayList result is returned as
		/// received.
		/// </summary>
		public static ArrayList editCollab(AuthDTO authDTO, long collabId, String collabName, ArrayList collabParticipants) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(collabId);
			parameters.Add(collabName);
			parameters.Add(collabParticipants);
			return (ArrayList) callMethod(myself, "editCollab", parameters);
		}
		public static ShareDTO getShareDetails(AuthDTO authDTO, long shareId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(shareId);
			return (ShareDTO) callMethod(myself, "getShareDetails", parameters);
		}
		/// <summary>
		/// The writeable flag sits between the name and the participant list, the same order
		/// shareFolder uses for its arguments.
		/// </summary>
		public static ArrayList editShare(AuthDTO authDTO, long shareId, String shareName, bool isWriteable, ArrayList shareParticipants) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(shareId);
			parameters.Add(shareName);
			parameters.Add(isWriteable);
			parameters.Add(shareParticipants);
			return (ArrayList) callMethod(myself, "editShare", parameters);
		}

		/// <summary>
		/// Method to hit the storageServices getstoragemetrcis
		/// </summary>
		public static StorageMetricsDTO getStorageMetrics(AuthDTO authDTO)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// The cast happens before the size check, so a result of another type fails here with
			// InvalidCastException.
			StorageMetricsDTO storageMetricsDTO=(StorageMetricsDTO) callMethod(myself,"getStorageMetrics", parameters);
			// A zero storage size is turned into a null return, so callers test for null rather
			// than for size. For example, a reply with StorageSize 0 yields null, while
			// StorageSize 1024 returns the DTO unchanged.
			if(storageMetricsDTO.StorageSize==0)
				storageMetricsDTO=null;
			return storageMetricsDTO;
		}
		/// <summary>
		/// Method to hit the storage services getstoragedetails
		/// </summary>
		public static WSSendPackageDTO getStorageDetails(AuthDTO authDTO)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// The second argument is a fixed literal the caller cannot choose. It is boxed as
			// Int32, not long; getStorageDetailsByStorageItem is the variant that sends a
			// StorageItemDTO in this slot.
			parameters.Add(0);
			return (WSSendPackageDTO) callMethod(myself,"getStorageDetails",parameters);
		}
		public static WSSendPackageDTO getStorageDetailsByStorageItem(AuthDTO authDTO, StorageItemDTO item)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(item);
			return (WSSendPackageDTO) callMethod(myself,"getStorageDetailsByStorageItem",parameters);
		}

		/// <summary>
		/// Method to hit the storage services getStorageListeners
		/// </summary>
		public static ArrayList getStorageListeners(AuthDTO authDTO, long serverId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			// serverId is boxed as a long after the AuthDTO; the listener list is returned as an
			// ArrayList.
			parameters.Add(serverId);
			return (ArrayList) callMethod(myself,"getStorageListeners",parameters);
		}

		/// <summary>
		/// Sends folder id, share name, writeable flag and recipients in that order. The bool is
		/// boxed as Boolean.
		/// </summary>
		public static ArrayList shareFolder(AuthDTO authDTO, long fsoId, String shareName, bool shareWriteable, ArrayList shareRecipients)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsoId);
			parameters.Add(shareName);
			parameters.Add(shareWriteable);
			parameters.Add(shareRecipients);
			return (ArrayList) callMethod(myself,"shareFolder", parameters);
		}
		public static bool updateShareWriteableFlag(AuthDTO authDTO, long shareId, bool isWriteableame)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(shareId);
			parameters.Add(isWriteableame);
			// Unboxing to bool throws NullReferenceException on a null result and
			// InvalidCastException on any non-Boolean result.
			return (bool) callMethod(myself,"updateShareWriteableFlag",parameters);
		}
		public static ArrayList unShareFolder(AuthDTO authDTO, long fsoId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsoId);
			// Only the folder id is sent; the returned list is passed back unchanged.
			return (ArrayList) callMethod(myself,"unShareFolder", parameters);
		}
		public static void addFolderPassword(AuthDTO authDTO, long folderId, String password) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderId);
			parameters.Add(password);
			// Nothing is returned, so whether the password was stored cannot be read from this
			// call's result.
			callMethod(myself, "addFolderPassword", parameters);
		}
		public static ArrayList getPasswordProtectedFolders(AuthDTO authDTO) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			return (ArrayList) callMethod(myself, "getPasswordProtectedFolders", parameters);
		}
		/// <summary>
		/// The caller must supply the current password. removeFolderPasswordByAdmin sends only the
		/// folder id.
		/// </summary>
		public static bool removeFolderPassword(AuthDTO authDTO, long folderId, String password) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderId);
			parameters.Add(password);
			// The result is unboxed to bool before being returned; the local variable adds no
			// other step.
			bool result = (bool) callMethod(myself, "removeFolderPassword", parameters);
			return result;
		}
		public static bool removeFolderPasswordByAdmin(AuthDTO authDTO, long folderId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderId);
			// Differs from removeFolderPassword only in omitting the password argument and in the
			// remote method name.
			bool result = (bool) callMethod(myself, "removeFolderPasswordByAdmin", parameters);
			return result;
		}
		/// <summary>
		/// Unlike the other password calls, this one returns a list instead of a bool or nothing.
		/// </summary>
		public static ArrayList changeFolderPassword(AuthDTO authDTO, long folderId, String password) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderId);
			parameters.Add(password);
			return (ArrayList) callMethod(myself, "changeFolderPassword", parameters);
		}
		/// <summary>
		/// A false result is returned to the caller as is; nothing here throws on a mismatch.
		/// </summary>
		public static bool validateFolderPassword(AuthDTO authDTO, long folderId, String password) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(folderId);
			parameters.Add(password);
			return (bool) callMethod(myself, "validateFolderPassword", parameters);
		}
		/// <summary>
		/// Same argument order as shareFolder without the writeable flag: folder id, name, then
		/// recipients.
		/// </summary>
		public static ArrayList collaborateFolder(AuthDTO authDTO, long fsoId, String collabName, ArrayList collabRecipients) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsoId);
			parameters.Add(collabName);
			parameters.Add(collabRecipients);
			return (ArrayList) callMethod(myself, "collaborateFolder", parameters);
		}
		/// <summary>
		/// Mirrors unShareFolder: only the folder id is sent and the returned list is passed back.
		/// </summary>
		public static ArrayList unCollaborateFolder(AuthDTO authDTO, long fsoId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(fsoId);
			return (ArrayList) callMethod(myself, "unCollaborateFolder", parameters);
		}
		/// <summary>
		/// The download objects are sent before the target directory string, and the reply is cast
		/// to StorageTransferDTO.
		/// </summary>
		public static StorageTransferDTO createDownload(AuthDTO authDTO, ArrayList downloadObjects, String targetDir)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(downloadObjects);
			parameters.Add(targetDir);
			return (StorageTransferDTO) callMethod(myself, "createDownload", parameters);
		}
		/// <summary>
		/// Sends only the storage item id after the AuthDTO and unboxes a bool reply.
		/// </summary>
		public static bool markStorageItemEncrypting(AuthDTO authDTO, long storageItemId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			return (bool) callMethod(myself,"markStorageItemEncrypting", parameters);
		}
		/// <summary>
		/// Five arguments go in this fixed order. tmpFileSize and tmpFileCrc are both long, so
		/// swapping them at a call site compiles silently.
		/// </summary>
		public static bool markStorageItemEncrypted(AuthDTO authDTO, long storageItemId, String tmpFileName, long tmpFileSize, long tmpFileCrc)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			parameters.Add(tmpFileName);
			parameters.Add(tmpFileSize);
			parameters.Add(tmpFileCrc);
			return (bool) callMethod(myself,"markStorageItemEncrypted", parameters);
		}
		/// <summary>
		/// The CRC is carried in a long and sent after the item id.
		/// </summary>
		public static bool setStorageItemFileCRC(AuthDTO authDTO, long storageItemId, long fileCRC)
		{
			WSParameters parameters=new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			parameters.Add(fileCRC);
			return (bool) callMethod(myself,"setStorageItemFileCRC",parameters);
		}
		public static bool markStorageItemSending(AuthDTO authDTO, long storageItemId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			return (bool) callMethod(myself,"markStorageItemSending", parameters);
		}
		/// <summary>
		/// Besides the item id it sends the parent folder DTO and a new temporary file name, in
		/// that order.
		/// </summary>
		public static bool markStorageItemCopied(AuthDTO authDTO, long storageItemId, FSFolderObjectDTO parentFolder, String newTmpFileName)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			parameters.Add(parentFolder);
			parameters.Add(newTmpFileName);
			return (bool) callMethod(myself,"markStorageItemCopied", parameters);
		}
		/// <summary>
		/// Same shape as markStorageItemSending: AuthDTO, item id, bool reply.
		/// </summary>
		public static bool markStorageItemFailed(AuthDTO authDTO, long storageItemId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			return (bool) callMethod(myself,"markStorageItemFailed", parameters);
		}
		/// <summary>
		/// statusId is boxed as Int32 and goes before downloadId, which is boxed as Int64.
		/// </summary>
		public static bool setDownloadRecordStatus(AuthDTO authDTO, int statusId, long downloadId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(statusId);
			parameters.Add(downloadId);
			return (bool) callMethod(myself,"setDownloadRecordStatus", parameters);
		}
		/// <summary>
		/// The name precedes the download id, matching the status-before-id order of
		/// setDownloadRecordStatus.
		/// </summary>
		public static bool setDownloadTmpFileName(AuthDTO authDTO, String name, long downloadId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(name);
			parameters.Add(downloadId);
			return (bool) callMethod(myself,"setDownloadTmpFileName", parameters);
		}
		/// <summary>
		/// Same argument order as addFSObjects, but the reply is cast to ArrayList rather than
		/// StorageTransferDTO.
		/// </summary>
		public static System.Collections.ArrayList copyFSObjects(AuthDTO authDTO, FSFolderObjectDTO parentFolder, System.Collections.ArrayList fsObjects)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(fsObjects);
			return (System.Collections.ArrayList) callMethod(myself,"copyFSObjects",parameters);
		}
		/// <summary>
		/// Five arguments in a fixed order: package name, address list, comment, then object list.
		/// The two ArrayLists sit in separate slots, so passing them the other way round still
		/// compiles.
		/// </summary>
		public static void sendFromStorage(AuthDTO authDTO, String pkgName, ArrayList emailAddresses, String comment, ArrayList fsObjects) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(pkgName);
			parameters.Add(emailAddresses);
			parameters.Add(comment);
			parameters.Add(fsObjects);
			callMethod(myself, "sendFromStorage", parameters);
		}
		/// <summary>
		/// transferId is boxed as long; the bool reply is unboxed directly.
		/// </summary>
		public static bool markTransferComplete(AuthDTO authDTO, long transferId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferId);
			return (bool) callMethod(myself,"markTransferComplete", parameters);
		}
		/// <summary>
		/// Same shape as markTransferComplete with a different remote name.
		/// </summary>
		public static bool deleteTransfer(AuthDTO authDTO, long transferId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferId);
			return (bool) callMethod(myself,"deleteTransfer", parameters);
		}
		/// <summary>
		/// transactionId is a string here, unlike the long ids used elsewhere, and the pass phrase
		/// follows it.
		/// </summary>
		public static void receiveToStorage(AuthDTO authDTO, String transactionId, String passPhrase) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transactionId);
			parameters.Add(passPhrase);
			callMethod(myself, "receiveToStorage", parameters);
		}
		/// <summary>
		/// The transfer id is added last, after the folder and the object list, and the reply is
		/// unboxed to long.
		/// </summary>
		public static long addTransferObjects(AuthDTO authDTO, FSFolderObjectDTO parentFolder, ArrayList fsObjects, long transferId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(fsObjects);
			parameters.Add(transferId);
			return (long) callMethod(myself, "addTransferObjects", parameters);
		}
		/// <summary>
		/// Sends both folder DTOs, parent first, and returns the folder DTO the remote side replies
		/// with.
		/// </summary>
		public static FSFolderObjectDTO addTransferFolder(AuthDTO authDTO, FSFolderObjectDTO parentFolder, FSFolderObjectDTO newFolder) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(newFolder);
			return (FSFolderObjectDTO) callMethod(myself, "addTransferFolder", parameters);
		}
		/// <summary>
		/// The reply is discarded, so this method has no return value that tells whether the space
		/// suffices.
		/// </summary>
		public static void checkAvailableSpace(AuthDTO authDTO, FSFolderObjectDTO parentFolder, long transferSize) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(parentFolder);
			parameters.Add(transferSize);
			callMethod(myself, "checkAvailableSpace", parameters);
		}
		/// <summary>
		/// chunkSize and chunkIndex are both int and go before the bool flag; swapping the two ints
		/// compiles silently.
		/// </summary>
		public static StorageTransferDTO getStorageTransfer(AuthDTO authDTO, long transferId, int chunkSize, int chunkIndex, bool checkRemainingSize) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferId);
			parameters.Add(chunkSize);
			parameters.Add(chunkIndex);
			parameters.Add(checkRemainingSize);
			return (StorageTransferDTO) callMethod(myself, "getStorageTransfer", parameters);
		}
		/// <summary>
		/// storageItemId precedes storageTransferItemId, both long.
		/// </summary>
		public static bool markStorageItemSent(AuthDTO authDTO, long storageItemId, long storageTransferItemId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(storageItemId);
			parameters.Add(storageTransferItemId);
			return (bool) callMethod(myself,"markStorageItemSent", parameters);
		}
		/// <summary>
		/// The only wrapper that sends no AuthDTO; the remote call receives just the transfer item
		/// id.
		/// </summary>
		public static bool markStorageTransferItemSent(long storageTransferItemId)
		{
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(storageTransferItemId);
			return (bool) callMethod(myself,"markStorageTransferItemSent", parameters);
		}
		/// <summary>
		/// Same arguments as deleteTransfer, sent under a different remote name.
		/// </summary>
		public static bool deleteTransferItems(AuthDTO authDTO, long transferId) {
			WSParameters parameters = new WSParameters(xStream);
			parameters.Add(authDTO);
			parameters.Add(transferId);
			return (bool) callMethod(myself,"deleteTransferItems", parameters);
		}
		//########################################################################
		// WS METHOD PROXY DEFINITIONS
		//########################################################################

		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getResumeableStorageItems")]
		public byte[] getResumeableStorageItemsProxy()
		{
			// Each proxy takes no parameters and returns null. Its attribute binds it to a remote
			// name of the form DotNetStorageServicesHandler.operation, whose tail equals the
			// string its static wrapper passes to callMethod.
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getFolderContents")]
		public byte[] getFolderContentsProxy()
		{
			// Adding an operation means adding both a static wrapper and a proxy like this one
			// whose attribute name ends with the same string.
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getProtectedFolderContents")]
		public byte[] getProtectedFolderContentsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageRoots")]
		public byte[] getStorageRootsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.addFSObjects")]
		public byte[] addFSObjectsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.deleteFSObjects")]
		public byte[] deleteFSObjectsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.moveFSObjects")]
		public byte[] moveFSObjectsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.renameFSObject")]
		public byte[] renameFSObjectProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.saveCollabComment")]
		public byte[] saveCollabCommentProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.savePushPin")]
		public byte[] savePushPinProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.updatePushPinComment")]
		public byte[] updatePushPinCommentProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.deletePushPin")]
		public byte[] deletePushPinProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getCollabById")]
		public byte[] getCollabByIdProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getCollabDetails")]
		public byte[] getCollabDetailsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.editCollab")]
		public byte[] editCollabProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getShareDetails")]
		public byte[] getShareDetailsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.editShare")]
		public byte[] editShareProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageMetrics")]
		public byte[] getStorageMetricsProxy()
		{
			// Pairs with getStorageMetrics, whose zero-size check is applied to the reply on the
			// client side only.
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageDetails")]
		public byte[] getStorageDetailsProxy()
		{
			// Pairs with getStorageDetails, which always sends the fixed Int32 second argument.
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageDetailsByStorageItem")]
		public byte[] getStorageDetailsByStorageItemProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageListeners")]
		public byte[] getStorageListenersProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.shareFolder")]
		public byte[] shareFolderProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.updateShareWriteableFlag")]
		public byte[] updateShareWriteableFlagProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.unShareFolder")]
		public byte[] unShareFolderProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.addFolderPassword")]
		public byte[] addFolderPasswordProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getPasswordProtectedFolders")]
		public byte[] getPasswordProtectedFoldersProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.removeFolderPassword")]
		public byte[] removeFolderPasswordProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.removeFolderPasswordByAdmin")]
		public byte[] removeFolderPasswordByAdminProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.changeFolderPassword")]
		public byte[] changeFolderPasswordProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.validateFolderPassword")]
		public byte[] validateFolderPasswordProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.collaborateFolder")]
		public byte[] collaborateFolderProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.unCollaborateFolder")]
		public byte[] unCollaborateFolderProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.createDownload")]
		public byte[] createDownloadProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemEncrypting")]
		public byte[] markStorageItemEncryptingProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemEncrypted")]
		public byte[] markStorageItemEncryptedProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.setStorageItemFileCRC")]
		public byte[] setStorageItemFileCRCProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemSending")]
		public byte[] markStorageItemSendingProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemCopied")]
		public byte[] markStorageItemCopiedProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemFailed")]
		public byte[] markStorageItemFailedProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.setDownloadRecordStatus")]
		public byte[] setDownloadRecordStatusProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.setDownloadTmpFileName")]
		public byte[] setDownloadTmpFileNameProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.copyFSObjects")]
		public byte[] copyFSObjectsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.sendFromStorage")]
		public byte[] sendFromStorageProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markTransferComplete")]
		public byte[] markTransferCompleteProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.deleteTransfer")]
		public byte[] deleteTransferProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.receiveToStorage")]
		public byte[] receiveToStorageProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.addTransferObjects")]
		public byte[] addTransferObjectsProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.addTransferFolder")]
		public byte[] addTransferFolderProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.checkAvailableSpace")]
		public byte[] checkAvailableSpaceProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.getStorageTransfer")]
		public byte[] getStorageTransferProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageItemSent")]
		public byte[] markStorageItemSentProxy()
		{
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.markStorageTransferItemSent")]
		public byte[] markStorageTransferItemSentProxy()
		{
			// Pairs with markStorageTransferItemSent, the one wrapper sending no AuthDTO.
			return null;
		}
		[CookComputing.XmlRpc.XmlRpcMethodAttribute("DotNetStorageServicesHandler.deleteTransferItems")]
		public byte[] deleteTransferItemsProxy()
		{
			// Pairs with deleteTransferItems.
			return null;
		}
		/// <summary>
		/// Appended to serverName in init. It is not readonly, but a later change affects only
		/// later init calls.
		/// </summary>
		private static String STORAGE_SERVLET="StorageServicesServlet";
		/// <summary>
		/// Stays null until init; every static wrapper reads this field.
		/// </summary>
		private static StorageServicesClient myself=null;
	}
}
