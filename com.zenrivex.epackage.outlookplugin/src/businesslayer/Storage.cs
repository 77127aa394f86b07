/*
 * Builds tree nodes for the storage view from a transfer API and wraps the storage operations:
 * copy, delete, rename, new folder, upload, share, folder passwords, send and download. Each
 * operation asks ApiObject for a new API client built from the runtime configuration, makes its
 * remote call, and most then re-list a parent folder through GetFolderContents. That listing
 * replaces the static arrlstNodecollection, which the view reads afterwards. The parameterless
 * overloads take their arguments from the static arrlstParameters list by position, so callers
 * must fill that list in the order each method expects before calling. Most errors are logged and
 * swallowed; some methods return false, the upload methods also show a message box, and
 * GetFolderContents rethrows four exception types to its caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Threading;
using com.zenrivex.api.transfer;
using com.zenrivex.common.entity.fsobject.dto;
using Microsoft.Win32;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.api.transfer.exception;
using static com.commons.logger;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
    /// <summary>
    /// This class forms the business layer for the storage view.
    /// </summary>
    public class Storage
    {
        /// <summary>
        /// Holds the root folder list returned by StorageRoots in GetStorageTree; RenameFile,
        /// ShareItem, EditShare and RemoveShare overwrite it with whatever their API call returns.
        /// </summary>
        public ArrayList arrlstStorageTree;

        /// <summary>
        /// Progress handlers are created fresh for each transfer and handed to ApiObject, so only
        /// the client used to resume a transfer reports progress to the progress bar or list-view
        /// cell.
        /// </summary>
        ReceivePackageHandler receivehandller = null;
        StorageSendProgressHandler sendhandller = null;
        /// <summary>
        /// Static output of every listing method: a list of TreeNode objects that is replaced, not
        /// appended to, on each refresh, and is shared by all Storage instances.
        /// </summary>
        public static ArrayList arrlstNodecollection;

        /// <summary>
        /// Static positional argument list read by the parameterless overloads; each wrapper below
        /// notes which index it reads, and a missing index throws ArgumentOutOfRangeException in
        /// that wrapper.
        /// </summary>
        public static ArrayList arrlstParameters;
        public static bool firstTime = true;
        /// <summary>
        /// Static scratch value for a folder password: set from PasswordList just before a
        /// protected listing and cleared afterwards, set by ValidatePassword when a password is
        /// accepted, and set to a fixed marker string when GetFolderContents meets a protected
        /// share parent.
        /// </summary>
        public static string Password = "";
        /// <summary>
        /// Holds ProtectedFolderPassword entries; lookups compare NodeName with the folder's
        /// FolderName using case-sensitive string equality, and a protected folder with no matching
        /// entry is not listed at all.
        /// </summary>
        public ArrayList PasswordList = new ArrayList();

        /// <summary>
        /// This stores the sharing information for each nodes in the tree form
        /// </summary>
        public ShareDTO share;

        /// <summary>
        /// This stores the current storage folder information which is currently clicked by the user
        /// </summary>
        public FSFolderObjectDTO currentFsoID;

        /// <summary>
        /// The method gives the number of ShareMembers.
        /// </summary>
        public int shareCount;

        /// <summary>
        /// This is for folderFileOption
        /// </summary>
        public static int folderFileOption = -1;

        /// <summary>
        /// This will hold for the sendpackage from storage.
        /// </summary>
        public static ArrayList arrLstSendStorage = new ArrayList();

        /// <summary>
        /// Stores the parent share members. 
        /// </summary>
        public static ArrayList arrlstParentShareMember = new ArrayList();

        /// <summary>
        /// Value 'true' is set when same share member is added
        /// </summary>
        public bool exists;

        /// <summary>
        /// Read by ApiObject on every call for the service URL, user name, password and
        /// organisation key, so each new client uses the values held at that moment.
        /// </summary>
        private com.zenrivex.epackage.outlookplugin.config.runtimeconfigdata configData = null;

        /// <summary>
        /// This is for protected pass word
        /// </summary>
        public class ProtectedFolderPassword
        {
            /// <summary>
            ///  This method holds for the NodeName
            /// </summary>
            public string NodeName;
            /// <summary>
            ///  This method holds for the NodePassword
            /// </summary>
            public string NodePassword;
            public int status = 0;

        }
        
        /// <summary>
        /// Thread for updating the progress bar.
        /// </summary>
        public static Thread objThrdUpdateProgressbarlstView = null;

        /// <summary>
        /// Thread start for updating the lstviewprogress bar.
        /// </summary>
        public static ThreadStart objThrdStartUpdateProgresslstView = null;

        /// <summary>
        /// This method is for constructor. It stores the runtime configuration data.
        /// </summary>
        /// <param name="configVar">This parameter holds the runtime configuration data</param>
        public Storage(ref com.zenrivex.epackage.outlookplugin.config.runtimeconfigdata configVar)
        {
            // The configuration is only stored here; no client is created until the first
            // operation calls ApiObject.
            configData = configVar;
        }

        

        #region StorageTree
        /// <summary>
        /// Gets the Storage Tree details by calling the api
        /// </summary>
        public void GetStorageTree()
        {

            // Parent share ids are gathered as folders are listed, so the list is emptied before a
            // new tree is built; otherwise ids from an earlier tree would mark new nodes as share
            // children.
            arrlstParentShareMember.Clear();

            // All exception types are logged and swallowed here, including the four that
            // GetFolderContents rethrows, so the caller sees only whatever nodes were added to
            // arrlstNodecollection before the failure.
            try
            {
                //To get initial topnodes of Storage Tree
                arrlstStorageTree = new System.Collections.ArrayList();
                // Replaced before the API call, so a failing call leaves the view with an empty or
                // partial node list rather than the previous tree.
                arrlstNodecollection = new System.Collections.ArrayList();

                // The list created above is discarded; a null result skips the loop and leaves
                // arrlstNodecollection empty.
                arrlstStorageTree = ApiObject(null,null).StorageRoots;
                if (arrlstStorageTree != null)
                {
                    for (int i = 0; i < arrlstStorageTree.Count; i++)//creating tree structure based on ArrayList
                    {
                        // Every root is treated as a folder; if one is not, the cast or the
                        // property reads below throw, the loop stops, and only the roots already
                        // added stay in arrlstNodecollection.
                        FSObjectDTO fsObject = arrlstStorageTree[i] as FSObjectDTO;

                        TreeNode SuperNode = new TreeNode();

                        com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO folderobj = (FSFolderObjectDTO)fsObject;

                        // The display name wins when present; otherwise the raw folder name is
                        // shown.
                        if (folderobj.DisplayName != null)
                            SuperNode.Text = folderobj.DisplayName;
                        else
                            SuperNode.Text = folderobj.FolderName;
                            // These image assignments sit outside the name if/else and run for
                            // every root; later checks may override them.
                            SuperNode.ImageIndex = 0;
                            SuperNode.SelectedImageIndex = 0;

                            // Position in the API's root order decides this icon: the second root
                            // gets image 5. The protection check runs after it, so a protected
                            // second root ends with image 6.
                            if (i == 1)//sent in API order
                            {
                                SuperNode.ImageIndex = 5;
                                SuperNode.SelectedImageIndex = 5;
                            }

                            if (folderobj.ProtectedFolder)
                            {
                                SuperNode.ImageIndex = 6;
                                SuperNode.SelectedImageIndex = 6;
                            }
                        // The DTO is kept in Tag so handlers can recover the folder from a clicked
                        // node.
                        SuperNode.Tag = fsObject;

                        // Roots get their first level of children at once; each child carries one
                        // placeholder node so it can be expanded later, and any exception from
                        // this listing is handled by the catch blocks of this method.
                        ArrayList arrFC = GetFolderContents(folderobj);
                        if (arrFC != null)
                        {
                            if (arrFC.Count > 0)
                            {
                                for (int cnt = 0; cnt < arrFC.Count; cnt++)
                                    SuperNode.Nodes.Add(arrFC[cnt] as TreeNode);
                            }
                        }
                        // Each root is added only after its children are attached, so a root whose
                        // listing throws is not added.
                        arrlstNodecollection.Add(SuperNode);
                    }
                }
            }
            catch (LCAuthenticationException exAuth)
            {
                log.Error("Storage Method GetStorageTree()", exAuth);
            }
            catch (LCWebservicesUnavailableException exWSA)
            {
                log.Error("Storage Method GetStorageTree()", exWSA);
            }
            catch (LCListenerUnavailableException exLL)
            {
                log.Error("Storage Method GetStorageTree()", exLL);
            }
            catch (LCCRCMismatchException exCrc)
            {
                log.Error("Storage Method GetStorageTree()", exCrc);
            }
            catch (LCCryptoClassNotFoundException exCry)
            {
                log.Error("Storage Method GetStorageTree()", exCry);
            }

            catch (LCInvalidProductVersionException ex)
            {
                log.Error("Storage Method GetStorageTree()", ex);
            }
            catch (LCInactiveProductException exInact)
            {
                log.Error("Storage Method GetStorageTree()", exInact);
            }
            catch (LCException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (Exception ex)
            {
                log.Error("Storage Method GetStorageTree()", ex);
            }

            finally
            {
                // Runs after every path, including the swallowed errors; the same pattern closes
                // every method below.
                GC.Collect();
            }
        }
        #endregion StorageTree
        #region GetSelectedNodeContent
        /// <summary>
        /// Gets the contents of the given folder by calling the api
        /// </summary>
        public ArrayList GetSelectedNodeContent(FSFolderObjectDTO folder1)

        {
            // Returns the raw API result rather than tree nodes; the listing code below treats
            // element 0 of such a result as the list of child DTOs.
            ArrayList arrFC = new ArrayList();
            
          // No try/catch in this method, so every API exception reaches the caller.
          if (folder1.ProtectedFolder != true)
            {
                 arrFC = ApiObject(null,null).getFolderContents(folder1);
            }
            else 
              {
                    // Every entry is checked; if several entries share the folder's name, each
                    // match makes a new call and the last one's result is returned. With no match
                    // the empty list from above is returned.
                    foreach (ProtectedFolderPassword protectedFolder in PasswordList)
                    {
                        if (protectedFolder.NodeName == folder1.FolderName)
                        {
                            Password = protectedFolder.NodePassword;
                            arrFC = ApiObject(null,null).getFolderContents(folder1, Password);
                        }
                    }
                    // The static password is cleared after the loop, so it does not keep a stored
                    // password once the listing is done.
                    Password = "";
                }


            return arrFC;
          }
        #endregion GetSelectedNodeContent
        #region AddItem

        #region GetFolderContents

        /// <summary>
        /// Lists one folder and turns each child DTO into a TreeNode whose icon depends on share,
        /// protection and display-name state, recording the share ids of parent shares in
        /// arrlstParentShareMember. Each returned node gets a blank child so it can be expanded.
        /// Four exception types are rethrown; all others are logged and the nodes built so far are
        /// returned.
        /// </summary>
        public ArrayList GetFolderContents(FSFolderObjectDTO folder1)
        {

            ArrayList arrFolderCont = new ArrayList();
            try
            {
                ArrayList fsObjectArr = new ArrayList();


                // Unprotected folders are listed with no password; protected ones need a matching
                // entry in PasswordList.
                if (folder1.ProtectedFolder != true)
                {
                    
                    fsObjectArr = ApiObject(null,null).getFolderContents(folder1);
                }
                else
                {
                    // Password is cleared at the end of every iteration, so after the loop it is
                    // empty; a matched entry's password is passed to the API call just before the
                    // reset.
                    foreach (ProtectedFolderPassword protectedFolder in PasswordList)
                    {
                        if (protectedFolder.NodeName == folder1.FolderName)
                        {
                            Password = protectedFolder.NodePassword;
                            fsObjectArr = ApiObject(null,null).getFolderContents(folder1, Password);
                        }
                        Password = "";
                    }
                }


                // The result is expected to hold the child list at index 0. A non-null empty
                // result, such as the new ArrayList left when no password entry matched, throws on
                // this index, is logged by the general handler, and yields an empty node list.
                if (fsObjectArr != null)
                {
                    ArrayList DRFolderCont = fsObjectArr[0] as ArrayList;
                    for (int j = 0; j < DRFolderCont.Count; j++)
                    {
                        // Each child is cast to a folder DTO; a child of another type ends the
                        // loop through the catch blocks, returning only the nodes built before it.
                        FSObjectDTO fsObject = DRFolderCont[j] as FSObjectDTO;

                        TreeNode fsoNode1 = new TreeNode();

                        com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO folderobj1 = (FSFolderObjectDTO)fsObject;

                        if (folderobj1.DisplayName != null)
                            fsoNode1.Text = folderobj1.DisplayName;
                        else
                            fsoNode1.Text = folderobj1.FolderName;

                        // A positive ShareId marks the folder as part of a share; its icon depends
                        // on whether that share id was already seen as a parent.
                        if (folderobj1.ShareId > 0)
                        {
                            exists = false;
                            // The parent-share search is skipped under a folder named "My Storage"
                            // (compared upper-cased, so any letter case matches), so every shared
                            // child there counts as a parent share. The if controls only the for
                            // loop below.
                            if(folder1.FolderName.ToUpper()!="MY STORAGE")
                            for (int k = 0; k < arrlstParentShareMember.Count; k++)
                            {
                                //If ShareId of node is matches with shareid (compared with the ShareId stored in arrlstParentShareMember) then node is child of shared node
                                if (folderobj1.ShareId.ToString() == arrlstParentShareMember[k].ToString())
                                {
                                    exists = true;
                                    break;
                                }
                            }

                            // A match means an ancestor with the same share was already listed, so
                            // the node gets the child-share icons 1 and 3 and its id is not added
                            // again.
                            if (exists == true)
                            {
                                //Child share nodes appear like this
                                fsoNode1.ImageIndex = 1;
                                fsoNode1.SelectedImageIndex = 3;

                            }
                            else if (exists == false && folderobj1.ProtectedFolder == true)
                            {
                                //Parent share node first condiation is used because it is possible for child node to be parent
                                //for further directories in that case we have to add that condition

                                //Add the protected node id to restrict the protection of the for the child  node
                                arrlstParentShareMember.Add(folderobj1.ShareId);
                                fsoNode1.ImageIndex = 6;
                                fsoNode1.SelectedImageIndex = 6;
                                // The static password is set to a fixed marker string here; it
                                // stays set until another method overwrites or clears it.
                                Password = "falsevalue";



                            }
                            else if (exists == false)
                            {
                                arrlstParentShareMember.Add(folderobj1.ShareId);
                                //Parent Share nodes appear like this	
                                fsoNode1.ImageIndex = 10;
                                fsoNode1.SelectedImageIndex = 10;
                            }
                       }
                       
                        else if (folderobj1.ProtectedFolder == true)
                        {
                            fsoNode1.ImageIndex = 6;
                            fsoNode1.SelectedImageIndex = 6;
                        }
                        else if ((folderobj1.DisplayName == null))
                        {
                            fsoNode1.SelectedImageIndex = 8;
                            fsoNode1.ImageIndex = 8;
                        }
                        else
                        {
                            fsoNode1.ImageIndex = 1;
                            fsoNode1.SelectedImageIndex = 3;
                        }

                        // Nodes whose display name equals "Scheduled Storage" are left out of the
                        // result; any share id recorded for such a node above stays in
                        // arrlstParentShareMember.
                        if (folderobj1.DisplayName != "Scheduled Storage")
                        {
                            fsoNode1.Tag = fsObject;

                            // The blank child makes the TreeView show an expand marker; the real
                            // children must be fetched by the caller when the node is expanded.
                            fsoNode1.Nodes.Add("");

                            arrFolderCont.Add(fsoNode1);
                        }
                    }
                }
            }
            catch (LCAuthenticationException excp)
            {
                // These four exception types are passed on to the caller; GetStorageTree and the
                // other callers then log them, while GetFolderContents() rethrows them again.
                throw excp;
            }
            catch (LCWebservicesUnavailableException excp)
            {
                throw excp;
            }
            catch (LCListenerUnavailableException excp)
            {
                throw excp;
            }
            catch (LCCRCMismatchException excp)
            {
                throw excp;
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                // The remaining exception types are logged and swallowed, and the method falls
                // through to return the nodes built before the failure.
                log.Error("Storage Method GetStorageTree()", excp);
            }

            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (LCException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (Exception ex)
            {
                log.Error("Storage Method GetStorageTree()", ex);
            }
            finally
            {
                GC.Collect();
            }
            // The returned list is never null; it is empty when nothing could be listed.
            return arrFolderCont;
        }

        #endregion GetFolderContents


        #region GetFolderContents1
        /// <summary>
        /// Gets the contents of the current folder by calling the api
        /// </summary>
        public void GetFolderContents()
        {

            try
            {
                FSFolderObjectDTO folder1 = currentFsoID;

                // The fresh list is overwritten at once by the listing result, so after this call
                // arrlstNodecollection is always the list GetFolderContents returned.
                arrlstNodecollection = new System.Collections.ArrayList();

                arrlstNodecollection = GetFolderContents(folder1);
            }

            catch (LCAuthenticationException excp)
            {
                // The same four exception types are passed on again to this method's caller;
                // others are logged.
                throw excp;
            }
            catch (LCWebservicesUnavailableException excp)
            {
                throw excp;
            }
            catch (LCListenerUnavailableException excp)
            {
                throw excp;
            }
            catch (LCCRCMismatchException excp)
            {
                throw excp;
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }

            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (LCException excp)
            {
                log.Error("Storage Method GetStorageTree()", excp);
            }
            catch (Exception ex)
            {
                log.Error("Storage Method GetStorageTree()", ex);
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion GetFolderContents1
        #endregion AddItemss

        #region DuplicateItem


        /// <summary>
        /// Reads arrlstParameters[0] as the list of items to copy and arrlstParameters[1] as the
        /// destination folder; a wrong type at either index arrives as null.
        /// </summary>
        public void DuplicateItem()
        {
            DuplicateItem(arrlstParameters[0] as ArrayList, arrlstParameters[1] as FSFolderObjectDTO);
        }

        /// <summary>
        /// To duplicate items
        /// </summary>
        /// <param name="fsObjects"></param>
        /// <param name="ParentFolder"></param>
        public void DuplicateItem(ArrayList fsObjects, FSFolderObjectDTO ParentFolder)
        {
            try
            {
                // Copies first and only then re-lists the destination, so a failed copy leaves
                // arrlstNodecollection as it was. Every exception, including those
                // GetFolderContents rethrows, is logged and swallowed.
                ApiObject(null,null).copyFSObjects(fsObjects, ParentFolder);
                arrlstNodecollection = GetFolderContents(ParentFolder);
            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (LCException excp)
            {
                log.Error("Storage DuplicateItem()", excp);
            }
            catch (Exception ex)
            {
                log.Error("Storage DuplicateItem()", ex);
            }
            finally
            {
                GC.Collect();

            }
        }

        #endregion DuplicateItem

        #region DeleteFile




        /// <summary>
        /// Reads arrlstParameters[0] as the items to delete; the overload below also reads
        /// arrlstParameters[1] as the folder to re-list.
        /// </summary>
        public bool DeleteFile()
        {
            if (DeleteFile(arrlstParameters[0] as ArrayList) == true)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// To delete the File
        /// </summary>
        /// <param name="fsObjects"></param>
        public bool DeleteFile(ArrayList fsObjects)
        {

            try
            {
                // Even when called with explicit items, the refresh uses arrlstParameters[1], so
                // that index must hold the parent folder. true means the delete call returned and
                // the listing did not rethrow; most listing errors are swallowed inside
                // GetFolderContents and still give true.
                ApiObject(null,null).deleteFSObjects(fsObjects);

                arrlstNodecollection = GetFolderContents(arrlstParameters[1] as FSFolderObjectDTO);
                return true;
            }

            catch (LCAuthenticationException excp)
            {
                // false can also come after a successful delete, when the refresh throws one of
                // the four rethrown types.
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }

            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (LCException excp)
            {
                log.Error("Storage Delete File", excp);
                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage Delete File", ex);
                return false;
            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion DeleteFile

        #region RenameFile

        /// <summary>
        /// Reads arrlstParameters[0] as the object to rename and arrlstParameters[1] as the new
        /// name; the overload reads arrlstParameters[2] as the folder to re-list.
        /// </summary>
        public void RenameFile()
        {
            RenameFile(arrlstParameters[0] as FSObjectDTO, arrlstParameters[1].ToString());
        }

        /// <summary>
        /// To rename the File
        /// </summary>
        /// <param name="fsObject"></param>
        /// <param name="newName"></param>
        public void RenameFile(FSObjectDTO fsObject, string newName)
        {

            try
            {
                // The API result replaces arrlstStorageTree; the folder given at index 2 is
                // re-listed afterwards.
                arrlstStorageTree = ApiObject(null,null).renameFile(fsObject, newName);
              
                // This new list is overwritten by the listing on the next line.
                arrlstNodecollection = new System.Collections.ArrayList();

                arrlstNodecollection = GetFolderContents(arrlstParameters[2] as FSFolderObjectDTO);
               
            }

            catch (LCAuthenticationException excp)
            {
                // All failures are logged only; the caller gets no signal that the rename or
                // refresh failed.
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage RenameFile()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage RenameFile()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion RenameFile

        #region NewFolder

        /// <summary>
        /// Reads arrlstParameters[0] as the parent, which must be a folder DTO because the overload
        /// casts it, and arrlstParameters[1] as the name.
        /// </summary>
        public void NewFolder()
        {
            NewFolder(arrlstParameters[0] as FSObjectDTO, arrlstParameters[1].ToString());
        }

        /// <summary>
        /// To create a new folder in storage
        /// </summary>
        /// <param name="fsObject"></param>
        /// <param name="newName"></param>
        public void NewFolder(FSObjectDTO fsObject, string newName)
        {

            try
            {
                // Only the object type and the name are set on the new folder DTO before it goes
                // to the API.
                FSFolderObjectDTO fsFolder = new FSFolderObjectDTO();
                fsFolder.ObjectType = 0;
                fsFolder.FolderName = newName.ToString();

                

                // A parent that is not a folder DTO throws InvalidCastException here, which the
                // general handler logs; the folder is not created and no refresh happens.
                ApiObject(null,null).addTransferFolder((FSFolderObjectDTO)fsObject, fsFolder);

                // The parent is re-listed so the new folder appears in arrlstNodecollection.
                arrlstNodecollection = GetFolderContents((FSFolderObjectDTO)fsObject);

            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage NewFolder()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage NewFolder()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion NewFolder

        #region AddFile

        /// <summary>
        /// For adding file
        /// </summary>
        /// <param name="fsFolder"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public bool AddFile(ref FSFolderObjectDTO fsFolder, ref FileInfo file,ref ProgressBar progressBar)
        {
            // Uploads a single local file into the given storage folder and returns true once
            // resumeTransfer returns; any exception is logged, shown in a message box and turned
            // into false.
            try
            {
                ArrayList items = new ArrayList();                
                // The transfer API takes a list, so the single file is wrapped in one.
                items.Add(file);


                sendhandller = new StorageSendProgressHandler(ref progressBar);

                StorageTransferDTO storagetransferDTO = new StorageTransferDTO();

                // The transfer is created through a client without handlers; only the second
                // client, which carries the send handler, reports progress.
                storagetransferDTO = ApiObject(null,null).createTransfer(fsFolder, items);

                // Passing the send handler selects the ApiObject branch that wires it into the
                // client, so the progress bar follows the upload.
                ApiObject(null,sendhandller).resumeTransfer(storagetransferDTO, false);


                return true;
            }
            catch (LCAuthenticationException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                // The message box is modal, so the calling thread waits here until the user closes
                // it before false is returned.
                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCWebservicesUnavailableException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCListenerUnavailableException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCRCMismatchException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCryptoClassNotFoundException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInvalidProductVersionException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInactiveProductException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage AddFile()", ex);
                MessageBox.Show(ex.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// For adding file
        /// overloaded method
        /// Added for progress bars (file transfer).
        /// </summary>
        /// <param name="fsFolder"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool AddFile(ref FSFolderObjectDTO fsFolder, ref ArrayList items, ref ProgressBar progressBar, ref ListViewItem.ListViewSubItem objlstviewsubitem)
        {
            // Same flow as the single-file overload, for a list of items, with progress also
            // written to the given list-view sub-item.
            try
            {
                // This handler replaces any earlier send handler held by this instance.
                sendhandller = new StorageSendProgressHandler(ref progressBar, ref objlstviewsubitem);

                StorageTransferDTO storagetransferDTO = new StorageTransferDTO();

                // The item list is passed straight to the API, so it must hold entries
                // createTransfer accepts.
                storagetransferDTO = ApiObject(null,null).createTransfer(fsFolder, items);

                ApiObject(null,sendhandller).resumeTransfer(storagetransferDTO, false);


                return true;
            }
            catch (LCAuthenticationException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCWebservicesUnavailableException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCListenerUnavailableException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCRCMismatchException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCryptoClassNotFoundException lcae)
            {
                log.Error("Storage AddFile()", lcae);

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInvalidProductVersionException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInactiveProductException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCException lcae)
            {
                log.Error("Storage AddFile()", lcae);


                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage AddFile()", ex);

                MessageBox.Show(ex.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                GC.Collect();
            }
        }
        #endregion AddFile

        #region AddFolder

        /// <summary>
        /// For adding folder
        /// </summary>
        /// <param name="fsFolder"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        public bool AddFolder(ref FSFolderObjectDTO fsFolder, ref DirectoryInfo folder, ref ProgressBar progressBar)
        {
            // Uploads a whole local folder by placing its DirectoryInfo in the item list; true is
            // returned only when the try block finishes, because every catch returns false.
            try
            {
                ArrayList items = new ArrayList();



                // This DTO is filled with the folder's name and path; the item passed to the
                // transfer is the DirectoryInfo itself.
                FSFolderObjectDTO fsDTO = new FSFolderObjectDTO();
                fsDTO.FolderName = folder.Name;
                fsDTO.Location = folder.FullName.ToString();
                items.Add(folder);

                sendhandller = new StorageSendProgressHandler(ref progressBar);

                StorageTransferDTO storagetransferDTO = new StorageTransferDTO();
                
                storagetransferDTO = ApiObject(null,null).createTransfer(fsFolder, items);

                // Progress goes through the send handler created above; errors below use a fixed
                // "Message" caption instead of a localized one.
                ApiObject(null,sendhandller).resumeTransfer(storagetransferDTO, false);

            }
            catch (LCAuthenticationException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCWebservicesUnavailableException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCListenerUnavailableException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCRCMismatchException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCryptoClassNotFoundException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInvalidProductVersionException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInactiveProductException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);               

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);

                MessageBox.Show(lcae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage ADDFOLDER()", ex);

                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                GC.Collect();
            }
            // Reached only when the try block completed without an exception.
            return true;
        }
        /// <summary>
        /// For adding folder
        /// overloaded method
        /// Added for progress bars (file transfer).
        /// </summary>
        /// <param name="fsFolder"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        public bool AddFolder(ref FSFolderObjectDTO fsFolder, ref DirectoryInfo folder, ref ProgressBar progressBar, ref ListViewItem.ListViewSubItem objlstviewsubitem)
        {
            // Same as the folder overload above, but it refuses folders with no files directly
            // inside them and reports progress to a list-view sub-item too.
            try
            {
                ArrayList items = new ArrayList();

             
     
                FSFolderObjectDTO fsDTO = new FSFolderObjectDTO();
                fsDTO.FolderName = folder.Name;
                fsDTO.Location = folder.FullName.ToString();
                items.Add(folder);
                // GetFiles() with no arguments lists only the folder's own files, so a folder that
                // holds only subfolders counts as empty and is rejected below.
                FileInfo[] filesInfo = folder.GetFiles();
                if (filesInfo.Length > 0)
                {
                    // Logs the first file's name as a trace of what is about to be sent.
                    log.Info("Storage class AddFolder() Files in Folder Object " + filesInfo[0].Name.ToString());

                    sendhandller = new StorageSendProgressHandler(ref progressBar, ref objlstviewsubitem);


                    StorageTransferDTO storagetransferDTO = new StorageTransferDTO();
                  
                    storagetransferDTO = ApiObject(null,null).createTransfer(fsFolder, items);

                    // The transfer is created and resumed only inside this branch, so nothing is
                    // sent for an empty folder.
                    ApiObject(null, sendhandller).resumeTransfer(storagetransferDTO, false);
                }
                else
                {
                    // An empty folder is reported to the user and returns false without calling
                    // the API.
                    MessageBox.Show(globalizedstring.GetUIMessageString("STORAGE_ADDFOLDER_NOFILE_MSG"), globalizedstring.GetUIMessageString("STORAGE_ADDFOLDER_NOFILE_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (LCAuthenticationException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCWebservicesUnavailableException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCListenerUnavailableException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCRCMismatchException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCCryptoClassNotFoundException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);               

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInvalidProductVersionException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCInactiveProductException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);                

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (LCException lcae)
            {
                log.Error("Storage ADDFOLDER()", lcae);            

                MessageBox.Show(lcae.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage ADDFOLDER()", ex);                

                MessageBox.Show(ex.Message, globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                GC.Collect();
            }
            // Reached only when files were found and the transfer returned without an exception.
            return true;
        }


        #endregion AddFolder

        #region ShareFolder

        /// <summary>
        /// Reads arrlstParameters[0] as the object id and [1] as the share name, parses [2] with
        /// bool.Parse, so it must read "True" or "False" in any letter case, and reads [3] as the
        /// recipient list. Parse failures throw here, outside any try, and reach the caller.
        /// </summary>
        public void ShareItem()
        {
            ShareItem(long.Parse(arrlstParameters[0].ToString()),
                arrlstParameters[1].ToString(),
                bool.Parse(arrlstParameters[2].ToString()),
                arrlstParameters[3] as ArrayList);
        }

        /// <summary>
        /// This method is for the share the content.
        /// </summary>
        /// <param name="fsoId"> Name of the folder.</param>
        /// <param name="shareName">This define the share name</param>
        /// <param name="isWritable"></param>
        /// <param name="shareRecipients"> share recepients</param>
        public void ShareItem(long fsoId, string shareName, bool isWritable, ArrayList shareRecipients)
        {
            try
            {
                // The share call's result replaces arrlstStorageTree, and arrlstParameters[4] is
                // re-listed even when the explicit overload is used, so index 4 must hold the
                // folder to refresh.
                arrlstStorageTree = ApiObject(null,null).shareFolder(fsoId, shareName, isWritable, shareRecipients);

                arrlstNodecollection = GetFolderContents(arrlstParameters[4] as FSFolderObjectDTO);

            }

            catch (LCAuthenticationException excp)
            {
                // All failures are logged only; the caller cannot tell whether the share was
                // created.
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage ShareItem()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage ShareItem()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }



        #endregion ShareFolder

        #region EditShare

        /// <summary>
        /// Uses the same index layout as ShareItem, with arrlstParameters[0] holding the share id
        /// instead of an object id.
        /// </summary>
        public void EditShare()
        {
            EditShare(long.Parse(arrlstParameters[0].ToString()),
                arrlstParameters[1].ToString(),
                bool.Parse(arrlstParameters[2].ToString()),
                arrlstParameters[3] as ArrayList);
        }

        /// <summary>
        /// This method is for the edit the content to be shared.
        /// </summary>
        /// <param name="shareId">This defines the name of the shared folder.</param>
        /// <param name="shareName">This defines the share name</param>
        /// <param name="isWritable"></param>
        /// <param name="shareRecipients">share recepientss</param>
        public void EditShare(long shareId, string shareName, bool isWritable, ArrayList shareRecipients)
        {
            try
            {
                // The edit result replaces arrlstStorageTree, and arrlstParameters[4] is re-listed
                // as in ShareItem.
                arrlstStorageTree = ApiObject(null,null).editShare(shareId, shareName, isWritable, shareRecipients);
                arrlstNodecollection = GetFolderContents(arrlstParameters[4] as FSFolderObjectDTO);

            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage EditShare()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage EditShare()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion EditShare

        #region RemoveShare

        /// <summary>
        /// Reads arrlstParameters[0] as the object id; the overload re-lists arrlstParameters[1].
        /// </summary>
        public void RemoveShare()
        {
            RemoveShare(long.Parse(arrlstParameters[0].ToString()));
        }

        /// <summary>
        /// This method is for the remove the content from share.
        /// </summary>
        /// <param name="fsoId">This defines the name of the shared folder</param>
        public void RemoveShare(long fsoId)
        {
            try
            {
                // The unshare result replaces arrlstStorageTree; arrlstParentShareMember is not
                // changed here, so ids recorded earlier stay until GetStorageTree clears them.
                arrlstStorageTree = ApiObject(null,null).unShareFolder(fsoId);

                arrlstNodecollection = GetFolderContents(arrlstParameters[1] as FSFolderObjectDTO);

            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage RemoveShare()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage RemoveShare()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion RemoveShare

        #region GetShare

        /// <summary>
        /// Reads arrlstParameters[0] as the share id; the result goes to the share field instead of
        /// being returned.
        /// </summary>
        public void GetShare()
        {
            GetShare(long.Parse(arrlstParameters[0].ToString()));
        }

        /// <summary>
        /// This method is for the getting the shared content
        /// </summary>
        /// <param name="shareId">This defines the name of the shared folder.</param>
        public void GetShare(long shareId)
        {
            try
            {
                // On any failure the share field keeps the value from the previous call, so
                // callers cannot tell a stale result from a fresh one.
                share = ApiObject(null,null).getShareDetails(shareId);

            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage GetShate()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage GetShate()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }


        #endregion GetShare

        #region AddPassword

        /// <summary>
        /// Reads arrlstParameters[0] as the folder and arrlstParameters[1] as the new password.
        /// </summary>
        public void AddPassword()
        {
            AddPassword(arrlstParameters[0] as FSFolderObjectDTO, arrlstParameters[1].ToString());
        }

        /// <summary>
        /// This method is for the adding the password for folder.
        /// </summary>
        /// <param name="fsObject">Name of the folder.</param>
        /// <param name="password">This defines the password of the contents which has been send.</param>
        public void AddPassword(FSFolderObjectDTO fsObject, string password)
        {
            try
            {
                // Only the server is updated; neither PasswordList nor the node list is changed,
                // so the folder's icon stays as it is until it is listed again.
                ApiObject(null,null).addFolderPassword(fsObject, password);
            }
            catch (LCAuthenticationException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage AddPassword", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage AddPassword", ex);

            }
            finally
            {
                GC.Collect();
            }
        }


        #endregion AddPassword

        #region ChangePassword

        /// <summary>
        /// Reads arrlstParameters[0] as the folder, [1] as the old password and [2] as the new one.
        /// </summary>
        public bool ChangePassword()
        {
            if (ChangePassword(arrlstParameters[0] as FSFolderObjectDTO, arrlstParameters[1].ToString(), arrlstParameters[2].ToString()) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// This method is for the changing the password for folder
        /// </summary>
        /// <param name="fsObject">This defines the name of the shared folder.</param>
        /// <param name="oldPassword">This defines the old password of the folder</param>
        /// <param name="newPassword">This defines the new password for the folder.</param>
        public bool ChangePassword(FSFolderObjectDTO fsObject, string oldPassword, string newPassword)
        {
            // The old password is checked first; a failed check skips the change and falls through
            // to the final return false, the same result as any error.
            try
            {
                if (ApiObject(null,null).validateFolderPassword(fsObject, oldPassword))
                {
                    // true is returned only when both the check and the change return without an
                    // exception.
                    ApiObject(null,null).changeFolderPassword(fsObject, oldPassword, newPassword);
                    return true;
                }
                
            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (LCException excp)
            {
                log.Error("Storage ChnagePassword()", excp);
                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage ChnagePassword()", ex);
                return false;
            }
            finally
            {
                GC.Collect();
            }
            // Reached when the old password was rejected, since every catch already returns false.
            return false;
        }

        #endregion ChangePassword

        #region ValidatePassword

        /// <summary>
        /// Reads arrlstParameters[0] as the folder and [1] as the password. It has no try/catch, so
        /// API exceptions reach the caller.
        /// </summary>
        public bool ValidatePassword()
        {
            FSFolderObjectDTO fsObject = arrlstParameters[0] as FSFolderObjectDTO;
            string password = arrlstParameters[1].ToString();
            // On success the static Password keeps the accepted value; the returned result comes
            // from a second validation call, so each call sends two validation requests.
            if (ApiObject(null,null).validateFolderPassword(fsObject, password))
            {
                Password = password;
            }
            return ApiObject(null,null).validateFolderPassword(fsObject, password);
            
        }


        #endregion ValidatePassword

        #region RemovePassword

        /// <summary>
        /// Reads arrlstParameters[0] as the folder and [1] as its current password.
        /// </summary>
        public bool RemovePassword()
        {
            if (RemovePassword(arrlstParameters[0] as FSFolderObjectDTO, arrlstParameters[1].ToString()) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// This method is for the removing the password for folder.
        /// </summary>
        /// <param name="fsObject">Name of the folder.</param>
        /// <param name="password">This defines the password of the folder which is going to be removed.</param>
        public bool RemovePassword(FSFolderObjectDTO fsObject, string password)
        {
            try
            {
                // The password is checked before removal; a rejected password returns false
                // without calling the removal API.
                if (ApiObject(null,null).validateFolderPassword(fsObject, password))
                {
                    ApiObject(null,null).removeFolderPassword(fsObject, password);
                    return true;
                }
                return false;
            }

            catch (LCAuthenticationException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage RemovePassword", excp);

                return false;
            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (LCException excp)
            {
                log.Error("Storage RemovePassword", excp);
                return false;
            }
            catch (Exception ex)
            {
                log.Error("Storage RemovePassword", ex);
                return false;
            }
            finally
            {
                GC.Collect();
            }
        }

        #endregion RemovePassword

        #region SendPackageFromStorage

        /// <summary>
        /// To SendPackage From Storage
        /// </summary>
        /// <param name="pkgName"></param>
        /// <param name="recipients"></param>
        /// <param name="comment"></param>
        /// <param name="fsObjects"></param>
        /// <returns></returns>
        public bool SendStoragePackage(string pkgName, ArrayList recipients, string comment, ArrayList fsObjects)
        {
            // Sends storage items as a package to recipients; true means the API call returned,
            // and every caught failure is logged and turned into false.
            try
            {
                ApiObject(null,null).sendFromStorage(pkgName, recipients, comment, fsObjects);
                return true;
            }
            catch (LCFileNotFoundException exfilenotfound)
            {
                // LCFileNotFoundException comes before LCException, so it would be caught here
                // even if it derived from LCException.
                log.Error("SendStoragePackage", exfilenotfound);
                return false;
            }
            catch (LCAuthenticationException exAuth)
            {
                log.Error("SendStoragePackage", exAuth);
                return false;
            }
            catch (LCWebservicesUnavailableException exWSA)
            {
                log.Error("SendStoragePackage", exWSA);
                return false;
            }
            catch (LCListenerUnavailableException exLL)
            {
                log.Error("SendStoragePackage", exLL);
                return false;
            }
            catch (LCCRCMismatchException exCrc)
            {
                log.Error("SendStoragePackage", exCrc);
                return false;
            }
            catch (LCCryptoClassNotFoundException exCry)
            {
                log.Error("SendStoragePackage", exCry);
                return false;
            }
            catch (LCInvalidProductVersionException exVer)
            {
                log.Error("SendStoragePackage", exVer);
                return false;
            }
            catch (LCInactiveProductException exInact)
            {
                log.Error("SendStoragePackage", exInact);
                return false;
            }
            catch (LCException exlc)
            {
                log.Error("SendStoragePackage", exlc);
                return false;
            }
            catch (LCNoFilesToTransferException exNoFile)
            {
                MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_NOFILESFOUNDTOTRANSFER"), globalizedstring.GetUIString("ZENRIVEX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("SendStoragePackage", exNoFile);
                return false;
            }
            catch (Exception ex)
            {
                log.Error("SendStoragePackage", ex);
                return false;
            }
            finally
            {
                GC.Collect();
                

            }
        }

        #endregion SendPackageFromStorage

        #region RecievePkgFromStorage

        /// <summary>
        /// To RecievePkgFromStorage
        /// </summary>
        /// <param name="Fsobjects"></param>
        /// <param name="targetDir"></param>
        public void RecievePkgFromStorage(ref ArrayList Fsobjects, string targetDir, ref ProgressBar objProgressbar)
        {
            // Downloads storage items into targetDir: startDownload prepares the transfer through
            // a plain client, then a client carrying the receive handler runs it so the progress
            // bar follows the download. Failures are logged only and nothing is returned.
            try
            {
                receivehandller = new ReceivePackageHandler(ref objProgressbar);
                StorageTransferDTO storageTransferDTO = ApiObject(null, null).startDownload(Fsobjects, targetDir);

                // Passing the receive handler as the first argument selects the ApiObject branch
                // that wires it into the client.
                ApiObject(receivehandller, null).resumeRetrieveFilesFromStorage(storageTransferDTO);


            }
            catch (LCAuthenticationException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage RecievePkgFromStorage()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }//RecievePkgFromStorage(ArrayList fsobjects,string targetDir)

        /// <summary>
        /// To RecievePkgFromStorage
        /// Overloaded method
        /// Added for progress bars (file transfer).
        /// </summary>
        /// <param name="Fsobjects"></param>
        /// <param name="targetDir"></param>
        public void RecievePkgFromStorage(ref ArrayList Fsobjects, string targetDir, ref ProgressBar objProgressbar, ref ListViewItem.ListViewSubItem objExListViewSubItem,Form frm)
        {
            // Same download flow as the overload above, with progress also written to a list-view
            // sub-item and the form handed to the handler.
            try
            {
                receivehandller = new ReceivePackageHandler(ref objProgressbar, ref objExListViewSubItem,frm);
                // The transfer is prepared without handlers; only the resume call below reports
                // progress.
                StorageTransferDTO storageTransferDTO = ApiObject(null, null).startDownload(Fsobjects, targetDir);
                ApiObject(receivehandller,null).resumeRetrieveFilesFromStorage(storageTransferDTO);


            }
            catch (LCAuthenticationException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCWebservicesUnavailableException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCListenerUnavailableException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCCRCMismatchException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCCryptoClassNotFoundException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCInvalidProductVersionException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCInactiveProductException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (LCException excp)
            {
                log.Error("Storage RecievePkgFromStorage()", excp);

            }
            catch (Exception ex)
            {
                log.Error("Storage RecievePkgFromStorage()", ex);

            }
            finally
            {
                GC.Collect();
            }
        }//RecievePkgFromStorage(ArrayList fsobjects,string targetDir)

        #endregion RecievePkgFromStorage
        /// <summary>
        /// Builds a new API client on every call from the current configuration. The handler
        /// arguments pick one of three constructor calls: both null gives a client with no
        /// handlers, only a receive handler gives a receiving client, and any send handler gives a
        /// sending client, ignoring a receive handler passed with it.
        /// </summary>
        private LCTransferAPI ApiObject(ReceivePackageHandler objReceivePKGHandller, StorageSendProgressHandler objSendHandller)
        {
            com.zenrivex.common.entity.product.dto.ProductVersionDTO productVersion = null;
            LCTransferAPI api = null;
            // The product version object is built with fixed values on every call and passed to
            // each client.
            productVersion = new com.zenrivex.common.entity.product.dto.ProductVersionDTO(7, "3.6.1");
            if (objReceivePKGHandller == null && objSendHandller == null)
            {
                // An empty organisation key is passed as null instead of an empty string; the same
                // rule holds in all three branches.
                api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, (configData.OrgKey == "")?null:configData.OrgKey, (LCSendHandler)null, (LCRecvHandler)null,
                            "", 0, productVersion);

            }
            else if (objSendHandller == null)
            {
                // Example: RecievePkgFromStorage calls ApiObject(receivehandller, null), so the
                // send handler is null and this branch wires in the receive handler.
                api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, (configData.OrgKey == "") ? null : configData.OrgKey, (LCSendHandler)null, objReceivePKGHandller,
                            "", 0, productVersion);

            }
            else
            {
                // Example: AddFile calls ApiObject(null, sendhandller), so this branch passes the
                // send handler and no receive handler.
                api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, (configData.OrgKey == "") ? null : configData.OrgKey, objSendHandller, (LCRecvHandler)null,
                            "", 0, productVersion);

            }

            // Callers use the client for one or two calls and keep no reference to it.
            return api;
        }

    }
}
