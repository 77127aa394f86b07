/*
 * Receives packages from the transfer service into the Outlook inbox view and manages the inbox
 * list through LCTransferAPI. Every operation calls ApiObject, which builds a fresh LCTransferAPI
 * from the stored runtimeconfigdata and attaches whatever progress handler the caller supplies;
 * GetInboxList and DeletePackage pass none. Each RetrievePackage overload creates a
 * ReceivePackageHandler and keeps it in the static recvHandler while the transfer runs. It then
 * downloads either to a target directory or into storage. Failures end in a false result, shown in
 * a message box or only logged depending on the exception and overload, and a cancelled transfer
 * writes "true" into sub-item 10 of the package's inbox row.
 */
using System;
using System.Collections ;
using com.zenrivex.api.transfer ;
using System.Windows.Forms ; 
using com.zenrivex.common.entity.product.dto ;
using static com.commons.logger;

using com.zenrivex.epackage.outlookplugin.businesslayer ;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;

namespace com.zenrivex.epackage.outlookplugin.businesslayer 
	{
    class ReceivePackage
	    {
        /// <summary>
        /// Holds the LCTransferAPI last built by ApiObject and is replaced on every successful
        /// call. When construction throws, ApiObject returns the previous instance, or null before
        /// any success.
        /// </summary>
        LCTransferAPI objAPI = null ;
        runtimeconfigdata configData = null ;
        /// <summary>
        /// Static, so it is shared by every ReceivePackage instance. Each RetrievePackage call
        /// overwrites it with its own handler and its finally block sets it back to null, so it is
        /// non-null only while a retrieve is running.
        /// </summary>
        internal static ReceivePackageHandler recvHandler = null ;
        public static System.Threading.Thread objThrdRefreshListView = null;
        public static System.Threading.ThreadStart objThrdStartRefreshListView = null;
        public class CancelData
            {
            public ReceivePackageHandler recePKGHandllerObject = null;
            public Int32 lstvIndex = -1;
            }

        /// <summary>
        /// Carries a row index that stays -1 until assigned and a status string that starts as
        /// "InProgress".
        /// </summary>
        public class TempData
            {
            public Int32 tempIndex = -1;
            public string strStatus = "InProgress";

            }

        uctlInbox objInboxForm = null ;

        public ReceivePackage(ref runtimeconfigdata configVar)
	        {
            configData = configVar ; 
	        }
        public ArrayList GetInboxList()
        {
            try
            {
                // Any failure, including a null client from ApiObject, is logged and turned into a
                // null result, so callers must check for null before using the list.
                return ApiObject(null,null).Inbox;
            }
            catch (Exception ex)
            {
                log.Error("GetInboxList", ex);
                return null ;
            }
        }


        /// <summary>
        /// Must be set before the first RetrievePackage overload handles a cancelled transfer,
        /// because that path reaches InboxListView through this form.
        /// </summary>
        public uctlInbox GetFormObject
            {
            set
                {
                objInboxForm = value;
                }

            get
                {
                return objInboxForm; 
                }
            }
              
        public bool DeletePackage(string transactionId,string senderEmail)
        {
            try
            {
             // Success means only that the call returned without throwing; any exception is logged
             // and reported as false.
             ApiObject(null, null).markRecipientPkgDeleted(transactionId, senderEmail);
             return true;
            }
            catch (Exception ex)
            {
                log.Error("Error while delete the package from inbox", ex);
                return false;
            }
        }

        /// <summary>
        /// Receives one package and reports progress on objProgressBar, returning true only when
        /// the receive call completes without an exception. When receiveToStorage is true the
        /// package goes to storage and targetDirectory is not used. currentIndex is the row in the
        /// inbox form's list view that gets flagged if the transfer is cancelled.
        /// </summary>
        public bool RetrievePackage(bool receiveToStorage, string transactionID, string targetDirectory, string securityPhrase, ref System.Windows.Forms.ProgressBar objProgressBar, int currentIndex)
        {
            recvHandler = new ReceivePackageHandler(ref objProgressBar);

            try
            {
                if (!receiveToStorage)
                    ApiObject(recvHandler, null).receive(transactionID, targetDirectory, securityPhrase);
                else
                    ApiObject(recvHandler, null).receiveToStorage(transactionID, securityPhrase);

                return true;

            }
            catch (com.zenrivex.api.transfer.exception.LCAuthenticationException authEx)
            {
                // Authentication failures are only logged; unlike most other cases here no message
                // box is shown.
                log.Error("RetrievePackage", authEx);
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCWebservicesUnavailableException lcwsEx)
            {
                System.Windows.Forms.MessageBox.Show(lcwsEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCListenerUnavailableException lclEx)
            {
                System.Windows.Forms.MessageBox.Show(lclEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCTransferFailedException lctrfEx)
            {
                System.Windows.Forms.MessageBox.Show(lctrfEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCCRCMismatchException lccrcEx)
            {
                System.Windows.Forms.MessageBox.Show(lccrcEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCCryptoClassNotFoundException lccEx)
            {
                System.Windows.Forms.MessageBox.Show(lccEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCTransferCancelledException lctrfcEx)
            {
                 

               log.Error("Receive Package RetrievePackage()", lctrfcEx);
           
               // Sets sub-item 10 of the cancelled package's row to "true". objInboxForm must have
               // been set through GetFormObject and currentIndex must be a valid row, otherwise
               // this line throws out of the catch block.
               objInboxForm.InboxListView.Items[currentIndex].SubItems[10].Text = "true";
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCInvalidProductVersionException lcvEx)
            {
                System.Windows.Forms.MessageBox.Show(lcvEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCInactiveProductException lccprodEx)
            {
                System.Windows.Forms.MessageBox.Show(lccprodEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCInsufficientStorageException lcinsEx)
            {
                System.Windows.Forms.MessageBox.Show(lcinsEx.Message.ToString());
                return false;
            }
            catch (com.zenrivex.api.transfer.exception.LCException lcEx)
            {
                System.Windows.Forms.MessageBox.Show(lcEx.Message.ToString());
                return false;
            }
            catch (System.Threading.ThreadAbortException thrdEx)
            {
                System.Windows.Forms.MessageBox.Show(thrdEx.Message.ToString());
                return false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit path. It clears the shared handler so it no longer refers to
                // this transfer's progress bar, then forces a full garbage collection.
                recvHandler = null;
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Same receive as the overload above, but the handler also gets a list view sub-item and
        /// the owning form. Cancellation marks the passed lstViewItem directly instead of looking
        /// the row up in the inbox form. Generic failures show a localized message naming the
        /// package taken from sub-item 1 of that row.
        /// </summary>
        public bool RetrievePackage(bool receiveToStorage, string transactionID, string targetDirectory, string securityPhrase, ref System.Windows.Forms.ProgressBar objProgressBar, ref ListViewItem.ListViewSubItem objListViewItem, ref ListViewItem lstViewItem, Form frm)
            {
           recvHandler = new ReceivePackageHandler(ref objProgressBar, ref objListViewItem,frm);     

            try
            {
                    if (!receiveToStorage)
                        ApiObject(recvHandler, null).receive(transactionID, targetDirectory, securityPhrase);
                    else
                        ApiObject(recvHandler, null).receiveToStorage(transactionID, securityPhrase);

                    return true;

            }
            catch (com.zenrivex.api.transfer.exception.LCAuthenticationException authEx)
                {
                   log.Error("RetrievePackage", authEx);
                        return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCWebservicesUnavailableException lcwsEx)
                {
                    System.Windows.Forms.MessageBox.Show(lcwsEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCListenerUnavailableException lclEx)
                {
                    System.Windows.Forms.MessageBox.Show(lclEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCTransferFailedException lctrfEx)
                {

                    // In this overload transfer failures are only logged; no message box is shown.
                    log.Error("LCTransferFailedException Receive Package reterivePackage", lctrfEx);
                     
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCCRCMismatchException lccrcEx)
                {
                    System.Windows.Forms.MessageBox.Show(lccrcEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCCryptoClassNotFoundException lccEx)
                {
                    System.Windows.Forms.MessageBox.Show(lccEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCTransferCancelledException lctrfcEx)
                {
                   
                log.Error("Receive Package RetrievePackage()", lctrfcEx);
               

                // Marks the row through the item reference the caller passed, so GetFormObject
                // does not need to be set for this overload.
                lstViewItem.SubItems[10].Text = "true";
                      
                    
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCInvalidProductVersionException lcvEx)
                {
                    System.Windows.Forms.MessageBox.Show(lcvEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCInactiveProductException lccprodEx)
                {
                    System.Windows.Forms.MessageBox.Show(lccprodEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCInsufficientStorageException lcinsEx)
                {
                    System.Windows.Forms.MessageBox.Show(lcinsEx.Message.ToString());
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCException lcEx)
                {
                    log.Error("Receive Package ReterivePackage()", lcEx);
                    // Builds the text from the localized retrieve-error message, the package name
                    // in quotes from sub-item 1, a blank line and the localized generic error
                    // text. It is shown with an error icon and an OK button.
                    System.Windows.Forms.MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_RETERIVEPACKAGE_EXCEP_MSG") + " '" + lstViewItem.SubItems[1].Text + "'." + System.Environment.NewLine + System.Environment.NewLine + globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG"), globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                catch (System.Threading.ThreadAbortException thrdEx)
                {
                    log.Error("Receive Package ReterivePackage()", thrdEx);
                    System.Windows.Forms.MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_RETERIVEPACKAGE_EXCEP_MSG") + " '" + lstViewItem.SubItems[1].Text + "'." + System.Environment.NewLine + System.Environment.NewLine + globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG"), globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                catch (com.zenrivex.api.transfer.exception.LCPackageDownloadedException lcpE)
                {
                    // This clause comes after the LCException clause, and C# rejects a catch
                    // clause whose type an earlier clause already covers. So
                    // LCPackageDownloadedException cannot derive from LCException, and this clause
                    // is reachable.
                    MessageBox.Show(lcpE.Message, "Retrieve package error ");
                return false ; 
                }
                catch (System.Exception ex)
                {
                    log.Error("Receive Package ReterivePackage()", ex);
                System.Windows.Forms.MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_RETERIVEPACKAGE_EXCEP_MSG") + " '" + lstViewItem.SubItems[1].Text + "'." + System.Environment.NewLine + System.Environment.NewLine + globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG"), globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                finally
                 {
                recvHandler = null;
                    System.GC.Collect();
                    }
            
        }
   
        /// <summary>
        /// Builds a new LCTransferAPI on every call from the stored configuration and returns it
        /// through the objAPI field. The handler arguments pick the constructor form: both null
        /// gives a client without progress reporting, and a receive handler alone goes in the
        /// receive slot. Any send handler goes in the send slot, and a receive handler passed
        /// alongside it is dropped. An empty OrgKey is passed as null, and construction errors are
        /// logged, not rethrown.
        /// </summary>
        LCTransferAPI ApiObject(ReceivePackageHandler objReceivePKGHandller, StorageSendProgressHandler objSendHandller)
            {
            try
                {
                ProductVersionDTO appinfo = new ProductVersionDTO(7,"3.6.1");
                if (objReceivePKGHandller == null && objSendHandller == null)
                    {
                    objAPI = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, null, null, "",0,appinfo);
                    }
                else if (objSendHandller == null)
                    {
                    objAPI = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, null, objReceivePKGHandller, "",0,appinfo);
                    }
                else
                    {
                    objAPI = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey,  objSendHandller, null, "",0,appinfo);
                    }
            }
            catch (Exception ex)
            {
                log.Error("ReceivePackage APIOBJECT", ex);     
            }
             
            return objAPI; 
            }
    }
}
