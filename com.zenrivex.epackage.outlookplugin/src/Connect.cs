/*
 * Runs an Outlook COM add-in that queues e-packages in the static packagemanager.packageList,
 * sends them in the background through sendpackage, and opens the account, inbox, storage and
 * progress forms from toolbar button handlers. OnConnection stores the host objects and, when the
 * add-in loads after Outlook's startup, runs OnStartupComplete itself. ValidateAuthentication
 * starts objThrdGetPartialSentPKG once login succeeds, and PopulateListPartialPKG queues partially
 * sent packages and then starts objThrdCheckNewMailItem. CheckForNewPackages then sends one
 * in-progress package per second. On disconnection the add-in warns about unfinished sends, aborts
 * the worker threads and releases its COM references through Unitialize.
 */
using System;
using Extensibility;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.businesslayer.exceptions;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using System.Collections;
using System.Threading;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.api.transfer.dto;
using static com.commons.logger;


namespace com.zenrivex.epackage.outlookplugin
{
    [GuidAttribute("612FB97F-D445-436A-BAB9-E732B4578C00"),
    ProgId("com.zenrivex.epackage.outlookplugin.Connect")]
    public partial class Connect : Object, Extensibility.IDTExtensibility2
    {

        /// <summary>
        /// Set to 0 by the inbox button and 1 by the storage button just before frmBase is shown;
        /// -1 until either is clicked. Public static, so it is readable across the add-in.
        /// </summary>
        public static int formoption = -1;
        /// <summary>
        /// True after ValidateAuthentication's ValidateUser call succeeds, false while that call
        /// keeps failing.
        /// </summary>
        public static bool validate = false;

        
        private Object applicationObject;
        private Object addInInstance;
        private Object activeExplorer;
        private OutlookAppEventHelper appEvents;
        private runtimeconfigdata configData;
        private Outlook.Explorer olExplorer;
        private Outlook.ExplorerEvents_Event explorerEvents;
        /// <summary>
        /// Set by the scan in SendViaZenriVex when an in-progress package is found, and reset in
        /// its finally block, so every pass starts from false.
        /// </summary>
        bool tempSend = false;
        /// <summary>
        /// Package handled by the current SendViaZenriVex pass; nulled in its finally block, so the
        /// catch there sees null when a failure comes before the entry is read.
        /// </summary>
        private packagemanager.packagedata objGetPackageData;
        
        /// <summary>
        /// Deleted and nulled by Unitialize, which may run twice.
        /// </summary>
        Office.CommandBar zenriVexToolBar;
        Office.CommandBarPopup zenriVexPopup;
        Office.CommandBarButton accountSetupButton;
        Office.CommandBarButton inboxbutton;
        Office.CommandBarButton storagebutton;

        Office.CommandBarButton SendingPackagesStatus;
        
        Office.CommandBarButton pendingPackages;

        /// <summary>
        /// objSendPKG serves PopulateListPartialPKG; objSendPackage serves SendViaZenriVex and is
        /// nulled after each pass.
        /// </summary>
        private sendpackage objSendPKG = null;
        private sendpackage objSendPackage = null;
        /// <summary>
        /// Index in packageList of the package the scan picked. When no entry is in progress it
        /// ends equal to the list count, but tempSend stays false, so it is not used.
        /// </summary>
        private int arrlstCounter = 0;
        /// <summary>
        /// Worker threads and their start delegates; OnDisconnection aborts the threads and nulls
        /// every one of these fields.
        /// </summary>
        private Thread objThrdCheckNewMailItem = null;
        private ThreadStart objThrdStartCheckNewMailItem = null;
        private Thread objThrdGetPartialSentPKG = null;
        private ThreadStart objThrdStartGetPartialSentPKG = null;
        private Thread objThrdValidation = null;
        private ThreadStart objThrdStartValidation = null;

        public Connect()
        {
            log.Error("Connecting...");
        }

        /// <summary>
        /// Outlook calls OnStartupComplete itself only for ext_cm_Startup. For any other connect
        /// mode that call does not come, so it is made here.
        /// </summary>
        public void OnConnection(Object application, Extensibility.ext_ConnectMode connectMode, Object addInInst, ref System.Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;

            // Points this AppDomain's configuration file at the path from confighelper before any
            // startup work runs.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", confighelper.GetConfigFilePath());
            
            if (connectMode != ext_ConnectMode.ext_cm_Startup)
            {
                OnStartupComplete(ref custom);
            }

        }
        
