/*
 * Hooks into Outlook's send event and decides, from the runtime configuration and sometimes a
 * dialog, whether a mail with attachments is sent by Outlook or turned into a queued package
 * instead. SetupConnection advises the application's connection point with this object, so Outlook
 * calls ItemSend for each send. Dispose unadvises it and releases the held COM objects. For a
 * routed mail, ItemSend cancels Outlook's own send, checks the mail, the stored credentials and
 * the product state, saves the attachments to a temp folder, and adds a packagedata to the static
 * packagemanager.packageList. A background thread then writes a sent copy into the folder given by
 * lcfolderhelper and discards and deletes the original. The olMailItem and rMailItem fields hold
 * the mail of the current send and are read by the helper methods, so ItemSend sets them before
 * calling any of those.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Threading;

using System.Windows.Forms;
using appConfig = com.zenrivex.epackage.outlookplugin.config.runtimeconfigdata;
using com.zenrivex.epackage.outlookplugin.config;

using com.zenrivex.epackage.outlookplugin.ui.resources;
using ZenriVexAPI = com.zenrivex.api.transfer.LCTransferAPI;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using System.Windows.Forms;
using static com.commons.logger;

using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Core;
using Redemption;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using Microsoft.Win32;

using System.Runtime.InteropServices;
using System.Reflection;

using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.product.dto;

namespace com.zenrivex.epackage.outlookplugin.businesslayer.objects
{
    /// <summary>
    /// Implements IDisposable so the plugin can drop the event sink and its COM references with a
    /// single Dispose call.
    /// </summary>
    public class OutlookAppEventHelper : IDisposable
    {
        /// <summary>
        /// Mail of the send in progress; ItemSend replaces it on every mail send, and the count,
        /// size and validation helpers read it.
        /// </summary>
        private Outlook.MailItem olMailItem;
        /// <summary>
        /// Redemption wrapper over olMailItem, used for recipients and their address entries;
        /// replaced on every mail send.
        /// </summary>
        private Redemption.SafeMailItem rMailItem;
        private runtimeconfigdata configData;
        /// <summary>
        /// Created by Close on its first use and reused for later sends.
        /// </summary>
        private lcfolderhelper folderHelper = null;
        /// <summary>
        /// Package being filled during ItemSend; it is set back to null once it is in packageList.
        /// </summary>
        packagemanager.packagedata objPakageManager = null;
        UCOMIConnectionPoint m_oConnectionPoint;
        /// <summary>
        /// Filled by Advise; a cookie of 0 means not connected, which both SetupConnection and
        /// RemoveConnection test.
        /// </summary>
        int m_Cookie;
        /// <summary>
        /// Not set in this class; Close passes it to lcfolderhelper, and Uninitialize releases it.
        /// </summary>
        public Outlook.NameSpace olNS = null;
        /// <summary>
        /// Property tag passed to get_Fields to read the address of address entries whose type
        /// starts with EX.
        /// </summary>
        int PR_EMAIL = 0x39FE001E;
        /// <summary>
        /// Outcome flags of the last ItemSend, readable from outside; sendViaZenriVex and
        /// cancelAnySend are reset for each mail, while copyToStorage keeps its last value until a
        /// branch sets it.
        /// </summary>
        public bool sendViaZenriVex = false;
        public bool cancelAnySend = false;
        public bool sendSuccessful = false;
        public bool copyToStorage = false;

        #region class - constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OutlookAppEventHelper(ref runtimeconfigdata configDataObj)
        {
            // Keeps the caller's config object; nothing is connected to Outlook until
            // SetupConnection runs.
            configData = configDataObj;
            m_oConnectionPoint = null;
            m_Cookie = 0;
        }

        #endregion class - constructor

        #region class - methods

        /// <summary>
        /// Sets up the object for getting the events
        /// </summary>
        /// <param name="app">outlook application object</param>
        public void SetupConnection(Outlook.Application app)
        {
            // Already advised: a second Advise would register this object a second time and
            // overwrite the cookie needed to unadvise the first.
            if (m_Cookie != 0)
                return;

            // IID of the event interface whose connection point is looked up on the application
            // object.
            Guid iid = new Guid("{0006304E-0000-0000-C000-000000000046}");

            UCOMIConnectionPointContainer ccpManageEventHelper =
            (UCOMIConnectionPointContainer)app;
            // Throws if the application has no connection point for this IID, leaving m_Cookie at
            // 0.
            ccpManageEventHelper.FindConnectionPoint(ref iid, out m_oConnectionPoint);

            // From here on Outlook calls into this object; the returned cookie is kept for
            // Unadvise.
            m_oConnectionPoint.Advise(this, out m_Cookie);
        }

        /// <summary>
        /// This will remove all the COM objects that this class is connected to
        /// </summary>
        public void RemoveConnection()
        {
            // Unadvise only when connected; the COM references are torn down in either case.
            if (m_Cookie != 0)
            {
                m_oConnectionPoint.Unadvise(m_Cookie);
                m_oConnectionPoint = null;
                m_Cookie = 0;
            }
            // Runs even when no connection was made, so Dispose still releases the mail and
            // namespace references.
            Uninitialize();
        }

        /// <summary>
        /// This will remove all the COM objects that this class is connected to
        /// </summary>
        public void Uninitialize()
        {
            try
            {
                try
                {
                    // Each release has its own empty catch, so a null or already released object
                    // does not stop the others from being released.
                    Marshal.ReleaseComObject(olMailItem);
                }
                catch { }
                try
                {
                    Marshal.ReleaseComObject(rMailItem);
                }
                catch { }
                try
                {
                    Marshal.ReleaseComObject(olNS);
                }
                catch { }
                olMailItem = null;
                rMailItem = null;
                // configData is cleared too, so ItemSend would fail on its first config read after
                // this.
                configData = null;
                folderHelper = null;
                configData = null;
                olNS = null;
            }
            catch { }
        }

        /// <summary>
        /// Dispose method - plugin will use this function to remove all the COM objects
        /// </summary>
        public void Dispose()
        {
            RemoveConnection();
        }

        #endregion class - methods

        #region events


        /// <summary>
        /// Called by Outlook through the advised connection point when an item is sent; setting
        /// Cancel to true stops Outlook from sending it.
        /// </summary>
        [DispId(0xF002)]
        public void ItemSend(object Item, ref bool Cancel)
        {
            // Items that are not mail items pass through untouched, with Cancel left as Outlook
            // passed it.
            if (Item is Outlook.MailItem)
            {
                olMailItem = (Outlook.MailItem)Item;
                rMailItem = new Redemption.SafeMailItemClass();
                rMailItem.Item = olMailItem;
                runtimeconfigdata.SendOptions option = configData.SendOption;
                runtimeconfigdata.SendToStorageOptions storageoption = configData.SendToStorageOption;
                sendViaZenriVex = false;
                cancelAnySend = false;
                // Used by the ALWAYS and ASK branches; SIZE decides on the total size alone.
                int attachments = GetNumberOfAttachments();
                // ALWAYS routes any mail with at least one attachment; the storage choice comes
                // from the setting, or from formsendtostorageoption when the setting is neither
                // ALWAYS nor NEVER.
                if (option == runtimeconfigdata.SendOptions.ALWAYS && attachments > 0)
                {
                    sendViaZenriVex = true;
                    if (storageoption == runtimeconfigdata.SendToStorageOptions.ALWAYS)
                        copyToStorage = true;
                    else if (storageoption == runtimeconfigdata.SendToStorageOptions.NEVER)
                        copyToStorage = false;
                    else
                    {
                        formsendtostorageoption frm = new formsendtostorageoption();
                        // Any result other than Yes or No leaves copyToStorage at the value it had
                        // from the previous send.
                        DialogResult ret = frm.ShowDialog();
                        if (ret == DialogResult.Yes)
                        {
                            copyToStorage = true;
                        }
                        else if (ret == DialogResult.No)
                            copyToStorage = false;
                    }
                }
                else if (option == runtimeconfigdata.SendOptions.SIZE)
                {
                    // Total in KB, summed per file with integer division, so a 1500-byte
                    // attachment adds 1 and a 900-byte one adds 0.
                    double total_size = CalculateAttachmentSize();
                    // The setting is multiplied by 1024 before comparing with the KB total: a
                    // setting of "5" gives 5120, so 6000 KB of attachments is routed and 5000 KB
                    // is not. double.Parse throws on a non-numeric setting, and no try in this
                    // method surrounds it.
                    double given_size = double.Parse(configData.AttachmentSize) * 1024;
                    if (total_size > given_size)
                    {
                        sendViaZenriVex = true;
                        if (storageoption == runtimeconfigdata.SendToStorageOptions.ALWAYS)
                            copyToStorage = true;
                        else if (storageoption == runtimeconfigdata.SendToStorageOptions.NEVER)
                            copyToStorage = false;
                        else
                        {
                            formsendtostorageoption frm = new formsendtostorageoption();
                            DialogResult ret = frm.ShowDialog();
                            if (ret == DialogResult.Yes)
                            {
                                copyToStorage = true;
                            }
                            else if (ret == DialogResult.No)
                                copyToStorage = false;
                        }
                    }
                    else
                    {
                        // At or below the limit, so Outlook sends the mail itself.
                        sendViaZenriVex = false;
                    }
                }
                else if (option == runtimeconfigdata.SendOptions.ASK && attachments > 0)
                {
                    formsendoption sendoption = new formsendoption();
                    if (storageoption == runtimeconfigdata.SendToStorageOptions.ALWAYS)
                    {
                        copyToStorage = true;
                        sendoption.showCheckBox(false, true);
                    }
                    else if (storageoption == runtimeconfigdata.SendToStorageOptions.NEVER)
                    {
                        copyToStorage = false;
                        sendoption.showCheckBox(false, false);
                    }
                    else
                    {
                        sendoption.showCheckBox(true, false);
                    }
                    // Yes routes the mail with the dialog's storage choice, Cancel stops the send
                    // altogether, and any other result lets Outlook send it normally.
                    DialogResult ret = sendoption.ShowDialog();
                    if (ret == DialogResult.Yes)
                    {
                        sendViaZenriVex = true;
                        copyToStorage = sendoption.CopyToStorage;
                    }
                    else if (ret == DialogResult.Cancel)
                        cancelAnySend = true;
                }
                // Cancelled without routing: the mail stays unsent in Outlook and nothing is
                // queued.
                if (cancelAnySend)
                {
                    Cancel = true;
                    return;
                }
                else if (!sendViaZenriVex)
                {
                    Cancel = false;
                    return;
                }
                else
                {
                    // From here on Outlook's own send stays cancelled, so each early return below
                    // leaves the mail both unsent and unqueued.
                    Cancel = true;
                    // Shows a message for the first check that fails.
                    if (!ValidatePackage(true))
                    {
                        Cancel = true;
                        return;
                    }
                }
                // Only reached with sendViaZenriVex true; the credentials are checked before any
                // service call or file work.
                if (sendViaZenriVex)
                {
                    if (configData.UserName.Length == 0 || configData.Password.Length == 0)
                    {
                        MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG1"),
                            globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    authenticationhelper authhelper = new authenticationhelper(ref configData);
                    string decodedPassword = configData.EncryptDecryptPassword;
                    
                    if (!authhelper.ValidateUser(configData.UserName, decodedPassword, configData.OrgKey))
                    {
                        MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG"),
                            globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }                    
                }
                ProductVersionDTO clientVersion = null;
                ZenriVexAPI api = null;
                
                // The version this client reports; the two typed exceptions below show
                // formproductcheckerror with the exception's message and Url and stop the send.
                clientVersion = new ProductVersionDTO(7, "3.6.1");
                log.Error("Webservice URL:" + configData.WebServiceURL);
                try
				{							
					api = new ZenriVexAPI(configData.WebServiceURL, "", "", "", null, null, "", 1, clientVersion);			
					api.checkProductState(clientVersion);
				}
                catch (LCInvalidProductVersionException ex)
                {
                    formproductcheckerror message = new formproductcheckerror(ex.Message, ex.Url);                   
                    message.ShowDialog();
                    return;
                }
                catch (LCInactiveProductException ex)
                {
                    formproductcheckerror message = new formproductcheckerror(ex.Message, ex.Url);
                    message.ShowDialog();
                    return;
                }
                catch (Exception e)
                {
                    //do nothing.
                }
				finally
				{
					clientVersion = null;
					api = null;
				}

                try
                {

                    log.Error("Compress:" + configData.CompressFiles);
                    log.Error("Encrypt:" + configData.EncryptFiles);
                    objPakageManager = new packagemanager.packagedata();

                    // Recipient collections are 1-based, so the loop runs from 1 to Count
                    // inclusive.
                    for (int i = 1; i <= rMailItem.Recipients.Count; i++)
                    {
                        SafeRecipient recp = (SafeRecipient)rMailItem.Recipients.Item(i);
                        log.Error("Recepient Type:" + recp.AddressEntry.Type);
                        // For logging only; the empty catches keep a failing read from stopping
                        // the loop, but the same read used below for EX entries has no such guard
                        // and a failure there ends in the outer catch.
                        try { log.Error("Recepient Email EX:" + recp.AddressEntry.get_Fields(PR_EMAIL).ToString()); } catch { }
                        try { log.Error("Recepient Email Normal:" + recp.Address); } catch { }

                        // EX entries use the PR_EMAIL field, MAPIPDL distribution lists are
                        // expanded into their members' addresses, and every other type uses
                        // Address.
                        if (recp.AddressEntry.Type.Trim().StartsWith("EX"))
                        {
                            objPakageManager.lstTo.Add(recp.AddressEntry.get_Fields(PR_EMAIL).ToString());
                        }
                        else if (recp.AddressEntry.Type.Trim().Equals("MAPIPDL"))
                        {
                            // Only direct members are added; a nested list adds its own Address,
                            // not its members.
                            AddressEntries aes = (AddressEntries)recp.AddressEntry.Members;
                            for (int j = 1; j <= aes.Count; j++)
                            {
                                objPakageManager.lstTo.Add(aes.get__Item(j).Address.ToString());
                            }
                        }
                        else
                        {
                            objPakageManager.lstTo.Add(recp.Address);
                        }
                    }
                    // Attachments are written with their own file names into a folder of this
                    // mail's own under TEMP\ZenriVexTemp, so queued packages keep their own files.
                    // Two attachments of one mail with the same name overwrite each other on disk,
                    // but both paths are still queued.
                    string sFilePath = Path.Combine(Path.GetTempPath(), "ZenriVexTemp");
                    sFilePath = Path.Combine(sFilePath, Guid.NewGuid().ToString());
                    if (!Directory.Exists(sFilePath))
                        Directory.CreateDirectory(sFilePath);
                    for (int i = 1; i <= olMailItem.Attachments.Count; i++)
                    {
                        string path = Path.Combine(sFilePath, olMailItem.Attachments.Item(i).FileName);
                        olMailItem.Attachments.Item(i).SaveAsFile(path);
                        objPakageManager.lstFileList.Add(path);
                    }
                    // Replaces character code 160 with a space and code 8217 with code 39 before
                    // the body goes into the package.
                    string body = olMailItem.Body.Replace(Convert.ToChar(160), ' ');
                    body = body.Replace(Convert.ToChar(8217), Convert.ToChar(39));
                    objPakageManager.message = body;
                    objPakageManager.subject = olMailItem.Subject;
                    objPakageManager.copyToStorage = copyToStorage;
                    log.Error("Copy To Storage:" + copyToStorage);
                    sendSuccessful = false;
                    // packageList is static and shared; sendSuccessful becomes true only once the
                    // package is in it.
                    packagemanager.packageList.Add(objPakageManager);
                    objPakageManager = null;
                    sendSuccessful = true;
                } 
                catch (Exception e)
                { 
                    log.Error(e);
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_MSG"),globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"));
                    sendSuccessful = false;
                    return;
                }
                finally
                {
                    // Forces a collection after every routed attempt, whether it succeeded or
                    // failed.
                    GC.Collect();
                }
                // ItemSend returns without waiting for Close. Close works on the olMailItem and
                // rMailItem captured here for this send.
                Outlook.MailItem mailToClose = olMailItem;
                Redemption.SafeMailItem safeMailToClose = rMailItem;
                Thread thread = new Thread(delegate() { Close(mailToClose, safeMailToClose); });
                // The thread is neither joined nor tracked; Close catches its own exceptions, so
                // failures there only reach the log.
                thread.Start();
                
            }
        }

        /// <summary>
        /// Runs on a background thread: copies subject, body and recipients into a new item in
        /// LCSentItemsFolder through a separate Redemption RDO session, marks it sent with the
        /// current time, then discards and deletes the original. Each stage has its own try, so the
        /// original is still closed and deleted when the copy fails.
        /// </summary>
        private void Close(Outlook.MailItem olMailItem, Redemption.SafeMailItem rMailItem)
        {
            try
            {
                lcfolderhelper folderHelper = this.folderHelper;
                if (folderHelper == null)
                    this.folderHelper = folderHelper = new lcfolderhelper(olNS, ref configData);
                Outlook.MAPIFolder SentItemfolder = folderHelper.LCSentItemsFolder;
                Redemption.RDOSessionClass rdoSession = new Redemption.RDOSessionClass();
                // Every Logon argument except the third, which is false, is left at its default
                // through Missing.Value.
                rdoSession.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                
                // Opens in the RDO session the same folder Outlook returned, by its entry and
                // store IDs.
                Redemption.RDOFolder folder = rdoSession.GetFolderFromID(SentItemfolder.EntryID, SentItemfolder.StoreID, System.Reflection.Missing.Value);
                Redemption.RDOMail mailItem = folder.Items.Add(Redemption.rdoItemType.olMailItem);

                //Copy Subject, Body
                mailItem.Subject = olMailItem.Subject;
                mailItem.Body = olMailItem.Body;
                mailItem.ReceivedTime = DateTime.Now;
                mailItem.SentOn = DateTime.Now;
                // Set before Save, so the stored copy is marked as sent and dated now rather than
                // at any earlier time.
                mailItem.Sent = true;

                //Copy recipients
                for (int i = 1; i <= rMailItem.Recipients.Count; i++)
                {
                    // Recipients are copied from rMailItem, the Redemption view of the original
                    // mail.
                    mailItem.Recipients.Add(rMailItem.Recipients.get__Item(i));
                }
                mailItem.Save();
                rdoSession.Logoff();
                //Remove objects
                Marshal.ReleaseComObject(mailItem);
                Marshal.ReleaseComObject(folder);
                Marshal.ReleaseComObject(rdoSession);
            }
            catch (Exception e1)
            {
                log.Error("Win error2", e1);
            }
            try
            {
                // Closing with discard is tried twice, then closing with save; each failure is
                // logged before the next attempt.
                olMailItem.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
            }
            catch (Exception e2)
            {
                log.Error("Win error3", e2);
                try
                {
                    olMailItem.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
                }
                catch (Exception e3)
                {
                    log.Error("Win error4", e3);
                    try
                    {
                        olMailItem.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olSave);
                    }
                    catch (Exception e4)
                    {
                        log.Error("Win error5", e4);
                    }
                }
            }
            try
            {
                // Deletes the original mail even if closing it failed; a failure here is only
                // logged.
                olMailItem.Delete();
            }
            catch (Exception e3)
            {
                log.Error("Win error4", e3);
            }
        }

  
        /// <summary>
        /// Deletes every attachment except those whose file name appears in the HTML body as a
        /// "cid:" image source, so inline images stay. It walks from the last index down because
        /// deleting shifts the later indices of the 1-based collection: with three attachments,
        /// deleting 3 leaves 1 and 2 where they were.
        /// </summary>
        private void FinalizeAndClose()
        {
            try
            {
                log.Error("Attachments:" + olMailItem.Attachments.Count);
                for (int i = olMailItem.Attachments.Count; i >= 1; i--)
                {

                    if (olMailItem.HTMLBody != ""
                        && olMailItem.HTMLBody != null
                        && olMailItem.HTMLBody.Contains("src=\"cid:" + olMailItem.Attachments.Item(i).FileName))
                    {
                        continue;
                    }
                    olMailItem.Attachments.Item(i).Delete();
                }
                log.Error("Attachments:" + olMailItem.Attachments.Count);
            }
            catch (Exception e1)
            {
                log.Error("Win error1", e1);
            }
        }

        /// <summary>
        /// Calculates the total attachment size
        /// </summary>
        /// <returns></returns>
        private double CalculateAttachmentSize()
        {
            // Measures by saving each attachment into the shared temp folder, not into a per-mail
            // subfolder, reading the file length and deleting the file again.
            string sFilePath = Path.Combine(Path.GetTempPath(), "ZenriVexTemp");
            double size = 0;
            try
            {
                if (!Directory.Exists(sFilePath))
                    Directory.CreateDirectory(sFilePath);
                for (int i = 1; i <= olMailItem.Attachments.Count; i++)
                {
                    // An attachment that fails to save or measure is logged and counts as 0 KB, so
                    // the total can be below the real size.
                    try
                    {
                        string path = Path.Combine(sFilePath, olMailItem.Attachments.Item(i).FileName);
                        olMailItem.Attachments.Item(i).SaveAsFile(path);
                        FileInfo fi = new FileInfo(path);
                        // Integer division on a long: each file adds its size in whole KB, rounded
                        // down.
                        size += (fi.Length / 1024);
                        File.Delete(path);
                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message);
                    }
                }
            }
            catch (Exception e1)
            {
                log.Error(e1.Message);
            }
            return size;
        }

        /// <summary>
        /// Returns number of attachments in MailItem
        /// </summary>
        /// <returns></returns>
        private int GetNumberOfAttachments()
        {
            // Counts by walking the 1-based collection, so the result equals Attachments.Count,
            // and 0 for a mail without attachments.
            int attachements = 0;
            for (int i = 1; i <= olMailItem.Attachments.Count; i++)
            {
                attachements++;
            }
            return attachements;
        }

        /// <summary>
        /// Strips the Body from extra new line and carriage return chars
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private string GetStrippedBody(string body)
        {
            // CR LF pairs are replaced first, so a line break written as CR then LF becomes one
            // space, not two.
            body = body.Replace("\r\n", " ");
            body = body.Replace("\n", " ");
            body = body.Replace("\r", " ");
            return body;
        }

        /// <summary>
        /// This will validate a package to check if the attchments is 0, Recipients is 0, Subject is blank or Body is blank
        /// 
        /// </summary>
        /// <returns></returns>
        private bool ValidatePackage(bool displayPopups)
        {
            // Checks run in a fixed order and stop at the first failure: attachments, recipient
            // count, recipient resolution, subject, body. displayPopups only decides whether a
            // message is shown; the result is the same.
            if (olMailItem.Attachments.Count == 0)
            {
                if (displayPopups)
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_NO_FILE_MSG"),
                        globalizedstring.GetUIMessageString("ERROR_NO_FILE_CAPTION"));
                return false;
            }
            // The mail is saved before the recipient checks, which read through rMailItem, so even
            // a validation that fails afterwards leaves the mail saved.
            this.olMailItem.Save();
            if (rMailItem.Recipients.Count == 0)
            {
                if (displayPopups)
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_NO_RECIPIENT_MSG"),
                        globalizedstring.GetUIMessageString("ERROR_NO_RECIPIENT_CAPTION"));
                return false;
            }
            // A false result from ResolveAll, meaning some recipient did not resolve, rejects the
            // whole package.
            if (!rMailItem.Recipients.ResolveAll())
            {
                if (displayPopups)
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_INVALID_RECIPIENT_MSG"),
                        globalizedstring.GetUIMessageString("ERROR_INVALID_RECIPIENT_CAPTION"));
                return false;
            }
            // A subject or body made only of whitespace counts as empty.
            if (olMailItem.Subject == null || olMailItem.Subject.Trim() == "")
            {
                if (displayPopups)
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_NO_SUB_MSG"),
                        globalizedstring.GetUIMessageString("ERROR_NO_SUB_CAPTION"));
                return false;
            }
            if (olMailItem.Body == null || olMailItem.Body.Trim() == "")
            {
                if (displayPopups)
                    MessageBox.Show(globalizedstring.GetUIMessageString("ERROR_NO_BODY_MSG"),
                        globalizedstring.GetUIMessageString("ERROR_NO_BODY_CAPTION"));
                return false;
            }
            return true;
        }
        #endregion events
    }
}
