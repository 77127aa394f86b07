using System;
using System.Collections;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.collab.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.webservices.client;

namespace com.zenrivex.api.transfer.webservices
{
	
	/// <summary>
	/// Wraps the remote storage calls made through StorageServicesClient. Every member passes the
	/// stored authDTO, or a caller-supplied AuthDTO, to that client. It then turns the service's
	/// exceptions into the library's LC exception types, so callers only need to handle those. Each
	/// catch for a specific service exception must stay above the catch for Exception. C# rejects a
	/// catch clause that can never be reached because an earlier clause already catches a base
	/// type.
	/// </summary>
	public class WSStorage
	{
        /// <summary>
        /// Credentials sent with almost every remote call. They are set once in the constructor and
        /// never refreshed here, so an expired session shows up as LCAuthenticationException on the
        /// next call.
        /// </summary>
        internal AuthDTO authDTO;
        /// <summary>
        /// Kept only for reference. The client is pointed at this address by the init call in the
        /// constructor, not by reading this field.
        /// </summary>
        internal String webServicesURL = null;
        internal ProductVersionDTO versionDTO;

        /// <summary>
        /// Every read of this property makes a new remote call; nothing is cached. Treat it as an
        /// operation that can throw, not as a cheap getter.
        /// </summary>
        public virtual ArrayList ResumeableStorageItems
        {
            get
            {
                ArrayList resumableStorageList = null;
                try
                {
                    // The list comes back as the client returns it, with no null or empty check.
                    // Callers must handle both cases.
                    resumableStorageList = StorageServicesClient.getResumeableStorageItems(authDTO);
                }
                catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
                {
                    // Only the message is carried over, so the original service exception and its
                    // stack trace are lost. The general case below wraps the whole exception
                    // instead.
                    throw new LCAuthenticationException(e.Message);
                }
                catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
                {
                    throw new LCWebservicesUnavailableException(e.Message);
                }
                catch (Exception e)
                {
                    // Anything not matched above, including errors on the client side, ends up
                    // here. Callers therefore never see a raw exception from this getter.
                    throw new LCException(e);
                }
                return resumableStorageList;
            }
        }

        /// <summary>
        /// Like the other properties, this makes a remote call on each read. Two reads in a row may
        /// return different details.
        /// </summary>
        public virtual WSSendPackageDTO StorageDetails
        {
            get
            {
                WSSendPackageDTO storageDetails = null;
                try
                {
                    storageDetails = StorageServicesClient.getStorageDetails(authDTO);
                }
                catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
                {
                    throw new LCAuthenticationException(e.Message);
                }
                catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
                {
                    throw new LCWebservicesUnavailableException(e.Message);
                }
                catch (Exception e)
                {
                    throw new LCException(e);
                }
                return storageDetails;
            }
        }

        /// <summary>
        /// Makes a fresh remote call on each read. Read it once into a local variable when several
        /// figures from the same snapshot are needed.
        /// </summary>
        public virtual StorageMetricsDTO StorageMetrics
        {
            get
            {
                StorageMetricsDTO metrics = null;
                try
                {
                    metrics = StorageServicesClient.getStorageMetrics(authDTO);
                }
                catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
                {
                    throw new LCAuthenticationException(e.Message);
                }
                catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
                {
                    throw new LCWebservicesUnavailableException(e.Message);
                }
                catch (Exception e)
                {
                    throw new LCException(e);
                }
                return metrics;
            }

        }

        /// <summary>
        /// Makes a remote call on each read. The returned list is not kept by this class.
        /// </summary>
        public virtual ArrayList StorageRoots
        {
            get
            {
                ArrayList storageRoots = null;
                try
                {
                    storageRoots = StorageServicesClient.getStorageRoots(authDTO);
                }
                catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
                {
                    throw new LCAuthenticationException(e.Message);
                }
                catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
                {
                    throw new LCWebservicesUnavailableException(e.Message);
                }
                catch (Exception e)
                {
                    throw new LCException(e);
                }
                return storageRoots;
            }
        }