        /// <summary>
        /// If a package is still sending, the user is asked before unloading. Answering No opens
        /// the progress form modally, and unloading goes on only after it closes; Yes goes on at
        /// once.
        /// </summary>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {

           bool innerWindow = false;
           // A package counts as still sending when its status equals the in-progress text, or
           // when the text before its first space equals the send message text. A status with no
           // space is checked only against the in-progress text.
           foreach (packagemanager.packagedata tempObj in packagemanager.packageList)
           {
               if (tempObj.status == globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"))
               {
                   innerWindow = true;
                   break;
               }

               else if (tempObj.status.IndexOf(" ") != -1)
               {
                   // Takes everything before the first space; for example, "abc def" gives "abc".
                   string firstWord = tempObj.status.Substring(0, tempObj.status.IndexOf(" "));
                   if (firstWord == globalizedstring.GetUIString("ZENRIVEX_SEND_MSG"))
                   {
                       innerWindow = true;
                       break;
                   }
               }

           }

                if (innerWindow)
                {
                    if (MessageBox.Show(globalizedstring.GetUIMessageString("OUTLOOK_SHUTDOWN_MSG"), globalizedstring.GetUIMessageString("OUTLOOK_SHUTDOWN_CAPTION"), MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        //Start the package progressbar form
                        com.zenrivex.epackage.outlookplugin.ui.forms.frmProgressStatus frmObj = new com.zenrivex.epackage.outlookplugin.ui.forms.frmProgressStatus();
                        frmObj.ShowDialog();
                    }
                }
            
            // On host shutdown Outlook has already called OnBeginShutdown, so it is called here
            // only for other disconnect modes, and Unitialize runs once per path.
            if (disconnectMode != ext_DisconnectMode.ext_dm_HostShutdown)
            {
                OnBeginShutdown(ref custom);
            }

            // The threads are aborted in this order. The first exception ends the remaining aborts
            // and is dropped, but the finally block still clears every reference.
            try
            {
                if (objThrdCheckNewMailItem.ThreadState != System.Threading.ThreadState.Aborted)
                {
                    objThrdCheckNewMailItem.Abort();
                }
                if (objThrdValidation.ThreadState != System.Threading.ThreadState.Aborted)
                {
                    objThrdValidation.Abort();
                }
                if (objThrdGetPartialSentPKG.ThreadState != System.Threading.ThreadState.Aborted)
                {
                    objThrdGetPartialSentPKG.Abort();
                }
                // The static threads owned by Storage and ReceivePackage are checked for null
                // before their state is read, since they may never have been created.
                if (Storage.objThrdUpdateProgressbarlstView != null)
                {
                    if (Storage.objThrdUpdateProgressbarlstView.ThreadState != System.Threading.ThreadState.Aborted)
                    {
                        Storage.objThrdUpdateProgressbarlstView.Abort();
                    }
                }

                if (ReceivePackage.objThrdRefreshListView != null)
                {
                    if(ReceivePackage.objThrdRefreshListView.ThreadState!=System.Threading.ThreadState.Aborted)
                    {
                        ReceivePackage.objThrdRefreshListView.Abort();
                    }
                }
               
            }
            catch
            {

            }
            finally
            {
                // Clears the instance and static thread references so none of the old threads are
                // reachable from here.
                objThrdStartCheckNewMailItem = null;
                objThrdGetPartialSentPKG = null;
                objThrdStartGetPartialSentPKG = null;
                objThrdValidation = null;
                objThrdStartValidation = null;
                objThrdCheckNewMailItem = null;
                objThrdStartCheckNewMailItem = null;
                ReceivePackage.objThrdRefreshListView = null;
                Storage.objThrdUpdateProgressbarlstView = null;
                applicationObject = null;
            }
            
            
        }

        public void OnAddInsUpdate(ref System.Array custom)
        {
        }


        /// <summary>
        /// Outlook calls this before disconnecting on host shutdown; all cleanup is in Unitialize.
        /// </summary>
        public void OnBeginShutdown(ref System.Array custom)
        {
            Unitialize();
        }

        /// <summary>
        /// Each COM release has its own try, so a failure such as a null field on a second call
        /// does not skip the rest. The fields are nulled after all releases, and the toolbar is
        /// deleted only if it still exists.
        /// </summary>
        private void Unitialize()
        {
            try
            {
                // The event connection is removed before appEvents itself is released.
                appEvents.RemoveConnection();
            }
            catch
            {
            }
            
            try
            {
                Marshal.ReleaseComObject(appEvents);
            }
            catch
            {
            }
            
            
            try
            {
                Marshal.ReleaseComObject(explorerEvents);
            }
            catch
            {

            }
            
            try
            {
                Marshal.ReleaseComObject(olExplorer);
            }
            catch
            {

            }

            try
            {
                Marshal.ReleaseComObject(addInInstance);
            }
            catch
            {

            }
            try
            {
                Marshal.ReleaseComObject(activeExplorer);
            }
            catch
            {

            }
            try
            {
                Marshal.ReleaseComObject(applicationObject);
            }
            catch
            {

            }

            appEvents = null;
            explorerEvents = null;
            olExplorer = null;
            addInInstance = null;
            activeExplorer = null;
            applicationObject = null;
            // The toolbar is gone on a second call (the last Explorer's close, then
            // OnBeginShutdown).
            if (zenriVexToolBar != null)
            {
                zenriVexToolBar.Delete();
            }
            zenriVexToolBar = null;
            configData = null;
            // Forces a collection so any remaining runtime wrappers for Outlook objects are
            // collected now.
            GC.Collect();
        }

        /// <summary>
        /// Calls ValidateUser once a second until it succeeds. On success it sets validate, starts
        /// objThrdGetPartialSentPKG and aborts objThrdValidation; apart from an exception, that
        /// abort is the only way out of the loop.
        /// </summary>
        private void ValidateAuthentication()
        {
            authenticationhelper objAuthHelper = new authenticationhelper(ref configData);
            while (true)
            {
                // Uses the same credentials as the inbox and storage buttons, with
                // EncryptDecryptPassword as the password.
                if (objAuthHelper.ValidateUser(configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey))
                {
                    validate = true;
                    objThrdGetPartialSentPKG.Start();
                    objThrdValidation.Abort();
                    objThrdValidation = null;
                    objThrdStartValidation = null;
                }
                else
                {
                    validate = false;
                    // One-second pause between failed attempts; validate stays false meanwhile.
                    Thread.Sleep(1000);
                }

            }
        }

        /// <summary>
        /// Queues each package from GetPartialPKG whose items can still be fetched by transaction
        /// id, marked with the partial-sent status. Then it starts the send-loop thread and aborts
        /// objThrdGetPartialSentPKG. The transID set here is what later routes an entry to
        /// ResumeSendPKG in SendViaZenriVex.
        /// </summary>
        private void PopulateListPartialPKG()
        {
            objSendPKG = new sendpackage(ref configData);
            ArrayList arrlstRetrievePKG = objSendPKG.GetPartialPKG();
            if (arrlstRetrievePKG != null)
            {
                WSSendPackageDTO arrlstGetPkgFiles;
               
                    foreach (LCOutboxDTO uniqueData in arrlstRetrievePKG)
                    {
                        // Packages whose items come back null are skipped and not queued.
                        arrlstGetPkgFiles = objSendPKG.GetPartialPKGItems(uniqueData.TransactionId);
                        if (arrlstGetPkgFiles != null)
                        {
                            packagemanager.packagedata objUnsentPKG = new packagemanager.packagedata();
                            if (objUnsentPKG != null)
                            {
                                objUnsentPKG.subject = uniqueData.PackageName;
                                objUnsentPKG.status = globalizedstring.GetUIString("ZENRIVEX_PARTIAL_SENT_TEXT");
                                objUnsentPKG.transID = uniqueData.TransactionId;
                                objUnsentPKG.TOOLTIP_MESSAGE = globalizedstring.GetUIString("ZENRIVEX_TOOLTIP_PARTIAL");
                                objUnsentPKG.PackageId = uniqueData.PackageId;

                                // SendViaZenriVex scans the same static list under this lock.
                                lock (packagemanager.packageList)
                                {
                                    packagemanager.packageList.Add(objUnsentPKG);
                                }
                            }
                        }
                    }
                    objSendPackage = null;
                    arrlstRetrievePKG = null;
                }
            // The send loop starts only after the partial packages are added, so they are already
            // in the list at its first scan.
            objThrdCheckNewMailItem.Start();
            objThrdGetPartialSentPKG.Abort();
            objThrdGetPartialSentPKG = null;
            objThrdStartGetPartialSentPKG = null;

        }

        /// <summary>
        /// Polls without end, once a second; each pass sends at most one package through
        /// SendViaZenriVex.
        /// </summary>
        private void CheckForNewPackages()
        {
            while (true)
            {
               
                    if (packagemanager.packageList.Count > 0)
                    {
                        SendViaZenriVex();
                    }
                    
                Thread.Sleep(1000);
            }
        }


        /// <summary>
        /// Sends the first package whose status is the in-progress text. An entry with a transID is
        /// resumed from its partial items; any other entry is built from its recipients, files,
        /// subject and message and sent in full. Success marks the entry completed. If Send or
        /// ResumeSendPKG returns false, this method leaves the status as it was.
        /// </summary>
        private void SendViaZenriVex()
        {
            if (packagemanager.packageList.Count > 0)
            {
                arrlstCounter = 0;
                lock (packagemanager.packageList)
                {
                    // For example, with statuses [completed, in progress, in progress], the scan
                    // stops at index 1, so arrlstCounter is 1 and the earlier in-progress entry is
                    // sent.
                    foreach (packagemanager.packagedata tempObj in packagemanager.packageList)
                    {
                        if (tempObj.status == globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"))
                        {
                            tempSend = true;
                            break;
                        }

                        arrlstCounter++;
                    }
                }
                try
                {
                    if (tempSend)
                    {

                        objGetPackageData = (packagemanager.packagedata)packagemanager.packageList[arrlstCounter];
                        objSendPackage = new sendpackage(ref configData);
                        // A non-empty transID, as set by PopulateListPartialPKG, selects the
                        // resume path instead of a fresh send.
                        if (objGetPackageData.transID.Length != 0)
                        {
                            WSSendPackageDTO getColValues = objSendPackage.GetPartialPKGItems(objGetPackageData.transID);
                            packagemanager.updatelistview = true;
                            if (objSendPackage.ResumeSendPKG(ref getColValues, arrlstCounter))
                            {
                                objGetPackageData.status = globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT");
                                objGetPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_MSG");
                            }
                            tempSend = false;
                        }

                        else
                        {
                            int recipientCount;
                            // Both loops run from 0 to Count - 1 inclusive, passing each recipient
                            // and each file as its ToString text.
                            for (recipientCount = 0; recipientCount <= objGetPackageData.lstTo.Count - 1; recipientCount++)
                            {
                                objSendPackage.AddRecepient(objGetPackageData.lstTo[recipientCount].ToString());
                            }

                            int fileCount;
                            for (fileCount = 0; fileCount <= objGetPackageData.lstFileList.Count - 1; fileCount++)
                            {
                                objSendPackage.AddFile(objGetPackageData.lstFileList[fileCount].ToString());
                            }

                            objSendPackage.Subject = objGetPackageData.subject.ToString();
                            objSendPackage.Message = objGetPackageData.message.ToString();
                            objSendPackage.CopyToStorage = objGetPackageData.copyToStorage;
                            packagemanager.updatelistview = true;
                            // The packagedata entry itself goes to Send along with the fields set
                            // above.
                            if (objSendPackage.Send(objGetPackageData))
                            {
                                objGetPackageData.status = globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT");
                                objGetPackageData.TOOLTIP_MESSAGE = globalizedstring.GetUIMessageString("SUCCESS_SEND_PACKAGE_MSG");
                                // Sent completely, so the temp copies of its files are no longer needed.
                                objSendPackage.DeleteFiles();
                                objSendPackage = null;
                                tempSend = false;
                            }
                        }
                    }
                }
                catch (Exception olSendPkgIns)
                {
                    // Any failure marks a package that did not complete as failed, and the loop
                    // goes on with the next one.
                    log.Error("Error sending package.", olSendPkgIns);
                    // An entry already marked completed keeps that status even if a later step,
                    // such as DeleteFiles, throws.
                    if (objGetPackageData != null && objGetPackageData.status != globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT"))
                    {
                        objGetPackageData.status = globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT");
                        objGetPackageData.TOOLTIP_MESSAGE = olSendPkgIns.Message;
                    }
                }
                finally
                {
                    // Resets the shared fields so the next pass starts with no picked package,
                    // index 0 and tempSend false.
                    objSendPackage = null;
                    objGetPackageData = null;
                    arrlstCounter = 0;
                    tempSend = false;
                }
            }
        }



        /// <summary>
        /// Opens account setup without blocking and passes configData by reference.
        /// </summary>
        private void accountSetupButton_Click(Office.CommandBarButton cmdBarbutton, ref bool cancel)
        {
            try
            {
                ui.forms.formaccountsetup frm = new ui.forms.formaccountsetup(ref configData);
                frm.Show();
            }
            catch (Exception ex)
            {
                log.Error("Connect accountsetupButton_Click()", ex);
            }
        }

        /// <summary>
        /// Each click needs a non-empty user name and password and then a fresh ValidateUser check.
        /// Only on success is formoption set to 0 and frmBase shown modally.
        /// </summary>
        private void inboxbutton_Click(Office.CommandBarButton cmdBarbutton, ref bool cancel)
        {
            try
            {
                // Empty credentials stop here with a message before any validation; a null
                // UserName or Password throws instead and is only logged by the catch.
                if (configData.UserName.Length == 0 || configData.Password.Length == 0)
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG1"), globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                authenticationhelper objAuthHelper = new authenticationhelper(ref configData);
                if (objAuthHelper.ValidateUser(configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey))
                {
                    formoption = 0;
                    ui.forms.frmBase frm = new ui.forms.frmBase();
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG"), globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                log.Error("connect inboxButton()", ex);
            }
        }

        /// <summary>
        /// Same checks as inboxbutton_Click, but sets formoption to 1 before showing frmBase.
        /// </summary>
        private void storagebutton_Click(Office.CommandBarButton cmdBarbutton, ref bool cancel)
        {
            try
            {
                if (configData.UserName.Length == 0 || configData.Password.Length == 0)
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG1"), globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                authenticationhelper objAuthHelper = new authenticationhelper(ref configData);
                if (objAuthHelper.ValidateUser(configData.UserName, configData.EncryptDecryptPassword, configData.OrgKey))
                {
                    formoption = 1;
                    ui.forms.frmBase frmPkg = new ui.forms.frmBase();
                    frmPkg.ShowDialog();
                }
                else
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_MSG"), globalizedstring.GetUIString("ZENRIVEX_AUITHENTICATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                log.Error("Connect storagebutton", ex);
            }
        }


        private void olInspectors_NewInspector(Outlook.Inspector olInspector)
        {
            try
            {
                
              
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

           
        }

        /// <summary>
        /// Runs cleanup only when Explorers.Count is 1 or less. OnBeginShutdown may then call
        /// Unitialize a second time, which its per-release try blocks and toolbar null check allow.
        /// </summary>
        private void oExplorer_Close()
        {
            // The cast reads applicationObject before Unitialize nulls it.
            if (((Outlook.Application)applicationObject).Explorers.Count <= 1)
            {
                try
                {
                    Unitialize();
                    applicationObject = null;
                }
                catch (Exception ex)
                {
                    log.Error("Error in explorer close event", ex);
                }
            }
        }

        /// <summary>
        /// Opens the same modal progress form that OnDisconnection shows.
        /// </summary>
        private void pendingStatus_Click(Office.CommandBarButton cmdBarButton, ref bool cancel)
        {
            //Start the package progressbar form
            com.zenrivex.epackage.outlookplugin.ui.forms.frmProgressStatus frmObj = new com.zenrivex.epackage.outlookplugin.ui.forms.frmProgressStatus();
            frmObj.ShowDialog();
        }
    }
}
