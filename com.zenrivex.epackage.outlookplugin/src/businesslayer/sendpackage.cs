/*
 * Sends file packages through LCTransferAPI, and lists, resumes and deletes partially sent
 * packages. A caller fills in subject, message, copy-to-storage flag, recipients and file paths,
 * then calls Send with a packagedata row; on failure the row's status and TOOLTIP_MESSAGE are set
 * for display. Every operation builds its own LCTransferAPI from the shared runtimeconfigdata,
 * with an empty org key passed as null and the same product version values. ResumeSendPKG finds
 * its row by index in packagemanager.packageList and re-sends a DTO obtained from
 * GetPartialPKGItems. Errors are logged and turned into false or null return values instead of
 * being rethrown.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Collections;
using System.IO;

using static com.commons.logger;
using com.zenrivex.api.transfer;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.product.dto;
using packagedata = com.zenrivex.epackage.outlookplugin.businesslayer.objects.packagemanager.packagedata;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.config;

using com.zenrivex.api.transfer.dto;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.storage.dto;


namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
    public class sendpackage
    {
        /// <summary>
        /// Body text, copied into the LCSendPackageDTO when Send runs.
        /// </summary>
        private string message;
        private string subject;

        /// <summary>
        /// Holds recipient address strings in the order added. Nothing in this class clears it, so
        /// a reused instance carries earlier recipients into the next Send.
        /// </summary>
        private System.Collections.ArrayList arrRecepients;
        /// <summary>
        /// Holds file path strings. They are read by Send, which turns each into a FileInfo, and by
        /// DeleteFiles. Like the recipient list, it is never cleared here.
        /// </summary>
        private System.Collections.ArrayList arrFiles;

        private formprogress frmProgress;

        /// <summary>
        /// Passed as the last argument of the LCSendPackageDTO constructor in Send.
        /// </summary>
        private bool copyToStorage = false;

        private bool transferComplete = false;
        
        /// <summary>
        /// Row being resumed. ResumeSendPKG sets it from packagemanager.packageList so that its
        /// catch blocks can mark that row as failed.
        /// </summary>
        private packagedata objPKGData = null;

        /// <summary>
        /// Supplies the web service URL, user name, password, org key and package options to every
        /// API call in this class.
        /// </summary>
        private runtimeconfigdata configData = null;

        /// <summary>
        /// Progress handler bound to the row being sent. It is set at the start of Send or
        /// ResumeSendPKG and nulled in their finally blocks, so the listing and delete methods pass
        /// null unless a send is running at the same time.
        /// </summary>
        private sendprogresshandler sendHandler = null;

        
        /// <summary>
        /// Both lists start empty. The config object passed in is what every later API call reads
        /// its settings from.
        /// </summary>
        public sendpackage(ref runtimeconfigdata configVar)
        {            
           
            arrRecepients = new ArrayList();
            arrFiles = new ArrayList();
            configData = configVar;
        }

        public string Message
        { 
            get { return message; }
            set { message = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public bool CopyToStorage
        {
            get { return copyToStorage; }
            set { copyToStorage = value; }
        }

        public com.zenrivex.epackage.outlookplugin.ui.forms.formprogress FrmProgress
        {
            set { frmProgress = value; }
        }

        public bool TransferComplete
        {
            set {transferComplete = value;}
        }

        /// <summary>
        /// No check or de-duplication is done. An address added twice reaches addRecipient twice.
        /// </summary>
        public void AddRecepient(string emailAddress)
        {
            arrRecepients.Add(emailAddress);
        }

        /// <summary>
        /// The path is stored as given. It is not opened or checked until Send builds a FileInfo
        /// from it.
        /// </summary>
        public void AddFile(string filePath)
        {
            arrFiles.Add(filePath);
        }

        /// <summary>
        /// Deletes each stored path from disk. File.Delete ignores a file that does not exist but
        /// throws for problems such as a missing directory or denied access. Such an exception is
        /// not caught here and stops the loop, leaving the later files in place. The list itself is
        /// kept.
        /// </summary>
        public void DeleteFiles()
        {
            IEnumerator enumFiles = this.arrFiles.GetEnumerator();
            while (enumFiles.MoveNext())
            {
                File.Delete(enumFiles.Current.ToString());
            }
        }

        /// <summary>
        /// Builds a package from the collected fields and uploads it. Returns true when sendPackage
        /// returns without throwing. Otherwise it sets objPackageData.status to the failed text and
        /// a tooltip chosen by exception type, then returns false.
        /// </summary>
        public bool Send(packagedata objPackageData)
        {
            // The same product version values are repeated in all five API-calling methods of this
            // class, so a change must be made in each of them.
            ProductVersionDTO productVersion = new ProductVersionDTO(7, "3.6.1");            
            // Declared before the try so that the insufficient-storage handler can still query
            // this instance for storage metrics.
            LCTransferAPI Api = null;
            LCSendPackageDTO pkgDTO = null;

            transferComplete = false;

            try
            {
                // Wraps the row being sent, so progress reported by the API can be shown against
                // that row.
                sendHandler = new sendprogresshandler(objPackageData);
                
                // An empty OrgKey becomes null, for example "" becomes null and "abc" stays "abc".
                // A null OrgKey is not equal to "" and is passed through unchanged.
                Api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, sendHandler, null, "", 0, productVersion);
                
                log.Error("Message:" + message);
                // The encrypt and compress booleans are passed as 1 or 0, for example EncryptFiles
                // true and CompressFiles false give 1 and 0.
                pkgDTO = new LCSendPackageDTO(this.subject, this.message, configData.ExpiresIn, 
                                                  configData.SecurityPhrase, configData.EncryptFiles ? 1: 0, configData.CompressFiles ? 1 : 0, this.CopyToStorage);

                FileInfo tempFileInfo = null;
                IEnumerator files = arrFiles.GetEnumerator();
                ArrayList flInfo = new ArrayList();
                // Builds a FileInfo for each stored path. Constructing a FileInfo does not check
                // that the file exists, so a missing file only fails later inside the API. An
                // empty or malformed path throws here and reaches the general Exception handler.
                while (files.MoveNext())
                {
                    tempFileInfo = new FileInfo(files.Current.ToString());
                    flInfo.Add(tempFileInfo);                                        
                    tempFileInfo = null;
                }
                pkgDTO.Files= flInfo;

                tempFileInfo = null;
                GC.Collect();
                    

                // Each stored address becomes one addRecipient call, in insertion order.
                IEnumerator recpsE = arrRecepients.GetEnumerator();
                while (recpsE.MoveNext())
                {
                    pkgDTO.addRecipient(recpsE.Current.ToString());
                }

                // createPkg registers the package, and its result goes straight to sendPackage for
                // the upload. An exception from either call skips the return true.
                Api.sendPackage(Api.createPkg(pkgDTO));
                
                return true;
            }
            catch (LCMissingPermissionException exceptionMP)
            {
                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_MISSING_PERMISSION_EXCEPTION_MSG");

                log.Error("Error sending package.", exceptionMP);
                return false;
             
            }
            catch (LCAuthenticationException exceptionAE)
            {
                log.Error("Error sending package.", exceptionAE);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_AUTHENTICATION_EXCEPTION_MSG");
              
                return false;
            }
            catch (LCWebservicesUnavailableException exceptionWU)
            {
                log.Error("Error sending package.", exceptionWU);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_WS_UNAVAILABLE_EXCEPTION_MSG");
                
                return false;
            }
            catch (LCListenerUnavailableException exceptionLU)
            {
                log.Error("Error sending package.", exceptionLU);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_LISTENER_UNAVAILABLE_EXCEPTION_MSG");

                return false;
            }
            catch (LCTransferFailedException exceptionTF)
            {
                log.Error("Error sending package.", exceptionTF);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_TRANSFER_FAILED_EXCEPTION_MSG");
                
                return false;
            }
            catch (LCCRCMismatchException exceptionCRC)
            {
                log.Error("Error sending package.", exceptionCRC);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_CRC_MISMATCH_EXCEPTION_MSG");
                
                return false;
            }
            catch (LCCryptoClassNotFoundException exceptionCC)
            {
                log.Error("Error sending package.", exceptionCC);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_CRYPTO_CLASS_NOT_FOUND_EXCEPTION_MSG");
                
                return false;
            }
            catch (LCTransferCancelledException exceptionTC)
            {
                log.Error("Error sending package.", exceptionTC);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                // A cancelled transfer still marks the row as failed, and the tooltip shows the
                // generic send-error caption text.
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION");
                
                return false;
            }
            catch (LCInvalidProductVersionException exceptionIPV)
            {
                log.Error("Error sending package.", exceptionIPV);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                // Here the tooltip uses the exception's own message instead of a localized string.
                objPackageData.TOOLTIP_MESSAGE = exceptionIPV.Message.ToString();
                
                return false;
            }
            catch (LCInactiveProductException exceptionProd)
            {
                log.Error("Error sending package.", exceptionProd);
                
                log.Error("Error sending package.", exceptionProd);
                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_INACTIVE_PRODUCT_EXCEPTION_MSG");
                
                return false;

            }
            catch (LCInsufficientStorageException exceptionISE)
            {
                log.Error("Error sending package.", exceptionISE);


                // Asks the same Api instance for storage metrics so the dialog can show the
                // current storage size, formatted by uctlInbox.FormatPacketSize. The dialog is
                // modal and is shown from whichever thread called Send.
                StorageMetricsDTO myStorageMetricsDTO = Api.StorageMetrics;
                string myStorageSize = uctlInbox.FormatPacketSize(myStorageMetricsDTO.StorageSize);
                // The text is joined from several parts: the SEND_PKG text, the package subject,
                // the first storage message, a line break, the second storage message and the size
                // in parentheses.
                System.Windows.Forms.MessageBox.Show(globalizedstring.GetUIMessageString("SEND_PKG") + " " + objPackageData.subject.ToString()
                                           + " " + globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG")
                                           + System.Environment.NewLine + globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG1") +
                                            " (" + myStorageSize +").",
                                                globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG_CAPTION"),
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                 System.Windows.Forms.MessageBoxIcon.Asterisk);
                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG_CAPTION");
                return false;
            }
            catch (LCException exceptionLC)
            {
                log.Error("Error sending package.", exceptionLC);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");
                
                return false;
            }            
            catch(ThreadInterruptedException exceptionTI)
            {
                log.Error("Error sending package.", exceptionTI);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");
                return false;
            }
            catch (Exception exceptionE)
            {
                log.Error("Error sending package.", exceptionE);

                objPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");
                return false;
            }
            finally
            {
                // Runs after success and after every handler, so sendHandler is always null once
                // Send returns.
                sendHandler = null;
                productVersion = null;
                Api = null;
                pkgDTO= null;
                GC.Collect();
            }           

        }

        /// <summary>
        /// Returns a new list with the Outbox entries, each cast to LCOutboxDTO. An empty outbox
        /// gives an empty list. A null Outbox, any API error, or an entry of another type (through
        /// InvalidCastException) gives null, so null does not tell these cases apart.
        /// </summary>
        public ArrayList GetPartialPKG()
        {
            try
            {
                ProductVersionDTO productVersion = new ProductVersionDTO(7, "3.6.1");
                LCTransferAPI Api = null;

                Api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, sendHandler, null, "", 0, productVersion);

                ArrayList values = Api.Outbox;

                if (values != null)
                {
                    ArrayList arr = new ArrayList();
                    foreach (LCOutboxDTO data in values)
                    {
                        arr.Add(data);
                    }
                    return arr;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                log.Error ("Error while retrieving partial packages", e);
                return null;
            }
        }


        /// <summary>
        /// Fetches the partially sent package with the given transaction id. Returns null when the
        /// API returns null, when it throws an LCException (handled by the inner catch), or when
        /// building the API fails (handled by the outer catch).
        /// </summary>
        public WSSendPackageDTO GetPartialPKGItems(string transid)
        {
            try
            {
                WSSendPackageDTO pkg = null;
                
                ProductVersionDTO productVersion = new ProductVersionDTO(7, "3.6.1");
                LCTransferAPI Api = null;

                Api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, sendHandler, null, "", 0, productVersion);
                try
                {
                    pkg = Api.getPartiallySentPkg(transid);
                }
                catch(LCException Ax)
                {
                    log.Error("Error returning partial package.", Ax);
                    return null;
                }


                return pkg;
                

            }
            catch (Exception e)
            {
                log.Error("Error while retrieving partial package items", e);
                return null;
            }
        }

        /// <summary>
        /// Continues uploading a package obtained from GetPartialPKGItems, reporting progress
        /// against packagemanager.packageList[pkgIndex], which must be a valid index holding a
        /// packagedata. Returns true when sendPackage completes. On failure the row gets the failed
        /// status and a tooltip, following the same scheme as Send.
        /// </summary>
        public bool ResumeSendPKG(ref WSSendPackageDTO pkg, int pkgIndex)
        {
            // Declared outside the try so that the insufficient-storage handler can read
            // StorageMetrics from it.
            LCTransferAPI Api = null;

            try
            {
                ProductVersionDTO productVersion = new ProductVersionDTO(7, "3.6.1");
                objPKGData = (packagedata)objects.packagemanager.packageList[pkgIndex];
                this.sendHandler = new sendprogresshandler(objPKGData);                
                Api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, sendHandler, null, "", 0, productVersion);
                // The existing DTO is sent as it is. Unlike Send, no createPkg call is made, so
                // the transfer continues the package the server already knows.
                Api.sendPackage(pkg);
                return true;
            }
            catch (LCMissingPermissionException exceptionMP)
            {

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_MISSING_PERMISSION_EXCEPTION_MSG");

                log.Error("Error sending package.", exceptionMP);
                return false;

            }
            catch (LCAuthenticationException exceptionAE)
            {
                log.Error("Error sending package.", exceptionAE);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_AUTHENTICATION_EXCEPTION_MSG");

                return false;
            }
            catch (LCWebservicesUnavailableException exceptionWU)
            {
                log.Error("Error sending package.", exceptionWU);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_WS_UNAVAILABLE_EXCEPTION_MSG");

                return false;
            }
            catch (LCListenerUnavailableException exceptionLU)
            {
                log.Error("Error sending package.", exceptionLU);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_LISTENER_UNAVAILABLE_EXCEPTION_MSG");

                return false;
            }
            catch (LCTransferFailedException exceptionTF)
            {
                log.Error("Error sending package.", exceptionTF);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_TRANSFER_FAILED_EXCEPTION_MSG");

                return false;
            }
            catch (LCCRCMismatchException exceptionCRC)
            {
                log.Error("Error sending package.", exceptionCRC);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_CRC_MISMATCH_EXCEPTION_MSG");

                return false;
            }
            catch (LCCryptoClassNotFoundException exceptionCC)
            {
                log.Error("Error sending package.", exceptionCC);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_CRYPTO_CLASS_NOT_FOUND_EXCEPTION_MSG");

                return false;
            }
            catch (LCTransferCancelledException exceptionTC)
            {
                log.Error("Error sending package.", exceptionTC);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION");

                return false;
            }
            catch (LCInvalidProductVersionException exceptionIPV)
            {
                log.Error("Error sending package.", exceptionIPV);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = exceptionIPV.Message.ToString();

                return false;
            }
            catch (LCInactiveProductException exceptionProd)
            {
                log.Error("Error sending package.", exceptionProd);

                log.Error("Error sending package.", exceptionProd);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_LC_INACTIVE_PRODUCT_EXCEPTION_MSG");

                return false;

            }
            catch (LCInsufficientStorageException exceptionISE)
            {
                log.Error("Error sending package.", exceptionISE);


                // Same dialog as in Send, built from the resumed row's subject and the storage
                // size reported by this Api instance.
                StorageMetricsDTO myStorageMetricsDTO = Api.StorageMetrics;
                string myStorageSize = uctlInbox.FormatPacketSize(myStorageMetricsDTO.StorageSize);
                System.Windows.Forms.MessageBox.Show(globalizedstring.GetUIMessageString("SEND_PKG") + " " + this.objPKGData.subject.ToString()
                                            + " " + globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG")
                                            + System.Environment.NewLine + globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG1") +
                                            " (" + myStorageSize + ")",
                                                    globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG_CAPTION"),
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Asterisk);
                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG_CAPTION");
                return false;

            }
            catch (LCFileNotFoundException exceptionFNF)
            {
                log.Error("Error resume Package", exceptionFNF);
                  objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_FILENOTFOUND_MSG");

                            return false;
            }
            catch (LCException exceptionLC)
            {
                log.Error("Error sending package.", exceptionLC);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");

                return false;
            }
            catch (ThreadInterruptedException exceptionTI)
            {
                log.Error("Error sending package.", exceptionTI);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");
                return false;
            }
            catch (Exception exceptionE)
            {
                log.Error("Error sending package.", exceptionE);

                objPKGData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                objPKGData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG");
                return false;
            }
            finally
            {
                this.sendHandler = null;
                // pkg is passed by ref, so this also sets the caller's variable to null, whether
                // the resume succeeded or failed.
                pkg = null;
            }
            
        }

        /// <summary>
        /// Asks the server to mark the package with this id as deleted. Returns true if the call
        /// does not throw. Any exception is logged and gives false.
        /// </summary>
        public bool DeletePartialPackage(long PakageId)
        {
            try
            {
                ProductVersionDTO productVersion = new ProductVersionDTO(7, "3.6.1");
                LCTransferAPI Api = null;

                Api = new LCTransferAPI(configData.WebServiceURL, configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey == "" ? null : configData.OrgKey, sendHandler, null, "", 0, productVersion);
                Api.markPkgDeleted(PakageId);

                productVersion = null;
                return true;
            }
            catch (Exception e)
            {
                log.Error ("Error while Deleting partial package", e);
                return false;
            }
        }
    }
}