        /// <summary>
        /// StorageServicesClient is called by its type name, so init sets up the client itself
        /// rather than this instance. Creating a second WSStorage with another address or version
        /// calls init again with those values. If init throws, the constructor fails before authDTO
        /// is stored.
        /// </summary>
        public WSStorage(String webServicesURL, AuthDTO authDTO, ProductVersionDTO versionDTO)
        {
            this.webServicesURL = webServicesURL;
            StorageServicesClient.init(webServicesURL, versionDTO);
            this.authDTO = authDTO;
            this.versionDTO = versionDTO;
        }

        /// <summary>
        /// Only parentFSObject and fsObjects reach the service; fsObjectID is not sent. Unlike
        /// addFSObjects, this method does not map insufficient-storage, resource or data-integrity
        /// errors to their own types, so those arrive as a plain LCException.
        /// </summary>
        public virtual StorageTransferDTO addFile(long fsObjectID, FSFolderObjectDTO parentFSObject, ArrayList fsObjects)
        {
            StorageTransferDTO storageTransferDTO = null;
            try
            {
                storageTransferDTO = StorageServicesClient.addFSObjects(authDTO, parentFSObject, fsObjects);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return storageTransferDTO;
        }

        /// <summary>
        /// This is the only call apart from the add methods that maps DataIntegrityException to its
        /// own type. A move the service rejects for integrity reasons can be told apart from other
        /// failures.
        /// </summary>
        public virtual void  moveFSObjects(ArrayList fsObjects, FSFolderObjectDTO newParentFolder)
        {
            try
            {
                StorageServicesClient.moveFSObjects(authDTO, fsObjects, newParentFolder);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.DataIntegrityException e)
            {
                throw new LCDataIntegrityException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return;
        }
            
        /// <summary>
        /// Returns the list the service sends back after the rename, not just the renamed object.
        /// The list may hold more than one entry.
        /// </summary>
        public virtual ArrayList renameFSObject(FSObjectDTO fsObject, String newName)
        {
            ArrayList fsObjects = null;
            try
            {
                fsObjects = StorageServicesClient.renameFSObject(authDTO, fsObject, newName);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return fsObjects;
        }

        /// <summary>
        /// Add fs objects to user's default storage 
        /// </summary>
        /// <param name="fsObjects">List of objects to add</param>
        /// <returns>StorageTransferDTO the result from the add operation including list of user's storage roots and
        /// folder tree structure from the add operation</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception>
        /// 
        public virtual StorageTransferDTO addFSObjects(FSFolderObjectDTO parentFolder, ArrayList fsObjects)
        {
            StorageTransferDTO storageTransferDTO = null;
            try
            {
                storageTransferDTO = StorageServicesClient.addFSObjects(authDTO, parentFolder, fsObjects);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.ResourceUnavailableException e)
            {
                throw new LCResourceUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.DataIntegrityException e)
            {
                throw new LCDataIntegrityException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return storageTransferDTO;
        }

        /// <summary>
        /// Copy fs objects to a given destination 
        /// </summary>
        /// <param name="fsObjects">List of objects to copy</param>
        /// <returns>ArrayList of FSFolderObjectDTO the result from the copy operation 
        /// including list of top level folders copied (could be more than 1)</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception>
        /// 
        public virtual ArrayList copyFSObjects(FSFolderObjectDTO parentFolder, ArrayList fsObjects)
        {
            // Copy maps insufficient storage but not data-integrity or resource errors. Those
            // reach the caller as a plain LCException.
            ArrayList fsObjectList = null;
            try
            {
                fsObjectList = StorageServicesClient.copyFSObjects(authDTO, parentFolder, fsObjects);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return fsObjectList;
        }

        /// <summary>
        /// Delete fs objects from storage 
        /// </summary>
        /// <param name="fsObjects">List of objects to delete</param>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual void  deleteFSObjects(ArrayList fsObjects)
        {
            try
            {
                // Returns nothing, so a successful return only means the service did not throw. No
                // count of deleted objects is given back.
                StorageServicesClient.deleteFSObjects(authDTO, fsObjects);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return ;
        }

        /// <summary>
        /// Gets the listeners to this server
        /// </summary>
        /// <param name="serverId">ID of server</param>
        /// <returns>ArrayList of StorageServerListenerDTO</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList getStorageListeners(long serverId)
        {
            ArrayList serverListeners = null;
            try
            {
                // serverId is passed to the service as given, with no check here; zero or an
                // unknown ID is for the service to judge.
                serverListeners = StorageServicesClient.getStorageListeners(authDTO, serverId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return serverListeners;
        }

        /// <summary>
        /// Gets the storage details ... enables the sending of files in storage
        /// </summary>
        /// <param name="item">The storage item to get the details for</param>
        /// <returns>WSSendPackageDTO </returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual WSSendPackageDTO getStorageDetailsByStorageItem(StorageItemDTO item)
        {
            WSSendPackageDTO pkgDTO = null;
            try
            {
                // The item is forwarded as given. A null item goes to the client unchanged, and
                // any failure that causes is wrapped as LCException.
                pkgDTO = StorageServicesClient.getStorageDetailsByStorageItem(authDTO, item);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return pkgDTO;
        }

        /// <summary>
        /// Marks the given sharedFolder to be unshared and returns the new share list
        /// </summary>
        /// <param name="fsoId"> - id of the sharedFolder FSObject</param>
        /// <returns> - ArrayList of StorageSharesDTO objects</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList unShareFolder(long fsoId)
        {
            ArrayList storageShareList = null;
            try
            {
                // The result is the full share list after the change, so callers should replace
                // their cached list rather than remove one entry.
                storageShareList = StorageServicesClient.unShareFolder(authDTO, fsoId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return storageShareList;
        }

        /// <summary>
        /// Share the folder to the designated recipients and return the new share list
        /// </summary>
        /// <param name="fsoId"> - folder to shared ID </param>
        /// <param name="shareName"> - display name for the shared folder</param>
        /// <param name="isWriteable"> - if true then shared folder is read/write otherwise read only</param>
        /// <param name="shareRecipients"> - array of email addresses of the recipients for the
        /// 								shared folder</param>
        /// <returns> - ArrayList of StorageSharesDTO objects</returns> 
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList shareFolder(long fsoId, String shareName, bool isWriteable, ArrayList shareRecipients)
        {
            ArrayList sharedFolder = null;
            try
            {
                // shareRecipients is forwarded untouched. Duplicate or empty entries are left for
                // the service to accept or reject.
                sharedFolder = StorageServicesClient.shareFolder(authDTO, fsoId, shareName, isWriteable, shareRecipients);	
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return sharedFolder;
        }

        /// <summary>
        /// Modifies the writeable flag for a given share for existing recipients
        /// </summary>
        /// <param name="shareId"> id of the share to modify</param>
        /// <param name="isWriteable"> true if share should be writeable otherwise false</param>
        /// <returns> true if write flag was updated otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool updateShareWriteableFlag(long shareId, bool isWriteable)
        {
            bool isUpdated = false;
            try
            {
                // A false result means the service did not update the flag without throwing an
                // error. Callers must check the return value, not rely on the absence of an
                // exception.
                bool updateResult = StorageServicesClient.updateShareWriteableFlag(authDTO, shareId, isWriteable);
                isUpdated = updateResult;
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isUpdated;
        }

        /// <summary>
        /// Marks the given collaboratedFolder to be uncollaborated and returns the new share list
        /// </summary>
        /// <param name="fsoId"> - id of the collabFiles FSObject</param>
        /// <returns> - ArrayList of CollabDTO objects</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList unCollaborateFolder(long fsoId)
        {
            ArrayList collaboratedFolders = null;
            try
            {
                // Returns the full collab list after the change, in the same way unShareFolder
                // returns the share list.
                collaboratedFolders = StorageServicesClient.unCollaborateFolder(authDTO, fsoId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return collaboratedFolders;
        }

        /// <summary>
        /// Gets the Password Protected Folders
        /// </summary>
        /// <returns>ArrayList of StoragePasswordProtectedFolderDTO objects</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList getPasswordProtectedFolders(AuthDTO userAuthDTO)
        {
            ArrayList folders = null;
            try
            {
                folders = StorageServicesClient.getPasswordProtectedFolders(userAuthDTO);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return folders;
        }

        /// <summary>
        /// Adds a password to a folder and puts it into PasswordProtected state
        /// </summary>
        /// <param name="folderId">ID of the folder to add password to</param>
        /// <param name="password">Password to add</param>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual void  addFolderPassword(long folderId, String password)
        {
            try
            {
                // Returns nothing. Success is shown only by the lack of an exception.
                StorageServicesClient.addFolderPassword(authDTO, folderId, password);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return ;
        }

        /// <summary>
        /// Removes the folder password and puts it back to normal storage
        /// </summary>
        /// <param name="folderId"> id of the folder to remove password from</param>
        /// <param name="password"> password to remove from folder</param>
        /// <returns> true if folder was normalized otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool removeFolderPassword(long folderId, String password)
        {
            try
            {
                // The result is returned from inside the try block. A false value means the
                // password was not removed, for example because it did not match, and is not
                // turned into an exception.
                return StorageServicesClient.removeFolderPassword(authDTO, folderId, password);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
        }

        /// <summary>
        /// Removes the folder password and puts it back to normal storage
        /// </summary>
        /// <param name="userAuthDTO"> authentication of the user owning the folder</param>
        /// <param name="folderId"> id of the folder to remove password from</param>
        /// <returns> true if folder was normalized otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool removeFolderPasswordByAdmin(AuthDTO userAuthDTO, long folderId)
        {
            try
            {
                return StorageServicesClient.removeFolderPasswordByAdmin(userAuthDTO, folderId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
        }

        /// <summary>
        /// Changes the current password for a folder to a new one
        /// </summary>
        /// <param name="folderId"> id of the folder to change password for</param>
        /// <param name="password"> password to change</param>
        /// <returns> new password protected folder if changed</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList changeFolderPassword(long folderId, String password)
        {
            ArrayList folders = null;
            try
            {
                // The service returns a list, even though only one folder is changed.
                folders = StorageServicesClient.changeFolderPassword(authDTO, folderId, password);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return folders;
        }

        /// <summary>
        /// Validates if a folder is password protected with the given password
        /// </summary>
        /// <param name="folderId"> id of the folder to validate password for</param>
        /// <param name="password">password to validate</param>
        /// <returns>true if folder is password protected and password provided matches otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool validateFolderPassword(long folderId, String password)
        {
            bool isValid = false;
            try
            {
                // False covers both a folder with no password and a wrong password. Callers cannot
                // tell those two cases apart from this result.
                bool validateResult = StorageServicesClient.validateFolderPassword(authDTO, folderId, password);
                isValid = validateResult;
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isValid;
        }

        /// <summary>
        /// Marks the given folder to be collaborated and returns the new collab list
        /// </summary>
        /// <param name="fsoId"> - id of the folder to collaborate</param>
        /// <param name="collabName"> - display name for the collab folder</param>
        /// <param name="collabRecipients"> - array of email addresses of the recipients for the
        /// 								collab folder</param>
        /// <returns> - ArrayList of CollabDTO objects</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList collaborateFolder(long fsoId, String collabName, ArrayList collabRecipients)
        {
            ArrayList collaborateFolderList = null;
            try
            {
                // Returns the full collab list after the change, not only the new collab.
                collaborateFolderList = StorageServicesClient.collaborateFolder(authDTO, fsoId, collabName, collabRecipients);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return collaborateFolderList;
        }

        /// <summary>
        /// Gets the collab file with the given fsoId
        /// </summary>
        /// <param name="collabId">The id of the collab object</param>
        /// <param name="fsoId">The FSObjectID being viewed.  This is the fsoId 
        /// that will be returned in the CollabFileDTO</param>
        /// <returns>CollabFileDTO collabFileDTO - CollabFileDTO of the collabFile requested</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual CollabFileDTO getCollabById(long collabId, long fsoId)
        {
            CollabFileDTO updatedCollabFileDTO = null;
            try
            {
                // The fsoId is passed through so the returned CollabFileDTO refers to the object
                // being viewed, not only to the collab.
                updatedCollabFileDTO = StorageServicesClient.getCollabById(authDTO, collabId, fsoId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return updatedCollabFileDTO;
        }

        /// <summary>
        /// Gets the details of a collab
        /// </summary>
        /// <param name="collabId">The id of the collab object</param>
        /// <returns>CollabDTO collabDTO - the collab details</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual CollabDTO getCollabDetails(long collabId)
        {
            CollabDTO collabDTO = null;
            try
            {
                collabDTO = StorageServicesClient.getCollabDetails(authDTO, collabId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return collabDTO;
        }

        /// <summary>
        /// Edits the collab name and its list of recipients
        /// </summary>
        /// <param name="collabId">The collab being edited</param>
        /// <param name="collabName">The new collab name</param>
        /// <param name="collabRecipients">The new list of collab members</param>
        /// <returns>An array of collab dtos with the updated collab</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList editCollab(long collabId, String collabName, ArrayList collabRecipients)
        {
            ArrayList collabList = null;
            try
            {
                // Replaces both the name and the recipient list in one call. Passing the old
                // recipients is needed to keep them.
                collabList = StorageServicesClient.editCollab(authDTO, collabId, collabName, collabRecipients);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return collabList;
        }

        /// <summary>
        /// Gets the details of a single share
        /// </summary>
        /// <param name="shareId">The identifier for a share</param>
        /// <returns>ShareDTO</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception>
        public virtual ShareDTO getShareDetails(long shareId)
        {
            ShareDTO shareDTO = null;
            try
            {
                shareDTO = StorageServicesClient.getShareDetails(authDTO, shareId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return shareDTO;
        }

        /// <summary>
        /// Edits the share name and its list of recipients
        /// </summary>
        /// <param name="shareId">The share being edited</param>
        /// <param name="shareName">The new share name</param>
        /// <param name="isWriteable">If the share is writeable or not</param>
        /// <param name="shareRecipients">The new list of shares members</param>
        /// <returns>An array of share dtos with the updated share</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual ArrayList editShare(long shareId, String shareName, bool isWriteable, ArrayList shareRecipients)
        {
            ArrayList shareList = null;
            try
            {
                // Name, writeable flag and recipients are all sent together, so every argument
                // must carry the intended final value, not just the field being changed.
                shareList = StorageServicesClient.editShare(authDTO, shareId, shareName, isWriteable, shareRecipients);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return shareList;
        }

        /// <summary>
        /// Saves a Collab Comment
        /// </summary>
        /// <param name="collabDiscDTO">The comment to send to the collab</param>
        /// <returns>long - the discussionId of the new Collab comment</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual long saveCollabComment(CollabDiscussionDTO collabDiscDTO)
        {
            // Stays 0 only if the call throws, and in that case the method throws too. A returned
            // 0 therefore comes from the service itself.
            long discussionId = 0;
            try
            {
                discussionId = StorageServicesClient.saveCollabComment(authDTO, collabDiscDTO);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return discussionId;
        }

        /// <summary>
        /// Saves a Collab PushPin
        /// </summary>
        /// <param name="pushPinDTO">PushPinDTO of the new push pin to save</param>
        /// <returns>PushPinDTO The PushPinDTO with the push pin id added</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual PushPinDTO savePushPin(PushPinDTO pushPinDTO)
        {
            PushPinDTO returnPushPinDTO = null;
            try
            {
                // The returned DTO, not the one passed in, carries the new push pin ID. Callers
                // should keep the returned object.
                returnPushPinDTO = StorageServicesClient.savePushPin(authDTO, pushPinDTO);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return returnPushPinDTO;
        }

        /// <summary>
        /// Update a push pin comment
        /// </summary>
        /// <param name="pushPinId">The push pin id to update</param>
        /// <param name="comment">The updated comment</param>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual void  updatePushPinComment(long pushPinId, String comment)
        {
            try
            {
                StorageServicesClient.updatePushPinComment(authDTO, pushPinId, comment);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return ;
        }

        /// <summary>
        /// Delete a push pin
        /// </summary>
        /// <param name="pushPinId">The push pin id to delete</param>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual void  deletePushPin(long pushPinId)
        {
            try
            {
                StorageServicesClient.deletePushPin(authDTO, pushPinId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return ;
        }

        /// <summary>
        /// Creates a new storage transfer for a download
        /// </summary>
        /// <param name="downloadRecords">ArrayList of <tt>StorageDownloadRecordDTO</tt> objects </param> 
        /// <param name="targetDir">The targetDir to download to</param>
        /// <returns><tt>StorageTransferDTO</tt> the result from the call</returns>
        /// <Exception cref="com.zenrivex.common.webservices.exceptions.WSException"></Exception> 
        public virtual StorageTransferDTO createDownload(ArrayList downloadRecords, String targetDir)
        {
            StorageTransferDTO transferDTO = null;
            try
            {
                // targetDir is forwarded as a plain string, and no path checks are done here.
                transferDTO = StorageServicesClient.createDownload(authDTO, downloadRecords, targetDir);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return transferDTO;
        }

        /// <summary>
        /// Mark the given storage item as having started Encrypting/Packaging
        /// </summary>
        /// <param name="storageItemId">storage item to mark as encrypting</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool filePackaging(long storageItemId)
        {
            bool isMarked = false;
            try
            {
                // Maps to markStorageItemEncrypting; the public name and the client name differ.
                isMarked = StorageServicesClient.markStorageItemEncrypting(authDTO, storageItemId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isMarked;
        }

        /// <summary>
        /// Sets the storage item's File CRC prior to encrypting/Packaging
        /// </summary>
        /// <param name="storageItemId">Id of storage item to set file CRC value</param>
        /// <param name="fileCRC">CRC value to use</param>
        /// <returns>True if file CRC value is successfully set otherwise false</returns> 
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool setStorageItemFileCRC(long storageItemId, long fileCRC)
        {
            bool isSet = false;
            try 
            {
                bool setResult = StorageServicesClient.setStorageItemFileCRC(authDTO, storageItemId, fileCRC);
                isSet = setResult;
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isSet;
        }

        /// <summary>
        /// Marks the given storage item as having completed the encrypting/Packaging operation
        /// </summary>
        /// <param name="storageItemId">storage item to mark as encrypted</param>
        /// <param name="tempFileName">temp name given to encrypted file for sending</param>
        /// <param name="tempFileSize">size of the encrypted file</param>
        /// <param name="tempFileCRC">CRC value of the encrypted file</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool filePackaged(long storageItemId, String tempFileName, long tempFileSize, long tempFileCRC)
        {
            bool isMarked = false;
            try
            {
                isMarked = StorageServicesClient.markStorageItemEncrypted(authDTO, storageItemId, tempFileName, tempFileSize, tempFileCRC);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isMarked;
        }

        /// <summary>
        /// Marks the given storage item as having started to be sent
        /// </summary>
        /// <param name="storageItemId">storage item to mark as sending</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool fileSending(long storageItemId)
        {
            bool isMarked = false;
            try
            {
                isMarked = StorageServicesClient.markStorageItemSending(authDTO, storageItemId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isMarked;
        }

        /// <summary>
        /// Sets the status of a download record
        /// </summary>
        /// <param name="statusId">statusID to set to</param>
        /// <param name="downloadId">the download record's Id</param>
        /// <returns>true if the record was successfully updated otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool setDownloadRecordStatus(int statusId, long downloadId)
        {
            bool isSet = false;
            try 
            {
                // statusId is passed as a raw int with no range check. Its meaning is decided by
                // the service.
                bool setResult = StorageServicesClient.setDownloadRecordStatus(authDTO, statusId, downloadId);
                isSet = setResult;
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isSet;
        }

        /// <summary>
        /// Sets the name of a download tmp file name
        /// </summary>
        /// <param name="name">The temp file name for the download file</param>
        /// <param name="downloadId">the download record's Id</param>
        /// <returns>true if the record was successfully updated otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool setDownloadTmpFileName(String name, long downloadId)
        {
            bool isSet = false;
            try 
            {
                bool setResult = StorageServicesClient.setDownloadTmpFileName(authDTO, name, downloadId);
                isSet = setResult;
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isSet;
        }

        /// <summary>
        /// Gets the contents of a given FSFolderObject
        /// 
        /// </summary>
        /// <param name="folderDTO"> <tt>com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO</tt></param>
        /// <returns><tt>ArrayList</tt> of <tt>com.zenrivex.common.entity.fsobject.dto.FSObjectDTO</tt> objects 
        /// from the current folder</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual ArrayList getFolderContents(FSFolderObjectDTO folderDTO)
        {
            ArrayList folders = null;
            try
            {
                folders = StorageServicesClient.getFolderContents(authDTO, folderDTO);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.UnauthorizedAccessException)
            {
                throw new LCAuthenticationException();
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return folders;
        }

        /// <summary>
        /// Gets the contents of a given password protected FSFolderObject
        /// 
        /// </summary>
        /// <param name="folderDTO"> <tt>com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO</tt></param>
        /// <param name="password"> password string of folder</param> 
        /// <returns><tt>ArrayList</tt> of <tt>com.zenrivex.common.entity.fsobject.dto.FSObjectDTO</tt> objects 
        /// from the current folder</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual ArrayList getFolderContents(FSFolderObjectDTO folderDTO, String password)
        {
            ArrayList folders = null;
            try
            {
                folders = StorageServicesClient.getProtectedFolderContents(authDTO, folderDTO, password);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.UnauthorizedAccessException)
            {
                // No message is passed on, unlike the InvalidUserException case above. Callers
                // cannot use the message to tell the two causes apart.
                throw new LCAuthenticationException();
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return folders;
        }	

        /// <summary>
        /// Send fsObjects from storage
        /// </summary>
        /// <param name="pkgName">The name of the package</param>
        /// <param name="emailAddresses">Email addresses to send package to</param>
        /// <param name="comment">Message to send with the package</param>
        /// <param name="fsObjects">List of objects to send</param>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual void  sendFromStorage(String pkgName, ArrayList emailAddresses, System.String comment, ArrayList fsObjects)
        {
            try
            {
                StorageServicesClient.sendFromStorage(authDTO, pkgName, emailAddresses, comment, fsObjects);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.NoFilesToSendException e)
            {
                throw new LCNoFilesToTransferException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
        }

        /// <summary>
        /// Marks the given transfer as being complete, effectively setting its state to <tt>TransferStateIds.TRANSFER_STATE_COMPLETE</tt>
        /// 
        /// </summary>
        /// <param name="transferId">ID of transfer</param>
        /// <returns>True if operation successful otherwise false</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual bool markTransferComplete(long transferId)
        {
            bool isUpdateSuccessful = false;
            try
            {
                // The result is the service's reply. False means the state was not changed even
                // though no error was raised.
                isUpdateSuccessful = StorageServicesClient.markTransferComplete(authDTO, transferId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Sets the given transfer to be deleted, effectively setting its state to <tt>TransferStateIds.TRANSFER_STATE_DELETED</tt>
        /// 
        /// </summary>
        /// <param name="transferId">ID of transfer</param>
        /// <returns>True if operation successful otherwise false</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual bool deleteTransfer(long transferId)
        {
            bool isUpdateSuccessful = false;
            try
            {
                // This deletes the transfer. deleteTransferItems below works on the items that
                // belong to a transfer.
                isUpdateSuccessful = StorageServicesClient.deleteTransfer(authDTO, transferId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isUpdateSuccessful;
        }

        /// <summary>
        /// Receives a package to storage using the transaction Id and decrypts with the provided password
        /// </summary>
        /// <param name="transactionId">- transactionId</param>
        /// <param name="passPhrase">- cleartextPassword</param>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception>
        public virtual void  receiveToStorage(System.String transactionId, System.String passPhrase)
        {
            try
            {
                if (passPhrase == null)
                    passPhrase = ""; // Convert null to empty string to prevent webservice exception
                StorageServicesClient.receiveToStorage(authDTO, transactionId, passPhrase);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.PackageAlreadyDownloadedException pade)
            {
                throw new LCPackageDownloadedException(pade.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.PackageDeletedException pdele)
            {
                throw new LCPackageDeletedException(pdele.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.PackageExpiredException pexpe)
            {
                throw new LCPackageExpiredException(pexpe.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WSException wse)
            {
                // The message and the original exception are both kept, so the inner exception is
                // still available to callers.
                throw new LCException(wse.Message, (Exception) wse);
            }
        }

        /// <summary>
        /// Adds fs objects to a given transfer and check for the space available
        /// </summary>
        /// 
        /// <param name="fsObjects">List of objects to add</param>
        /// <param name="transferId">the transfer Id</param>
        /// <returns>long transferId</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual long addTransferObjects(FSFolderObjectDTO parentFolder, ArrayList fsObjects, long transferId)
        {
            long storageTransferId = 0;
            try
            {
                storageTransferId = StorageServicesClient.addTransferObjects(authDTO, parentFolder, fsObjects, transferId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.ResourceUnavailableException e)
            {
                throw new LCResourceUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.DataIntegrityException e)
            {
                throw new LCDataIntegrityException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return storageTransferId;
        }

        /// <summary>
        /// Adds a new folder (add to storage)
        /// </summary>
        /// <param name="newFolder">New folder is of type <tt>com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO</tt></param>
        /// <returns>transferFolderDTO - returns a new transfer FSFolderObjectDTO with the 
        /// FSObjectId for parenting. Returns null if model fails to set fsObject</returns>
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual FSFolderObjectDTO addTransferFolder(FSFolderObjectDTO parentFolder, FSFolderObjectDTO newFolder)
        {
            FSFolderObjectDTO transferFolderDTO = null;
            try
            {
                transferFolderDTO = StorageServicesClient.addTransferFolder(authDTO, parentFolder, newFolder);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.ResourceUnavailableException e)
            {
                throw new LCResourceUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.DataIntegrityException e)
            {
                throw new LCDataIntegrityException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return transferFolderDTO;
        }

        /// <summary>
        /// Check the available space for a shared or collab folder
        /// </summary>
        /// <param name="parentFolder">parent folder object</param> 
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual void  checkAvailableSpace(FSFolderObjectDTO parentFolder, long transferSize)
        {
            try
            {
                StorageServicesClient.checkAvailableSpace(authDTO, parentFolder, transferSize);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.ResourceUnavailableException e)
            {
                throw new LCResourceUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.DataIntegrityException e)
            {
                throw new LCDataIntegrityException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
        }

        /// <summary>
        /// Gets transfer data using the given transferId
        /// </summary>
        /// <param name="transferId">id of transfer</param>
        /// <param name="chunkSize">size of chunks to return, in bytes</param>
        /// <returns>StorageTransferDTO the result from the call</returns> 
        /// <throws>  com.zenrivex.common.webservices.exceptions.WSException </throws>
        public virtual StorageTransferDTO getTransfer(long transferId, int chunkSize, int chunkIndex, bool checkRemainingSize)
        {
            StorageTransferDTO storageTransferDTO = null;
            try
            {
                storageTransferDTO = StorageServicesClient.getStorageTransfer(authDTO, transferId, chunkSize, chunkIndex, checkRemainingSize);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.InsufficientStorageException e)
            {
                throw new LCInsufficientStorageException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return storageTransferDTO;
        }

        /// <summary>
        /// Marks the given storage item as having sent
        /// </summary>
        /// <param name="storageItemId">storage item to mark as sent</param> 
        /// <param name="storageTransferItemId">storage transfer item id</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool markStorageItemSent(long storageItemId, long storageTransferItemId)
        {
            // Takes both the storage item and its transfer item, whereas
            // markStorageTransferItemSent takes only the transfer item.
            bool isMarked = false;
            try
            {
                isMarked = StorageServicesClient.markStorageItemSent(authDTO, storageItemId, storageTransferItemId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isMarked;
        }

        /// <summary>
        /// Marks the given storageTransferItem as having sent
        /// </summary>
        /// <param name="storageTransferItemId">storage transfer item id</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool markStorageTransferItemSent(long storageTransferItemId)
        {
            bool isMarked = false;
            try
            {
                // This is the only call in the class that sends no AuthDTO; only the item ID
                // reaches the client.
                isMarked = StorageServicesClient.markStorageTransferItemSent(storageTransferItemId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isMarked;
        }

        /// <summary>
        /// Marks all storage transfer items associated with the transferId as deleted
        /// </summary>
        /// <param name="transferId">transfer Id</param>
        /// <returns> true if successful otherwise false</returns>
        /// <exception cref="com.zenrivex.common.webservices.exceptions.WSException"></exception> 
        public virtual bool deleteTransferItems(long transferId)
        {
            bool isDeleted = false;
            try
            {
                // Works on every item of the given transfer, not a single item.
                isDeleted = StorageServicesClient.deleteTransferItems(authDTO, transferId);
            }
            catch (com.zenrivex.common.webservices.exceptions.InvalidUserException e)
            {
                throw new LCAuthenticationException(e.Message);
            }
            catch (com.zenrivex.common.webservices.exceptions.WebServicesUnavailableException e)
            {
                throw new LCWebservicesUnavailableException(e.Message);
            }
            catch (Exception e)
            {
                throw new LCException(e);
            }
            return isDeleted;
        }
	}
}
