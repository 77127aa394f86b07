/*
 * Prepares an Outlook add-in when Outlook finishes starting: it loads the settings, connects the
 * application, explorer and inspector events, and builds a four-button "ZenriVex" toolbar. It then
 * creates three background threads but starts only the validation thread. AddToolBarButton is
 * called only after the bar exists, because it adds its buttons to that field. Any exception
 * during startup is logged, and every step after the failing one is skipped.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Threading;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui;
using static com.commons.logger;

namespace com.zenrivex.epackage.outlookplugin
{
    public partial class Connect
    {
        /// <summary>
        /// Loads the stored settings, hooks up the Outlook events, builds the toolbar and starts the
        /// background validation, which in turn starts the partial-package loader and the send loop.
        /// </summary>
        public void OnStartupComplete(ref System.Array custom)
        {
            try
            {
                // One settings object is shared by reference with the helpers and forms; on a first
                // start nothing is stored yet and the defaults are used.
                configData = (runtimeconfigdata)ConfigurationManager.GetConfiguration("LCOutlookPluginConfiguration");
                if (configData == null)
                {
                    configData = new runtimeconfigdata();
                }
                // Replaced with an empty list on every start, before any background thread is
                // started further down.
                packagemanager.packageList = new ArrayList();

                Outlook.Application app = (Outlook.Application)applicationObject;
                appEvents = new OutlookAppEventHelper(ref configData);
                // The MAPI namespace is assigned before SetupConnection runs, so the helper
                // already holds it when it connects to the application.
                appEvents.olNS = app.GetNamespace("MAPI");
                appEvents.SetupConnection(app);

                // ActiveExplorer returns null when Outlook starts without a window. The cast below
                // then gives null, and the event hook throws. In that case the toolbar and threads
                // are never created, and the failure is only logged.
                olExplorer = app.ActiveExplorer();
                activeExplorer = olExplorer;
                // Explorer also has a Close method, so the Close event is reached through the
                // events interface to avoid the name clash.
                explorerEvents = (Outlook.ExplorerEvents_Event)olExplorer;
                explorerEvents.Close += new Outlook.ExplorerEvents_CloseEventHandler(oExplorer_Close);
                app.Inspectors.NewInspector += new Outlook.InspectorsEvents_NewInspectorEventHandler(olInspectors_NewInspector);

                // A temporary bar: it is built anew on every start.
                zenriVexToolBar = olExplorer.CommandBars.Add("ZenriVex", Office.MsoBarPosition.msoBarTop, false, true);
                // Inbox and Sending Status pass true for beginGroup. Each of them starts a new
                // group, so a separator appears before it.
                accountSetupButton = AddToolBarButton("Account Setup", "Set up your ZenriVex account and send options", Properties.Resources.ZenriVex, false);
                accountSetupButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(accountSetupButton_Click);
                inboxbutton = AddToolBarButton("Inbox", "Packages sent to you", Properties.Resources.inbox, true);
                inboxbutton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(inboxbutton_Click);
                storagebutton = AddToolBarButton("Storage", "Your ZenriVex storage", Properties.Resources.storages, false);
                storagebutton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(storagebutton_Click);
                SendingPackagesStatus = AddToolBarButton("Sending Status", "Packages being sent", Properties.Resources.cheetah, true);
                SendingPackagesStatus.Click += new Office._CommandBarButtonEvents_ClickEventHandler(pendingStatus_Click);
                // The bar is shown only once all four buttons and their Click handlers are in
                // place.
                zenriVexToolBar.Visible = true;

                // Background threads, so they never keep Outlook from exiting.
                objThrdStartCheckNewMailItem = new ThreadStart(CheckForNewPackages);
                // Only the validation thread is started here. The new-package and partial-package
                // threads are only created.
                objThrdCheckNewMailItem = new Thread(objThrdStartCheckNewMailItem);
                objThrdCheckNewMailItem.IsBackground = true;
                objThrdStartGetPartialSentPKG = new ThreadStart(PopulateListPartialPKG);
                objThrdGetPartialSentPKG = new Thread(objThrdStartGetPartialSentPKG);
                objThrdGetPartialSentPKG.IsBackground = true;
                objThrdStartValidation = new ThreadStart(ValidateAuthentication);
                objThrdValidation = new Thread(objThrdStartValidation);
                objThrdValidation.IsBackground = true;
                objThrdValidation.Start();
            }
            catch (Exception ex)
            {
                log.Error("Connect OnStartupComplete()", ex);
            }
        }

        private Office.CommandBarButton AddToolBarButton(string caption, string tooltip, Bitmap icon, bool beginGroup)
        {
            // The Missing values leave Id, Parameter and Before at their defaults, so each button
            // is appended after the previous one. The final true makes the control temporary, like
            // its bar.
            Office.CommandBarButton button = (Office.CommandBarButton)zenriVexToolBar.Controls.Add(Office.MsoControlType.msoControlButton, Missing.Value, Missing.Value, Missing.Value, true);
            button.Caption = caption;
            button.TooltipText = tooltip;
            button.Tag = caption;
            button.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
            button.BeginGroup = beginGroup;
            // The picture is only an ornament: where the OLE conversion is missing (Mono) the button
            // keeps just its caption.
            try
            {
                button.Picture = convertimage.Convert(icon);
            }
            catch (Exception ex)
            {
                // The button is still returned and keeps its caption. Its caller wires the Click
                // handler as usual.
                log.Error("Connect toolbar icon " + caption, ex);
            }
            return button;
        }
    }
}
