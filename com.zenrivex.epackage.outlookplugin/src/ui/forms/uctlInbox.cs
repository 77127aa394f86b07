/*
 * Lists the packages sent to the user in an owner-drawn list and lets the user download one to a
 * folder, receive it into storage, delete it or cancel a running transfer. Loading runs on a
 * background thread kept in ReceivePackage's static fields, and the rows are bound back on the UI
 * thread through Invoke. StartTransfer gathers the selected row's DTO, its controls and an
 * optional security phrase into a tempRetrieveInboxData. It then sets blnTransferRunning and
 * queues StartRetrieving on the thread pool, which calls RetrievePackage and posts EndRetrieving
 * back to the UI thread. ButtonEnabled derives every menu item's state from the selection and
 * blnTransferRunning and is called after each of these steps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using static com.commons.logger;

using Microsoft.Practices.EnterpriseLibrary.Configuration;

using com.zenrivex.api.transfer.dto;

using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.config;

using Zenlelix.ControlLibrary.Windows.EXControls;

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// The user's inbox: lists the packages sent to the user and downloads, receives into storage,
    /// deletes or cancels them. Each row holds its LCInboxDTO in Tag; SubItems[0] is the status
    /// text, [1] the package name, [6] the progress bar and [10] the cancel marker.
    /// </summary>
    public class uctlInbox : System.Windows.Forms.UserControl
    {
        #region Variables

        private IContainer components = null;
        private ReceivePackage objReceivePackage = null;

        /// <summary>
        /// Read once per control from the "LCOutlookPluginConfiguration" section and handed by
        /// reference to ReceivePackage in the constructor.
        /// </summary>
        runtimeconfigdata configData = (runtimeconfigdata)ConfigurationManager.GetConfiguration("LCOutlookPluginConfiguration");

        /// <summary>
        /// ReceivePackage keeps one shared handler, so only one transfer runs at a time; while it
        /// runs the list is not reloaded.
        /// </summary>
        private bool blnTransferRunning = false;

        /// <summary>
        /// Used with Invoke and BeginInvoke so that list rows and controls are only touched on the
        /// thread that created them.
        /// </summary>
        private delegate void BindInboxDelegate(ArrayList arrInbox);
        private delegate void EndRetrievingDelegate(tempRetrieveInboxData objData, bool blnReceived);

        #endregion

        #region Constructor

        public uctlInbox()
        {
            InitializeComponent();

            // ReceivePackage gets the configuration and a reference back to this control before
            // any load or transfer can start.
            objReceivePackage = new ReceivePackage(ref configData);
            objReceivePackage.GetFormObject = this;
        }

        #endregion

        #region Temp Data Structure

        /// <summary>
        /// QueueUserWorkItem passes a single state object, so everything the worker thread needs
        /// travels in this one instance; the fields are plain public fields so they can be passed
        /// by ref to RetrievePackage.
        /// </summary>
        private class tempRetrieveInboxData
        {
            public bool blnReceiveToStorage = false;
            public string strTransactionId = "";
            public string strSelectedPath = "";
            public string strSecurityPhrase = "";
            public System.Windows.Forms.ProgressBar objProgressStatus = null;
            public System.Windows.Forms.ListViewItem.ListViewSubItem objExlistviewItem = null;
            public System.Windows.Forms.ListViewItem objListViewItem = null;
            public Form frm = null;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.InboxListView = new EXListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Download = new System.Windows.Forms.ToolStripMenuItem();
            this.ReceiveToStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.Cancel = new System.Windows.Forms.ToolStripMenuItem();
            this.Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // InboxListView
            // 
            this.InboxListView.BackColor = System.Drawing.SystemColors.Window;
            this.InboxListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InboxListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.InboxListView.ControlPadding = 4;
            this.InboxListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InboxListView.FullRowSelect = true;
            this.InboxListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.InboxListView.HideSelection = false;
            this.InboxListView.MultiSelect = false;
            this.InboxListView.Name = "InboxListView";
            this.InboxListView.OwnerDraw = true;
            this.InboxListView.SmallImageList = this.imageList1;
            this.InboxListView.TabIndex = 0;
            this.InboxListView.UseCompatibleStateImageBehavior = false;
            this.InboxListView.View = System.Windows.Forms.View.Details;
            this.InboxListView.SelectedIndexChanged += new System.EventHandler(this.InboxListView_SelectedIndexChanged);
            // 
            // columnHeaders
            // 
            this.columnHeader1.Text = "Status";
            this.columnHeader1.Width = 120;
            this.columnHeader2.Text = "Package";
            this.columnHeader2.Width = 110;
            this.columnHeader3.Text = "Sender";
            this.columnHeader3.Width = 120;
            this.columnHeader4.Text = "Sent";
            this.columnHeader4.Width = 110;
            this.columnHeader5.Text = "Expires";
            this.columnHeader5.Width = 110;
            this.columnHeader6.Text = "Size";
            this.columnHeader6.Width = 65;
            this.columnHeader7.Text = "Progress";
            this.columnHeader7.Width = 80;
            this.columnHeader8.Text = "Message";
            this.columnHeader8.Width = 120;
            this.columnHeader9.Text = "Files";
            this.columnHeader9.Width = 120;
            this.columnHeader10.Text = "Security Phrase";
            this.columnHeader10.Width = 90;
            // The cancel marker column stays hidden.
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 0;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.Add(global::com.zenrivex.epackage.outlookplugin.Properties.Resources.small_down45);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Download,
            this.ReceiveToStorage,
            this.Delete,
            this.Cancel,
            this.Refresh});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(700, 55);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // Download
            // 
            this.Download.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.arrow_down_icon_w;
            this.Download.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Download.Name = "Download";
            this.Download.Text = "Download";
            this.Download.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Download.Size = new System.Drawing.Size(41, 51);
            this.Download.ToolTipText = "Download";
            this.Download.Click += new System.EventHandler(this.Download_Click);
            // 
            // ReceiveToStorage
            // 
            this.ReceiveToStorage.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.storages;
            this.ReceiveToStorage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ReceiveToStorage.Name = "ReceiveToStorage";
            this.ReceiveToStorage.Text = "To Storage";
            this.ReceiveToStorage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ReceiveToStorage.Size = new System.Drawing.Size(41, 51);
            this.ReceiveToStorage.ToolTipText = "Receive to Storage";
            this.ReceiveToStorage.Click += new System.EventHandler(this.ReceiveToStorage_Click);
            // 
            // Delete
            // 
            this.Delete.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_delete;
            this.Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete.Name = "Delete";
            this.Delete.Text = "Delete";
            this.Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete.Size = new System.Drawing.Size(41, 51);
            this.Delete.ToolTipText = "Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Cancel
            // 
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(60, 51);
            this.Cancel.Text = "Cancel";
            this.Cancel.ToolTipText = "Cancel the download";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Refresh
            // 
            this.Refresh.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_refresh;
            this.Refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Refresh.Name = "Refresh";
            this.Refresh.Text = "Refresh";
            this.Refresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Refresh.Size = new System.Drawing.Size(42, 51);
            this.Refresh.ToolTipText = "Refresh";
            this.Refresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // uctlInbox
            // 
            this.Controls.Add(this.InboxListView);
            this.Controls.Add(this.menuStrip1);
            this.Name = "uctlInbox";
            // Leaves the bottom free for frmBase's footer, which lies over this control.
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 33);
            this.Size = new System.Drawing.Size(700, 445);
            this.Load += new System.EventHandler(this.uctlInbox_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Controls

        public EXListView InboxListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Download;
        private System.Windows.Forms.ToolStripMenuItem ReceiveToStorage;
        private System.Windows.Forms.ToolStripMenuItem Delete;
        private System.Windows.Forms.ToolStripMenuItem Cancel;
        /// <summary>
        /// Declared new because the name hides the inherited Control.Refresh method; inside this
        /// class Refresh means the menu item.
        /// </summary>
        private new System.Windows.Forms.ToolStripMenuItem Refresh;

        #endregion

        /// <summary>
        /// Same format as uctlStorage.FormatFileSize.
        /// </summary>
        public static string FormatPacketSize(Int64 PacketSize)
        {
            // Picks the largest unit the size reaches and keeps at most two decimals: 1536 gives
            // 1536 / 1024.0 = 1.5, so "1.5 KB"; 1048576 gives "1 MB"; 500 gives "500 bytes".
            if (PacketSize >= 1073741824)
                return string.Format("{0:####0.##} GB", Convert.ToDouble(PacketSize / 1073741824.0));
            else if (PacketSize >= 1048576)
                return string.Format("{0:####0.##} MB", Convert.ToDouble(PacketSize / 1048576.0));
            else if (PacketSize >= 1024)
                return string.Format("{0:####0.##} KB", Convert.ToDouble(PacketSize / 1024.0));
            else
                return string.Format("{0:####0.##} bytes", Convert.ToDouble(PacketSize));
        }

        /// <summary>
        /// frmBase_Load only makes the control visible, so the list is loaded here.
        /// </summary>
        private void uctlInbox_Load(object sender, EventArgs e)
        {
            ButtonEnabled();
            GetInboxItem();
        }

        /// <summary>
        /// Reloads the inbox on ReceivePackage's refresh thread; the rows are bound on the UI
        /// thread when the list arrives. Does nothing while a fetch or a transfer is running.
        /// </summary>
        public void GetInboxItem()
        {
            // The thread field outlives its thread, so IsAlive tells a finished fetch from a
            // running one; a finished or never-started thread lets a new fetch begin.
            if (blnTransferRunning || (ReceivePackage.objThrdRefreshListView != null && ReceivePackage.objThrdRefreshListView.IsAlive))
            {
                return;
            }
            ReceivePackage.objThrdStartRefreshListView = new ThreadStart(RefreshListView);
            ReceivePackage.objThrdRefreshListView = new Thread(ReceivePackage.objThrdStartRefreshListView);
            // A background thread does not keep the process alive if the host closes while the
            // fetch is still waiting on the server.
            ReceivePackage.objThrdRefreshListView.IsBackground = true;
            ReceivePackage.objThrdRefreshListView.Start();
        }

        private void RefreshListView()
        {
            try
            {
                ArrayList arrInbox = objReceivePackage.GetInboxList();
                // Invoke blocks this thread until BindInbox has finished on the UI thread; if the
                // control is already gone, the exception lands in the catch below and is logged.
                this.Invoke(new BindInboxDelegate(BindInbox), new object[] { arrInbox });
            }
            catch (Exception ex)
            {
                log.Error("uctlInbox RefreshListView()", ex);
            }
        }

        /// <summary>
        /// GetInboxList gives null when the inbox could not be read; the old rows then stay.
        /// </summary>
        private void BindInbox(ArrayList arrInbox)
        {
            if (arrInbox == null)
            {
                MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_GETINBOXITEM_EXCEP_MSG"), globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Rows are rebuilt from scratch on each load, so a reload never leaves duplicates.
            InboxListView.Items.Clear();
            foreach (LCInboxDTO objInbox in arrInbox)
            {
                // The first column is the status, which starts blank and is filled in only by a
                // transfer; image 0 is the only image in imageList1.
                EXListViewItem objItem = new EXListViewItem("");
                objItem.ImageIndex = 0;
                objItem.Tag = objInbox;
                objItem.SubItems.Add(objInbox.PackageName);
                objItem.SubItems.Add(objInbox.Sender);
                objItem.SubItems.Add(objInbox.SentDate.ToString());
                objItem.SubItems.Add(objInbox.ExpirationDate.ToString());
                objItem.SubItems.Add(FormatPacketSize(objInbox.PackageSize));

                ProgressBar apBar = new ProgressBar();
                apBar.Maximum = 100;
                apBar.Minimum = 0;
                apBar.Style = ProgressBarStyle.Continuous;
                // PercentComplete must lie between 0 and 100, the range set just above, or setting
                // Value throws.
                apBar.Value = objInbox.PercentComplete;
                EXControlListViewSubItem apBarSubItem = new EXControlListViewSubItem();
                objItem.SubItems.Add(apBarSubItem);
                // This subitem lands at index 6, where StartTransfer later finds the progress bar
                // through MyControl.
                InboxListView.AddControlToSubItem(apBar, apBarSubItem);

                objItem.SubItems.Add(objInbox.Message);
                string strFiles = "";
                if (objInbox.Files != null)
                {
                    foreach (object objFile in objInbox.Files)
                    {
                        // Joins the file names with commas, so "a.txt" and "b.pdf" give "a.txt,
                        // b.pdf"; a null or empty Files gives an empty column.
                        strFiles += (strFiles.Length == 0 ? "" : ", ") + objFile;
                    }
                }
                objItem.SubItems.Add(strFiles);
                objItem.SubItems.Add(objInbox.SecurityEnabled ? "Yes" : "No");
                // The hidden cancel marker at index 10 starts as "false"; EndRetrieving reads it
                // as cancelled only when it holds "true".
                objItem.SubItems.Add("false");
                InboxListView.Items.Add(objItem);
            }
            ButtonEnabled();
        }

        /// <summary>
        /// Download, To Storage and Delete need a selected row and no transfer; Refresh needs no
        /// transfer; Cancel is the only item enabled while a transfer runs.
        /// </summary>
        private void ButtonEnabled()
        {
            bool blnSelected = InboxListView.SelectedItems.Count != 0;
            this.Download.Enabled = blnSelected && !blnTransferRunning;
            this.ReceiveToStorage.Enabled = blnSelected && !blnTransferRunning;
            this.Delete.Enabled = blnSelected && !blnTransferRunning;
            this.Refresh.Enabled = !blnTransferRunning;
            this.Cancel.Enabled = blnTransferRunning;
        }

        private void InboxListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButtonEnabled();
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            GetInboxItem();
        }

        private void Download_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Only a confirmed folder starts a download; the dialog is disposed either way.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                StartTransfer(false, fbd.SelectedPath.ToString());
            }
            fbd.Dispose();
        }

        private void ReceiveToStorage_Click(object sender, EventArgs e)
        {
            // Receiving into storage happens on the server; there is no target folder.
            StartTransfer(true, "");
        }

        /// <summary>
        /// Asks for the security phrase when the package has one, then runs the transfer of the
        /// selected row on a pool thread.
        /// </summary>
        private void StartTransfer(bool blnReceiveToStorage, string strSelectedPath)
        {
            // The buttons that lead here are enabled only while a row is selected, so index 0
            // exists.
            ListViewItem objItem = InboxListView.SelectedItems[0];
            LCInboxDTO objInbox = (LCInboxDTO)objItem.Tag;

            string strSecurityPhrase = "";
            if (objInbox.SecurityEnabled)
            {
                strSecurityPhrase = AskSecurityPhrase(objInbox.PackageName);
                // Null means the user cancelled the prompt and nothing starts; an empty phrase
                // typed and confirmed is still passed on.
                if (strSecurityPhrase == null)
                {
                    return;
                }
            }

            tempRetrieveInboxData objData = new tempRetrieveInboxData();
            objData.blnReceiveToStorage = blnReceiveToStorage;
            objData.strTransactionId = objInbox.TransactionId;
            objData.strSelectedPath = strSelectedPath;
            objData.strSecurityPhrase = strSecurityPhrase;
            // Picks up the progress bar that BindInbox placed in column 6 so the transfer can move
            // it.
            objData.objProgressStatus = (objItem.SubItems[6] as EXControlListViewSubItem).MyControl as ProgressBar;
            objData.objExlistviewItem = objItem.SubItems[0];
            objData.objListViewItem = objItem;
            // FindForm returns the form hosting this control, or null when the control is not on a
            // form.
            objData.frm = this.FindForm();

            // Clears the old status and resets the cancel marker, so an earlier cancel or failure
            // does not colour this transfer's result.
            objItem.SubItems[0].Text = "";
            objItem.SubItems[10].Text = "false";
            // The flag is set and the buttons are disabled before the work is queued, so a second
            // click cannot start another transfer and reloads are skipped meanwhile.
            blnTransferRunning = true;
            ButtonEnabled();

            ThreadPool.QueueUserWorkItem(new WaitCallback(StartRetrieving), objData);
        }

        private void StartRetrieving(Object state)
        {
            tempRetrieveInboxData objData = (tempRetrieveInboxData)state;
            try
            {
                bool blnReceived = objReceivePackage.RetrievePackage(objData.blnReceiveToStorage, objData.strTransactionId, objData.strSelectedPath, objData.strSecurityPhrase, ref objData.objProgressStatus, ref objData.objExlistviewItem, ref objData.objListViewItem, objData.frm);
                // BeginInvoke posts EndRetrieving without waiting, so the pool thread returns at
                // once.
                this.BeginInvoke(new EndRetrievingDelegate(EndRetrieving), new object[] { objData, blnReceived });
            }
            catch (Exception ex)
            {
                log.Error("uctlInbox StartRetrieving()", ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the transfer has returned. ReceivePackage has already shown
        /// any error; a cancelled transfer has SubItems[10] set to "true".
        /// </summary>
        private void EndRetrieving(tempRetrieveInboxData objData, bool blnReceived)
        {
            // Cancel is checked first, so a cancelled transfer reads as cancelled even when
            // RetrievePackage also returned false; a successful download to a folder leaves the
            // status text as it is.
            blnTransferRunning = false;
            if (objData.objListViewItem.SubItems[10].Text == "true")
            {
                objData.objExlistviewItem.Text = globalizedstring.GetUIString("ZENRIVEX_UCTLINBOX_CANCELLED_TEXT");
            }
            else if (!blnReceived)
            {
                objData.objExlistviewItem.Text = globalizedstring.GetUIString("ZENRIVEX_UCTLINBOX_FAILED_TEXT");
            }
            else if (objData.blnReceiveToStorage)
            {
                // No progress events come from a receive into storage.
                objData.objProgressStatus.Value = 100;
                objData.objExlistviewItem.Text = globalizedstring.GetUIString("ZENRIVEX_UCTLINBOX_STORAGE_TEXT");
            }
            ButtonEnabled();
        }

        /// <summary>
        /// Only one transfer runs at a time, so ReceivePackage's handler is the running one's.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // The static handler is read once into a local, so the null check and the call use the
            // same object; if no handler is set, the click does nothing.
            ReceivePackageHandler objHandler = ReceivePackage.recvHandler;
            if (objHandler != null)
            {
                // This only raises the flag; the transfer still ends through EndRetrieving, which
                // then shows the cancelled text.
                objHandler.setCancelled(true);
            }
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            ListViewItem objItem = InboxListView.SelectedItems[0];
            LCInboxDTO objInbox = (LCInboxDTO)objItem.Tag;

            // Anything but Yes leaves the package and the row untouched.
            if (MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_DELETE_CLICK_MSG") + " '" + objInbox.PackageName + "'?", globalizedstring.GetUIMessageString("UCTLINBOX_DELETE_CLICK_MSG_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The row is removed only after the server call reports success; because the selection
            // goes with it, the buttons are recomputed.
            if (objReceivePackage.DeletePackage(objInbox.TransactionId, objInbox.RecipientEmail))
            {
                InboxListView.Items.Remove(objItem);
                ButtonEnabled();
            }
            else
            {
                MessageBox.Show(globalizedstring.GetUIMessageString("UCTLINBOX_DELETE_EXCEP_MSG") + " '" + objInbox.PackageName + "'.", globalizedstring.GetUIMessageString("ERROR_EXCEPTION_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the phrase typed, or null when the user cancels.
        /// </summary>
        private string AskSecurityPhrase(string strPackageName)
        {
            // The prompt is built in code instead of being a designer form.
            Form frmPhrase = new Form();
            Label lblPhrase = new Label();
            TextBox txtPhrase = new TextBox();
            Button btnOk = new Button();
            Button btnCancel = new Button();

            lblPhrase.AutoSize = true;
            lblPhrase.Location = new Point(12, 12);
            lblPhrase.Text = globalizedstring.GetUIMessageString("UCTLINBOX_SECURITY_PHRASE_MSG") + " '" + strPackageName + "'.";
            txtPhrase.BorderStyle = BorderStyle.FixedSingle;
            txtPhrase.Location = new Point(15, 36);
            txtPhrase.Name = "txtPhrase";
            txtPhrase.PasswordChar = '*';
            txtPhrase.Size = new Size(290, 20);
            btnOk.DialogResult = DialogResult.OK;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Location = new Point(184, 68);
            btnOk.Size = new Size(56, 23);
            btnOk.Text = "OK";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Location = new Point(246, 68);
            btnCancel.Size = new Size(59, 23);
            btnCancel.Text = "Cancel";

            // Enter confirms and Esc cancels, giving the same results as the two buttons.
            frmPhrase.AcceptButton = btnOk;
            frmPhrase.CancelButton = btnCancel;
            frmPhrase.ClientSize = new Size(320, 102);
            // With no control box, any close other than OK yields a result other than OK and
            // therefore null.
            frmPhrase.ControlBox = false;
            frmPhrase.Controls.AddRange(new Control[] { lblPhrase, txtPhrase, btnOk, btnCancel });
            frmPhrase.FormBorderStyle = FormBorderStyle.FixedSingle;
            frmPhrase.ShowInTaskbar = false;
            frmPhrase.StartPosition = FormStartPosition.CenterScreen;
            frmPhrase.Text = globalizedstring.GetUIMessageString("UCTLINBOX_SECURITY_PHRASE_CAPTION");

            // The text is read before Dispose, and passing this as owner keeps the prompt modal
            // over the host window.
            string strPhrase = frmPhrase.ShowDialog(this) == DialogResult.OK ? txtPhrase.Text : null;
            frmPhrase.Dispose();
            return strPhrase;
        }
    }
}
