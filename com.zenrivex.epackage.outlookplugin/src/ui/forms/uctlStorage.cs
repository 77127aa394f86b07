/*
 * Shows server-side storage as a folder tree (tvStorage) beside a detail list (listView1), with
 * toolbar and context-menu actions for upload, retrieve, delete, rename, new folder, duplicate,
 * send, sharing and folder passwords. Tree selection drives the control: tvStorage_AfterSelect
 * fetches a node's children through Storage when they are not loaded yet, fills the list, and
 * recomputes which actions are enabled from the node's image index and whether its path starts at
 * "Shared Storage". Most actions record the target in the static currentNode, build a fresh static
 * Storage.arrlstParameters in the positional order the called Storage method reads, and then make
 * that call. Protected folders show an unlock panel until PasswordList holds an unlocked entry
 * with the folder's name. Uploads and retrieves run as thread-pool work items, each bound to its
 * own progress row in lstProgressReceiveStorage, and a background DoCheck loop clears those rows
 * once the pool is idle.
 */
#region NameSpaces

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using Redemption;

using static com.commons.logger;

using Microsoft.Practices.EnterpriseLibrary.Configuration;

using com.zenrivex.common.entity.fsobject.dto;

using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using com.zenrivex.epackage.outlookplugin.config;

using Zenlelix.ControlLibrary.Windows;
using Zenlelix.ControlLibrary.Windows.EXControls;


#endregion

namespace com.zenrivex.epackage.outlookplugin.ui.forms
{
    /// <summary>
    /// A user control that owns the tree, the detail list, the progress list and the unlock panel.
    /// Other forms reach it directly: frmShare is constructed with this instance, and the public
    /// fields and controls are exposed for them.
    /// </summary>
    public class uctlStorage : System.Windows.Forms.UserControl
    {
        #region Vaiables

        /// <summary>
        /// Designer container for the components that take it (context menus and image list);
        /// Dispose releases it together with the control.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Gateway for every server call in this control. It is created in the constructor from the
        /// configuration read below, and each handler fills Storage's static parameter list before
        /// calling one of its methods.
        /// </summary>
        public Storage objStorage = null ;
        /// <summary>
        /// The last node matched and selected by ScanNodes during a rebind.
        /// </summary>
        private TreeNode nodeRef = null;
        /// <summary>
        /// Name built by NewFolder_Click. It is a field, so the value from the previous call is
        /// still present when a new call starts.
        /// </summary>
        public string newfolder = null;
        
        /// <summary>
        /// Share dialog opened by AddShare_Click or ListviewItemSearch. A new dialog is created for
        /// each use.
        /// </summary>
        public  frmShare objShare = null;
        /// <summary>
        /// Static, so every instance shares one selection. BindTree and ScanNodes match it by Text
        /// to restore the selection, ListViewPopulate lists its contents, and most handlers set it
        /// before calling Storage.
        /// </summary>
        public static System.Windows.Forms.TreeNode currentNode = null;
        /// <summary>
        /// Read by btnUnlock_Click_1 only in its list branch, where it supplies the name of the
        /// cached unlock entry.
        /// </summary>
        private FSFolderObjectDTO objtempFsFolder = null;
      
        /// <summary>
        /// A field initializer, so it runs before the constructor body and the configuration is
        /// ready when Storage is built. The direct cast throws InvalidCastException if the named
        /// section holds another type.
        /// </summary>
        runtimeconfigdata configData = (runtimeconfigdata)ConfigurationManager.GetConfiguration("LCOutlookPluginConfiguration");
                        
        /// <summary>
        /// Column Sorting custom class
        /// </summary>
        private StorageListviewColSorting lvwColumnSorter = null;

        /// <summary>
        /// Boolean to clear the list view
        /// </summary>
        private bool blnDeleteItem = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public uctlStorage()
        {
            // Creates every control and wires all the handlers, including Load, which later calls
            // uctlStorage_Load to fetch and bind the tree.
            InitializeComponent();
           
            // The configuration is passed by ref, so Storage works on the same object held in
            // configData.
            objStorage = new Storage(ref configData);
            // The selection kept from a previous window, or account, is not restored in this one.
            currentNode = null;
            
            // Caps the pool at 25 worker and 25 completion-port threads. DoCheck relies on this:
            // once both available counts are back at 25, no queued upload or retrieve is running.
            System.Threading.ThreadPool.SetMaxThreads(25, 25);
        }

        #endregion

        #region Temp Data Structure

        /// <summary>
        /// State for one retrieve work item. Retrieve_Click fills it on the UI thread and
        /// StartRetrieving reads it on a pool thread. The fields are passed by ref into
        /// RecievePkgFromStorage.
        /// </summary>
        public class tempReteriveStorageData
        {
            /// <summary>
            /// DTOs to retrieve. Retrieve_Click adds exactly one: the selected tree node's DTO or
            /// the selected list row's DTO.
            /// </summary>
            public System.Collections.ArrayList objFolderOrFile;
            /// <summary>
            /// Destination folder chosen in the folder browser.
            /// </summary>
            public string strSelectedPath = "";
            /// <summary>
            /// Progress bar hosted in the progress row created by AddProgressBar just before the
            /// work item is queued.
            /// </summary>
            public System.Windows.Forms.ProgressBar objProgressStatus = null;
            /// <summary>
            /// Label cell of that same progress row, so status text can be written back to it.
            /// </summary>
            public System.Windows.Forms.ListViewItem.ListViewSubItem objExlistviewItem = null;
        }

        /// <summary>
        /// State for one upload work item. FileOrFolder selects which fields
        /// StartAddingFileOrFolder reads: 0 uses arrlstFileInfo, 1 uses objFileOrDirectoryInfo.
        /// </summary>
        public class tempFileFolderStorageData
        {
            /// <summary>
            /// Target folder node captured when the upload is queued. Refresh and list refill use
            /// it rather than the selection current at completion time.
            /// </summary>
            public System.Windows.Forms.TreeNode thrdSelectedNode = null;
            /// <summary>
            /// Destination folder DTO, taken from the captured node's Tag. It is passed by ref to
            /// AddFile or AddFolder.
            /// </summary>
            public FSFolderObjectDTO objfsFolderObjectDTO = null;
            /// <summary>
            /// Set only for folder uploads, and cast back to DirectoryInfo in
            /// StartAddingFileOrFolder.
            /// </summary>
            public object objFileOrDirectoryInfo = null; // DirectoryInfo or FileInfo

            /// <summary>
            /// One FileInfo per path chosen in the open dialog. Used only when FileOrFolder is 0.
            /// </summary>
            public System.Collections.ArrayList arrlstFileInfo = null;
            /// <summary>
            /// Bar of the progress row bound to this upload.
            /// </summary>
            public System.Windows.Forms.ProgressBar objProgressStatus = null;
            /// <summary>
            /// Label cell of the progress row. On failure it is set to "Error in sending".
            /// </summary>
            public System.Windows.Forms.ListViewItem.ListViewSubItem objListViewItem = null;
            /// <summary>
            /// -1 until Add_Click sets 0 or 1. StartAddingFileOrFolder does nothing for any other
            /// value.
            /// </summary>
            public int FileOrFolder = -1;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer container, then lets the base class dispose the control and its
        /// children.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctlStorage));
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.Add = new System.Windows.Forms.ToolStripMenuItem();
            this.Retrieve = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.Rename = new System.Windows.Forms.ToolStripMenuItem();
            this.NewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.Duplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.Send = new System.Windows.Forms.ToolStripMenuItem();
            this.Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.AddShare = new System.Windows.Forms.ToolStripMenuItem();
            this.EditShare = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveShare = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cMenuStorage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuRetrieve = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.seprator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuShare = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditShare = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuRemoveShare = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.changePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.removePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CMenuStorageFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FileRetrieve = new System.Windows.Forms.ToolStripMenuItem();
            this.FileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.FileRename = new System.Windows.Forms.ToolStripMenuItem();
            this.FileDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FileSendTo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fileRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lstProgressReceiveStorage = new EXListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tvStorage = new System.Windows.Forms.TreeView();
            this.panelListView = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtUnlockPassword = new System.Windows.Forms.TextBox();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.cMenuStorage.SuspendLayout();
            this.CMenuStorageFile.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Location = new System.Drawing.Point(0, 449);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 55);
            this.panel1.TabIndex = 3;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Retrieve,
            this.Delete,
            this.Rename,
            this.NewFolder,
            this.Duplicate,
            this.Send,
            this.Refresh,
            this.AddShare,
            this.EditShare,
            this.RemoveShare});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(886, 55);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // Add
            // 
            this.Add.AutoSize = false;
            this.Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Add.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_add;
            this.Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Add.Name = "Add";
            this.Add.ShowShortcutKeys = false;
            this.Add.Size = new System.Drawing.Size(41, 30);
            this.Add.Text = " btnAdd";
            this.Add.ToolTipText = "Add";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Retrieve
            // 
            this.Retrieve.AutoSize = false;
            this.Retrieve.AutoToolTip = true;
            this.Retrieve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Retrieve.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_retrieve;
            this.Retrieve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Retrieve.Name = "Retrieve";
            this.Retrieve.Size = new System.Drawing.Size(41, 30);
            this.Retrieve.ToolTipText = "Retrieve";
            this.Retrieve.Click += new System.EventHandler(this.Retrieve_Click);
            // 
            // Delete
            // 
            this.Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Delete.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_delete;
            this.Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete.Name = "Delete";
            this.Delete.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Delete.Size = new System.Drawing.Size(41, 51);
            this.Delete.Text = "Delete";
            this.Delete.ToolTipText = "Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Rename
            // 
            this.Rename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Rename.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_rename;
            this.Rename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Rename.Name = "Rename";
            this.Rename.Size = new System.Drawing.Size(41, 51);
            this.Rename.Text = "Rename";
            this.Rename.ToolTipText = "Rename";
            this.Rename.Click += new System.EventHandler(this.Rename_Click);
            // 
            // NewFolder
            // 
            this.NewFolder.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_newfolder;
            this.NewFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewFolder.Name = "NewFolder";
            this.NewFolder.Size = new System.Drawing.Size(41, 51);
            this.NewFolder.ToolTipText = "New Folder";
            this.NewFolder.Click += new System.EventHandler(this.NewFolder_Click);
            // 
            // Duplicate
            // 
            this.Duplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Duplicate.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_duplicate;
            this.Duplicate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Duplicate.Name = "Duplicate";
            this.Duplicate.Size = new System.Drawing.Size(41, 51);
            this.Duplicate.ToolTipText = "Duplicate";
            this.Duplicate.Click += new System.EventHandler(this.Duplicate_Click);
            // 
            // Send
            // 
            this.Send.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Send.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_sendto;
            this.Send.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Send.Name = "Send";
            this.Send.ShowShortcutKeys = false;
            this.Send.Size = new System.Drawing.Size(41, 51);
            this.Send.Text = "Send";
            this.Send.ToolTipText = "Send";
            this.Send.Click += new System.EventHandler(this.Send_Click);
            // 
            // Refresh
            // 
            this.Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Refresh.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_refresh;
            this.Refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Refresh.Name = "Refresh";
            this.Refresh.Size = new System.Drawing.Size(42, 51);
            this.Refresh.ToolTipText = "Refresh";
            this.Refresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // AddShare
            // 
            this.AddShare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddShare.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_addshare;
            this.AddShare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddShare.Name = "AddShare";
            this.AddShare.Size = new System.Drawing.Size(42, 51);
            this.AddShare.ToolTipText = "Add Share";
            this.AddShare.Click += new System.EventHandler(this.AddShare_Click);
            // 
            // EditShare
            // 
            this.EditShare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditShare.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_editshare;
            this.EditShare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditShare.Name = "EditShare";
            this.EditShare.Size = new System.Drawing.Size(41, 51);
            this.EditShare.ToolTipText = "Edit Share";
            this.EditShare.Click += new System.EventHandler(this.EditShare_Click);
            // 
            // RemoveShare
            // 
            this.RemoveShare.Image = global::com.zenrivex.epackage.outlookplugin.Properties.Resources.button_removeshare;
            this.RemoveShare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RemoveShare.Name = "RemoveShare";
            this.RemoveShare.ShowShortcutKeys = false;
            this.RemoveShare.Size = new System.Drawing.Size(41, 51);
            this.RemoveShare.ToolTipText = "Remove Share";
            this.RemoveShare.Click += new System.EventHandler(this.RemoveShare_Click);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.ContextMenuStrip = this.cMenuStorage;
            this.listView1.FullRowSelect = true;
            this.listView1.LabelEdit = true;
            this.listView1.Location = new System.Drawing.Point(4, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(684, 294);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size";
            this.columnHeader2.Width = 84;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 72;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Upload Date";
            this.columnHeader4.Width = 150;
            // 
            // cMenuStorage
            // 
            this.cMenuStorage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuAdd,
            this.cMenuRetrieve,
            this.cMenuDelete,
            this.cmenuRename,
            this.seprator1,
            this.cMenuNewFolder,
            this.cMenuSendTo,
            this.Separator2,
            this.cMenuShare,
            this.cMenuEditShare,
            this.cMenuRemoveShare,
            this.Separator3,
            this.cMenuRefresh,
            this.toolStripSeparator4,
            this.addPassword,
            this.changePassword,
            this.removePassword});
            this.cMenuStorage.Name = "cMenuStorage";
            this.cMenuStorage.Size = new System.Drawing.Size(212, 314);
            // 
            // cMenuAdd
            // 
            this.cMenuAdd.Name = "cMenuAdd";
            this.cMenuAdd.Size = new System.Drawing.Size(211, 22);
            this.cMenuAdd.Text = "Add...";
            this.cMenuAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // cMenuRetrieve
            // 
            this.cMenuRetrieve.Name = "cMenuRetrieve";
            this.cMenuRetrieve.Size = new System.Drawing.Size(211, 22);
            this.cMenuRetrieve.Text = "Retrieve...";
            this.cMenuRetrieve.Click += new System.EventHandler(this.Retrieve_Click);
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.Name = "cMenuDelete";
            this.cMenuDelete.Size = new System.Drawing.Size(211, 22);
            this.cMenuDelete.Text = "Delete";
            this.cMenuDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // cmenuRename
            // 
            this.cmenuRename.Name = "cmenuRename";
            this.cmenuRename.Size = new System.Drawing.Size(211, 22);
            this.cmenuRename.Text = "Rename";
            this.cmenuRename.Click += new System.EventHandler(this.Rename_Click);
            // 
            // seprator1
            // 
            this.seprator1.Name = "seprator1";
            this.seprator1.Size = new System.Drawing.Size(208, 6);
            // 
            // cMenuNewFolder
            // 
            this.cMenuNewFolder.Name = "cMenuNewFolder";
            this.cMenuNewFolder.Size = new System.Drawing.Size(211, 22);
            this.cMenuNewFolder.Text = "New Folder";
            this.cMenuNewFolder.Click += new System.EventHandler(this.NewFolder_Click);
            // 
            // cMenuSendTo
            // 
            this.cMenuSendTo.Name = "cMenuSendTo";
            this.cMenuSendTo.Size = new System.Drawing.Size(211, 22);
            this.cMenuSendTo.Text = "Send To...";
            this.cMenuSendTo.Click += new System.EventHandler(this.Send_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(208, 6);
            // 
            // cMenuShare
            // 
            this.cMenuShare.Name = "cMenuShare";
            this.cMenuShare.Size = new System.Drawing.Size(211, 22);
            this.cMenuShare.Text = "Share...";
            this.cMenuShare.Click += new System.EventHandler(this.AddShare_Click);
            // 
            // cMenuEditShare
            // 
            this.cMenuEditShare.Name = "cMenuEditShare";
            this.cMenuEditShare.Size = new System.Drawing.Size(211, 22);
            this.cMenuEditShare.Text = "Edit Share...";
            this.cMenuEditShare.Click += new System.EventHandler(this.EditShare_Click);
            // 
            // cMenuRemoveShare
            // 
            this.cMenuRemoveShare.Name = "cMenuRemoveShare";
            this.cMenuRemoveShare.Size = new System.Drawing.Size(211, 22);
            this.cMenuRemoveShare.Text = "Remove Share";
            this.cMenuRemoveShare.Click += new System.EventHandler(this.RemoveShare_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(208, 6);
            // 
            // cMenuRefresh
            // 
            this.cMenuRefresh.Name = "cMenuRefresh";
            this.cMenuRefresh.Size = new System.Drawing.Size(211, 22);
            this.cMenuRefresh.Text = "Refresh";
            this.cMenuRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(208, 6);
            // 
            // addPassword
            // 
            this.addPassword.Name = "addPassword";
            this.addPassword.Size = new System.Drawing.Size(211, 22);
            this.addPassword.Text = "Add password";
            this.addPassword.Click += new System.EventHandler(this.addPassword_Click);
            // 
            // changePassword
            // 
            this.changePassword.Name = "changePassword";
            this.changePassword.Size = new System.Drawing.Size(211, 22);
            this.changePassword.Text = "Change Password";
            this.changePassword.Click += new System.EventHandler(this.changePassword_Click);
            // 
            // removePassword
            // 
            this.removePassword.Name = "removePassword";
            this.removePassword.Size = new System.Drawing.Size(211, 22);
            this.removePassword.Text = "Remove Password";
            this.removePassword.Click += new System.EventHandler(this.removePassword_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "Share Owner.bmp");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "share folder.bmp");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            // 
            // CMenuStorageFile
            // 
            this.CMenuStorageFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileRetrieve,
            this.FileDelete,
            this.FileRename,
            this.FileDuplicate,
            this.toolStripSeparator1,
            this.FileSendTo,
            this.toolStripSeparator2,
            this.fileRefresh,
            this.toolStripSeparator3});
            this.CMenuStorageFile.Name = "cMenuStorageFile";
            this.CMenuStorageFile.Size = new System.Drawing.Size(160, 154);
            // 
            // FileRetrieve
            // 
            this.FileRetrieve.Name = "FileRetrieve";
            this.FileRetrieve.Size = new System.Drawing.Size(159, 22);
            this.FileRetrieve.Text = "Retrieve...";
            this.FileRetrieve.Click += new System.EventHandler(this.Retrieve_Click);
            // 
            // FileDelete
            // 
            this.FileDelete.Name = "FileDelete";
            this.FileDelete.Size = new System.Drawing.Size(159, 22);
            this.FileDelete.Text = "Delete";
            this.FileDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // FileRename
            // 
            this.FileRename.Name = "FileRename";
            this.FileRename.Size = new System.Drawing.Size(159, 22);
            this.FileRename.Text = "Rename";
            this.FileRename.Click += new System.EventHandler(this.Rename_Click);
            // 
            // FileDuplicate
            // 
            this.FileDuplicate.Name = "FileDuplicate";
            this.FileDuplicate.Size = new System.Drawing.Size(159, 22);
            this.FileDuplicate.Text = "Duplicate";
            this.FileDuplicate.Click += new System.EventHandler(this.Duplicate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // FileSendTo
            // 
            this.FileSendTo.Name = "FileSendTo";
            this.FileSendTo.Size = new System.Drawing.Size(159, 22);
            this.FileSendTo.Text = "Send to...";
            this.FileSendTo.Click += new System.EventHandler(this.Send_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(156, 6);
            // 
            // fileRefresh
            // 
            this.fileRefresh.Name = "fileRefresh";
            this.fileRefresh.Size = new System.Drawing.Size(159, 22);
            this.fileRefresh.Text = "Refresh";
            this.fileRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(156, 6);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lstProgressReceiveStorage);
            this.panel3.Location = new System.Drawing.Point(0, 302);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(886, 148);
            this.panel3.TabIndex = 5;
            // 
            // lstProgressReceiveStorage
            // 
            this.lstProgressReceiveStorage.BackColor = System.Drawing.SystemColors.Window;
            this.lstProgressReceiveStorage.BackgroundImageTiled = true;
            this.lstProgressReceiveStorage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstProgressReceiveStorage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lstProgressReceiveStorage.ControlPadding = 4;
            this.lstProgressReceiveStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstProgressReceiveStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstProgressReceiveStorage.FullRowSelect = true;
            this.lstProgressReceiveStorage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstProgressReceiveStorage.Location = new System.Drawing.Point(0, 0);
            this.lstProgressReceiveStorage.Margin = new System.Windows.Forms.Padding(4);
            this.lstProgressReceiveStorage.MultiSelect = false;
            this.lstProgressReceiveStorage.Name = "lstProgressReceiveStorage";
            this.lstProgressReceiveStorage.OwnerDraw = true;
            this.lstProgressReceiveStorage.Size = new System.Drawing.Size(886, 148);
            this.lstProgressReceiveStorage.TabIndex = 2;
            this.lstProgressReceiveStorage.UseCompatibleStateImageBehavior = false;
            this.lstProgressReceiveStorage.View = System.Windows.Forms.View.Details;
            this.lstProgressReceiveStorage.SelectedIndexChanged += new System.EventHandler(this.lstProgressReceiveStorage_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 400;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 300;
            // 
            // tvStorage
            // 
            this.tvStorage.BackColor = System.Drawing.Color.White;
            this.tvStorage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvStorage.ContextMenuStrip = this.cMenuStorage;
            this.tvStorage.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvStorage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tvStorage.HideSelection = false;
            this.tvStorage.ImageIndex = 0;
            this.tvStorage.ImageList = this.imageList1;
            this.tvStorage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tvStorage.LabelEdit = true;
            this.tvStorage.Location = new System.Drawing.Point(0, 0);
            this.tvStorage.Margin = new System.Windows.Forms.Padding(4);
            this.tvStorage.Name = "tvStorage";
            this.tvStorage.SelectedImageIndex = 0;
            this.tvStorage.Size = new System.Drawing.Size(175, 295);
            this.tvStorage.TabIndex = 0;
            this.tvStorage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvStorage_MouseClick);
            this.tvStorage.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvStorage_AfterLabelEdit);
            this.tvStorage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStorage_AfterSelect);
            this.tvStorage.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvStorage_NodeMouseClick);
            this.tvStorage.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvStorage_AfterExpand);
            // 
            // panelListView
            // 
            this.panelListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelListView.Controls.Add(this.panel2);
            this.panelListView.Controls.Add(this.splitter1);
            this.panelListView.Controls.Add(this.tvStorage);
            this.panelListView.Location = new System.Drawing.Point(0, 4);
            this.panelListView.Margin = new System.Windows.Forms.Padding(4);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new System.Drawing.Size(882, 295);
            this.panelListView.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(176, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(706, 295);
            this.panel2.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.txtUnlockPassword);
            this.panel4.Controls.Add(this.btnUnlock);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Location = new System.Drawing.Point(4, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(688, 291);
            this.panel4.TabIndex = 1;
            this.panel4.Visible = false;
            // 
            // txtUnlockPassword
            // 
            this.txtUnlockPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnlockPassword.Location = new System.Drawing.Point(151, 136);
            this.txtUnlockPassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtUnlockPassword.Name = "txtUnlockPassword";
            this.txtUnlockPassword.PasswordChar = '*';
            this.txtUnlockPassword.Size = new System.Drawing.Size(298, 22);
            this.txtUnlockPassword.TabIndex = 3;
            // 
            // btnUnlock
            // 
            this.btnUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnlock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUnlock.Location = new System.Drawing.Point(250, 194);
            this.btnUnlock.Margin = new System.Windows.Forms.Padding(4);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(94, 29);
            this.btnUnlock.TabIndex = 1;
            this.btnUnlock.Text = "Unlock";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click_1);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(134, 54);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 79);
            this.label1.TabIndex = 0;
            this.label1.Text = "This folder is password protected. Enter the correct password to unlock this fold" +
                "er."; 
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(175, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(4);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 295);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // uctlStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelListView);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "uctlStorage";
            this.Size = new System.Drawing.Size(890, 508);
            this.Load += new System.EventHandler(this.uctlStorage_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cMenuStorage.ResumeLayout(false);
            this.CMenuStorageFile.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelListView.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Add;
        private System.Windows.Forms.ToolStripMenuItem Retrieve;
        private System.Windows.Forms.ToolStripMenuItem Rename;
        private System.Windows.Forms.ToolStripMenuItem Delete;
        private System.Windows.Forms.ToolStripMenuItem Duplicate;
        private System.Windows.Forms.ToolStripMenuItem NewFolder;
        private System.Windows.Forms.ToolStripMenuItem Send;
        private System.Windows.Forms.ToolStripMenuItem Refresh;
        private System.Windows.Forms.ToolStripMenuItem AddShare;
        private System.Windows.Forms.ToolStripMenuItem EditShare;
        private System.Windows.Forms.ToolStripMenuItem RemoveShare;
        /// <summary>
        /// Public and reused for every file upload. Add_Click sets its filter, multiselect and
        /// initial directory each time before showing it.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog openDialog1;
        private System.Windows.Forms.ContextMenuStrip cMenuStorage;
        private System.Windows.Forms.ToolStripMenuItem cMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem cMenuRetrieve;
        private System.Windows.Forms.ToolStripMenuItem cMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem cmenuRename;
        private System.Windows.Forms.ToolStripSeparator seprator1;
        private System.Windows.Forms.ToolStripMenuItem cMenuNewFolder;
        private System.Windows.Forms.ToolStripMenuItem cMenuSendTo;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripMenuItem cMenuShare;
        private System.Windows.Forms.ToolStripMenuItem cMenuEditShare;
        private System.Windows.Forms.ToolStripMenuItem cMenuRemoveShare;
        private System.Windows.Forms.ToolStripSeparator Separator3;
        private System.Windows.Forms.ToolStripMenuItem cMenuRefresh;
        private System.Windows.Forms.ContextMenuStrip CMenuStorageFile;
        private System.Windows.Forms.ToolStripMenuItem FileRetrieve;
        private System.Windows.Forms.ToolStripMenuItem FileDelete;
        private System.Windows.Forms.ToolStripMenuItem FileRename;
        private System.Windows.Forms.ToolStripMenuItem FileDuplicate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem FileSendTo;
        private System.Windows.Forms.ToolStripMenuItem fileRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Owner-drawn list that hosts one ProgressBar per row in sub-item 1. Rows are appended by
        /// AddProgressBar and cleared by DoCheck through BeginInvoke.
        /// </summary>
        public EXListView lstProgressReceiveStorage;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// Public tree of folders. Each node's Tag holds its FSObjectDTO, and its ImageIndex
        /// encodes the folder state that the handlers test.
        /// </summary>
        public System.Windows.Forms.TreeView tvStorage;
        private System.Windows.Forms.Panel panelListView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem addPassword;
        private System.Windows.Forms.ToolStripMenuItem changePassword;
        private System.Windows.Forms.ToolStripMenuItem removePassword;
        /// <summary>
        /// Unlock panel at the same place as listView1. The handlers make one of the two visible at
        /// a time, depending on whether a protected folder is unlocked.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtUnlockPassword;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Detail list of the selected folder. Handlers tell rows apart by the text in sub-item 2
        /// ("Folder" or "File") and by ImageIndex.
        /// </summary>
        public System.Windows.Forms.ListView listView1;

        #endregion

        #region Method

        /// <summary>
        /// Scan all the nodes
        /// </summary>
        /// <param name="nodeColl"></param>
        public void ScanNodes(TreeNodeCollection nodeColl)
        {
            // Recurses depth-first and selects the first node whose Text equals currentNode.Text.
            // Because matching is by display text only, the first of several same-named folders
            // wins. currentNode must be non-null before this is called.
            if (nodeColl != null)
            {
                // Lets the UI pump messages during the recursive walk of large trees.
                System.Windows.Forms.Application.DoEvents();
                // Example: roots A (with child X) and B, and currentNode.Text is "X". A does not
                // match, so the walk descends into A's children, finds X and selects it, then
                // returns and goes on testing B.
                for (int intCount = 0; intCount < nodeColl.Count; intCount++)
                {
                    // Exact, case-sensitive comparison of display text. A folder renamed only by
                    // letter case will not be found again.
                    if (nodeColl[intCount].Text == currentNode.Text)
                    {
                        nodeRef = nodeColl[intCount];
                        // Expanding raises tvStorage_AfterExpand for the node, and setting
                        // SelectedNode raises tvStorage_AfterSelect, which loads and lists the
                        // folder.
                        nodeRef.Expand();
                        nodeRef.EnsureVisible();
                        tvStorage.SelectedNode = nodeRef;
                        
                        // The break only stops this level; the recursive calls above have already
                        // run for earlier siblings, and any later match in another branch can
                        // still overwrite the selection.
                        break;
                    }
                    // Reached only for a non-matching node, so the children of a matched node are
                    // not searched.
                    ScanNodes(nodeColl[intCount].Nodes);
                }
            }
        }

        /// <summary>
        /// To Bind the tree on startup of the application
        /// </summary>
        public void BindTree()
        {
            // Rebuilds the tree from the static Storage.arrlstNodecollection, which GetStorageTree
            // or GetFolderContents must have filled first.
            tvStorage.ImageList = imageList1;
            // Everything is dropped before the rebuild, so the tree shows exactly the contents of
            // the static list.
            tvStorage.Nodes.Clear();
            // The list entries are added as the same TreeNode objects, with no copies, so later
            // changes to these nodes' text, images or children are seen through
            // Storage.arrlstNodecollection too.
            for (int count = 0; count < Storage.arrlstNodecollection.Count; count++)
            {
                tvStorage.Nodes.Add(Storage.arrlstNodecollection[count] as TreeNode);
            }
            // Restores the previously selected folder by name after a rebuild. Root nodes are
            // expanded here; deeper matches are found by ScanNodes.
            if (currentNode != null)
            {
                // A match at root level is only expanded and scrolled into view. It is not made
                // the selection here, unlike the deeper matches found by ScanNodes.
                TreeNode Node = null;
                for (int intCount = 0; intCount < tvStorage.Nodes.Count; intCount++)
                {
                    if (tvStorage.Nodes[intCount].Text == currentNode.Text)
                    {
                        Node = tvStorage.Nodes[intCount];
                        Node.Expand();
                        Node.EnsureVisible();
                        break;
                    }
                    // Each root that does not match has its subtree searched before the next root
                    // is tested.
                    ScanNodes(tvStorage.Nodes[intCount].Nodes);
                }
            }
        }

        /// <summary>
        /// Set the complete folder structure to the tree
        /// </summary>
        public void SetCompleteFolder()
        {
            // Kept as a separate entry point; it does nothing beyond a full rebind from Storage's
            // node list.
            BindTree();
        }

        /// <summary>
        /// Populate the list view with the sub nodes
        /// </summary>
        public void ListViewPopulate()
        {
            // Turns off the cross-thread check for the whole process so this method can also be
            // called from pool threads.
            Control.CheckForIllegalCrossThreadCalls = false;

            // Cleared before the server fetch, so the list is empty while GetSelectedNodeContent
            // runs and stays empty if it throws.
            listView1.Items.Clear();

            // A fresh sorter is installed on every populate, so any column sort the user chose is
            // reset to the sorter's defaults.
            lvwColumnSorter = new StorageListviewColSorting();
            // From here on listView1 sorts every added item through this sorter as it is inserted.
            listView1.ListViewItemSorter = lvwColumnSorter;

            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();

            // GetSelectedNodeContent returns a two-element list: index 0 holds folder DTOs and
            // index 1 holds file DTOs. Every caller in this class depends on that order.
            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(currentNode.Tag as FSFolderObjectDTO);

            // Folders come first in the list. Within each group, the order is the server order
            // unless the sorter reorders it.
            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;

            for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
            {
                FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;

                // A direct cast, so an entry of another DTO type at index 0 throws
                // InvalidCastException and ends the fill part-way.
                FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;
                // Folders whose DisplayName is "Scheduled Storage" are never listed here, though
                // they may still appear in the tree.
                if (temptempFolder.DisplayName != "Scheduled Storage")
                {
                    // The small image list is assigned when a folder row is added. File rows use
                    // image 4 from the same list.
                    listView1.SmallImageList = imageList1;

                    ListViewItem Item = new ListViewItem();
                    // The row shows FolderName, while tree nodes may show DisplayName. The icon
                    // lookup below compares against tree text, so a folder whose tree node shows a
                    // different text keeps the default icon.
                    Item.Text = temptempFolder.FolderName;
                    // Reuses the icon of the tree child with the same text, so share and password
                    // state shows the same in both views. A folder with no matching child keeps
                    // the default image.
                    for (int Count = 0; Count < currentNode.Nodes.Count; Count++)
                    {
                        if (currentNode.Nodes[Count].Text == Item.Text)
                        {
                            // The icon comes from the tree node, so a stale tree icon (for example
                            // before a refresh) also shows up in the list.
                            Item.ImageIndex = currentNode.Nodes[Count].ImageIndex;
                            break;
                        }
                    }
                    // The empty second sub-item keeps column order Name, Size, Type, Upload Date.
                    // Other handlers read SubItems[2] as the type text "Folder" or "File".
                    ListViewItem.ListViewSubItem SubItem = new ListViewItem.ListViewSubItem();
                    SubItem.Text = "";

                    Item.SubItems.Add(SubItem);

                    ListViewItem.ListViewSubItem SubItem1 = new ListViewItem.ListViewSubItem();
                    SubItem1.Text = "Folder";

                    Item.SubItems.Add(SubItem1);
                    // A folder row has three sub-items (name, empty size, "Folder") and no upload
                    // date, so the fourth column stays blank.
                    listView1.Items.Add(Item);
                }
            }

            System.Collections.ArrayList FileArrlst = tempArrlstFileFolders[1] as System.Collections.ArrayList;
            for (int FileCount = 0; FileCount < FileArrlst.Count; FileCount++)
            {
                // Index 1 holds the file DTOs, and the direct cast below expects each entry to be
                // an FSFileObjectDTO.
                FSObjectDTO objtempFile = FileArrlst[FileCount] as FSObjectDTO;

                FSFileObjectDTO objtempFile1 = (FSFileObjectDTO)objtempFile;

                ListViewItem Item = new ListViewItem();
                Item.Text = objtempFile1.FileName;
                // Image index 4 marks a file. listView1_MouseClick uses it to switch to the file
                // context menu.
                Item.ImageIndex = 4;

                ListViewItem.ListViewSubItem SubItem = new ListViewItem.ListViewSubItem();

                // Example: 1536 bytes is at least 1024 and under 1048576, so it becomes 1536 /
                // 1024.0 = 1.5 and shows "1.5 KB". 500 shows "500 bytes", 1048576 shows "1 MB"
                // (the format drops trailing zeros), and 5368709120 shows "5 GB". At most two
                // decimals are kept, so 1100 bytes gives 1.07421875 and shows "1.07 KB".
                SubItem.Text = FormatFileSize(objtempFile1.FileSize);

                Item.SubItems.Add(SubItem);

                ListViewItem.ListViewSubItem SubItem1 = new ListViewItem.ListViewSubItem();
                SubItem1.Text = "File";

                Item.SubItems.Add(SubItem1);

                ListViewItem.ListViewSubItem SubItem2 = new ListViewItem.ListViewSubItem();
                // DateTime.ToString uses the current culture, so the text, and any text-based sort
                // of this column, follows the user's locale.
                SubItem2.Text = objtempFile1.UploadSuccessDate.ToString();

                Item.SubItems.Add(SubItem2);

                // A file row has four sub-items: name, formatted size, "File" and upload date.
                listView1.Items.Add(Item);
                
            }
        }

        /// <summary>
        /// Populate the list view with the sub nodes, done in thread context.
        /// </summary>
        public void ListViewPopulate(ref tempFileFolderStorageData objtempFileFolderStorageData)
        {
            // StartAddingFileOrFolder posts this call from its pool thread to the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Same fill as the parameterless overload, but driven by the node captured when the
            // upload was queued. It keeps the existing sorter instead of installing a new one.
            listView1.Items.Clear();

            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();

            // Fetches the contents of the captured upload target. If the user has since selected
            // another folder, the list shows the target's contents anyway.
            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(objtempFileFolderStorageData.thrdSelectedNode.Tag as FSFolderObjectDTO);

            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;

            for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
            {
                FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;

                FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;
                if (temptempFolder.DisplayName != "Scheduled Storage")
                {
                    listView1.SmallImageList = imageList1;

                    ListViewItem Item = new ListViewItem();
                    Item.Text = temptempFolder.FolderName;
                    // Icons are copied from the captured node's children. RefreshThrdSelectedNode
                    // rebuilds those children first after a folder upload, so a newly uploaded
                    // folder gets its icon.
                    for (int Count = 0; Count < objtempFileFolderStorageData.thrdSelectedNode.Nodes.Count; Count++)
                    {
                        if (objtempFileFolderStorageData.thrdSelectedNode.Nodes[Count].Text == Item.Text)
                        {
                            Item.ImageIndex = objtempFileFolderStorageData.thrdSelectedNode.Nodes[Count].ImageIndex;
                            break;
                        }
                    }
                    ListViewItem.ListViewSubItem SubItem = new ListViewItem.ListViewSubItem();
                    SubItem.Text = "";

                    Item.SubItems.Add(SubItem);

                    ListViewItem.ListViewSubItem SubItem1 = new ListViewItem.ListViewSubItem();
                    SubItem1.Text = "Folder";

                    Item.SubItems.Add(SubItem1);
                    listView1.Items.Add(Item);
                }
            }

            System.Collections.ArrayList FileArrlst = tempArrlstFileFolders[1] as System.Collections.ArrayList;
            for (int FileCount = 0; FileCount < FileArrlst.Count; FileCount++)
            {
                FSObjectDTO objtempFile = FileArrlst[FileCount] as FSObjectDTO;

                FSFileObjectDTO objtempFile1 = (FSFileObjectDTO)objtempFile;

                ListViewItem Item = new ListViewItem();
                Item.Text = objtempFile1.FileName;
                // File rows use image 4, the same as in the other overload, so
                // listView1_MouseClick treats them as files.
                Item.ImageIndex = 4;

                ListViewItem.ListViewSubItem SubItem = new ListViewItem.ListViewSubItem();

                // Same size formatting as in the other overload, for example 2048 shows "2 KB".
                SubItem.Text = FormatFileSize(objtempFile1.FileSize);

                Item.SubItems.Add(SubItem);

                ListViewItem.ListViewSubItem SubItem1 = new ListViewItem.ListViewSubItem();
                SubItem1.Text = "File";

                Item.SubItems.Add(SubItem1);

                ListViewItem.ListViewSubItem SubItem2 = new ListViewItem.ListViewSubItem();
                SubItem2.Text = objtempFile1.UploadSuccessDate.ToString();

                Item.SubItems.Add(SubItem2);

                listView1.Items.Add(Item);
            }
        }

        /// <summary>
        /// To format the size of the file/folder
        /// </summary>
        /// <param name="FileSize"></param>
        /// <returns></returns>
        public string FormatFileSize(Int64 FileSize)
        {

            // The upper bounds in the later branches repeat what the earlier branches already
            // exclude, so the first matching threshold decides the unit.
            if (FileSize >= 1073741824)
                return string.Format("{0:####0.##} GB", Convert.ToDouble(FileSize / 1073741824.0));
            else if (FileSize >= 1048576 && FileSize < 1073741824)
                return string.Format("{0:####0.##} MB", Convert.ToDouble(FileSize / 1048576.0));
            else if (FileSize >= 1024 && FileSize < 1048576)
                return string.Format("{0:####0.##} KB", Convert.ToDouble(FileSize / 1024.0));
            else
                return string.Format("{0:####0.##} bytes", Convert.ToDouble(FileSize));
        }

        /// <summary>
        /// Selects the tree node of the folder selected in the ListView
        /// </summary>
        private void FindItemInNodeCollection()
        {
            // Called on double-click of a folder row. It moves tree selection to that folder,
            // loading the children of the current node first when they are not already known.
            if (listView1.SelectedItems.Count != 0)
            {
                // The row text is FolderName, which the tree comparison below matches against node
                // text, ignoring case.
                string Item = listView1.SelectedItems[0].Text.ToString();
                // Under "My Storage", the children are already in the tree, so a case-insensitive
                // name match is enough and nothing is fetched.
                if (tvStorage.SelectedNode.Text == "My Storage")
                {
                    // Children of "My Storage" are looked for among the nodes already in the tree.
                    // If none matches, the code goes on to fetch the listing as for any other
                    // folder.
                    foreach (TreeNode FolderNode in tvStorage.SelectedNode.Nodes)
                    {
                        if (FolderNode.Text.ToUpper() == Item.ToUpper())
                        {
                            tvStorage.SelectedNode = FolderNode;
                            return;
                        }
                    }
                }
                // The fetch uses the tree's selected node, not currentNode; tvStorage_AfterSelect
                // keeps the two equal.
                System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
                tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);

                System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;

                // Replaces the current children with fresh nodes built from the server listing, so
                // any expanded state below this node is lost.
                tvStorage.SelectedNode.Nodes.Clear();
                // With no folders in the listing, the children removed above are not replaced and
                // the selection does not move.
                if (FolderArrLst.Count != 0)
                {
                    for (int FolderCount = 0; FolderCount <= FolderArrLst.Count - 1; FolderCount++)
                    {
                        FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                        FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                        // The new node is built from scratch; nothing from the node it replaces is
                        // kept.
                        TreeNode Node = new TreeNode();
                        // Shared folders carry a DisplayName. Folders without one show FolderName
                        // and get image 8 further down, unless they are shared or protected.
                        if (temptempFolder.DisplayName != null)
                            Node.Text = temptempFolder.DisplayName;
                        else
                            Node.Text = temptempFolder.FolderName;

                        // Shared folders (ShareId > 0) get icons only when the parent is not "My
                        // Storage". Under "My Storage" they keep the TreeNode's default image.
                        if (temptempFolder.ShareId > 0)
                        {
                            bool Flag = false;
                            if (tvStorage.SelectedNode.Text.ToUpper() != "MY STORAGE")
                            {
                                // Storage.arrlstParentShareMember remembers share ids already
                                // placed higher in the tree. A repeat id is drawn as an ordinary
                                // folder (1/3), and a first occurrence is recorded and drawn as a
                                // protected (6) or shared (10) folder.
                                for (int members = 0; members < Storage.arrlstParentShareMember.Count; members++)
                                {
                                    if (temptempFolder.ShareId.ToString() == Storage.arrlstParentShareMember[members].ToString())
                                    {
                                        Flag = true;
                                        break;
                                    }
                                }
                                if (Flag)
                                {
                                    Node.ImageIndex = 1;
                                    Node.SelectedImageIndex = 3;
                                }
                                else if (!Flag && temptempFolder.ProtectedFolder)
                                {
                                    Storage.arrlstParentShareMember.Add(temptempFolder.ShareId);
                                    Node.ImageIndex = 6;
                                    Node.SelectedImageIndex = 6;

                                    // Resets the stored password marker whenever a new protected
                                    // shared folder is found, so an earlier unlock does not carry
                                    // over to it.
                                    Storage.Password = "falsevalue";
                                }
                                else if (!Flag)
                                {
                                    Storage.arrlstParentShareMember.Add(temptempFolder.ShareId);
                                    Node.ImageIndex = 10;
                                    Node.SelectedImageIndex = 10;
                                }
                            }
                        }
                        else if (temptempFolder.ProtectedFolder)
                        {
                            Node.ImageIndex = 6;
                            Node.SelectedImageIndex = 6;

                        }
                        else if (temptempFolder.DisplayName == null)
                        {
                            Node.SelectedImageIndex = 8;
                            Node.ImageIndex = 8;
                        }
                        else
                        {
                            Node.ImageIndex = 1;
                            Node.SelectedImageIndex = 3;
                        }
                        // Tag holds the DTO for every built node. Later handlers cast it to
                        // FSFolderObjectDTO or FSObjectDTO when they pass it to Storage.
                        Node.Tag = tempFolder;
                        // An empty placeholder child makes the expand glyph appear before the real
                        // children are loaded. tvStorage_AfterSelect treats a node with at most
                        // one child as not yet loaded.
                        Node.Nodes.Add("");
                        // The children are appended in the order of the server listing.
                        tvStorage.SelectedNode.Nodes.Add(Node);
                    }

                    // Expanding raises tvStorage_AfterExpand, which for a node without image 6
                    // selects that same node again.
                    tvStorage.SelectedNode.Expand();


                    // Reread from the list, which is still showing the parent's contents at this
                    // point.
                    string itemName = listView1.SelectedItems[0].Text.ToString();

                    // There is no break, so if several children match case-insensitively, the last
                    // one is selected.
                    for (int i = 0; i <= tvStorage.SelectedNode.Nodes.Count - 1; i++)
                    {
                        if (tvStorage.SelectedNode.Nodes[i].Text.ToUpper() == itemName.ToUpper())
                        {
                            // Changing the selection raises tvStorage_AfterSelect, which loads and
                            // lists the chosen child. The loop then keeps testing the children of
                            // the node that is now selected.
                            tvStorage.SelectedNode = tvStorage.SelectedNode.Nodes[i];
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Search Item in Node Collection
        /// </summary>
        /// <returns></returns>
        private FSObjectDTO SearchItemInNodeCollection()
        {
            // Returns the DTO whose name equals the selected row's text exactly, including letter
            // case. Folders are searched before files, so if a folder and a file are both named
            // "a", the folder is returned. Returns null when no row is selected or nothing
            // matches.
            if (listView1.SelectedItems.Count != 0)
            {
                if (listView1.Items.Count > 0)
                {
                    string searchString = listView1.SelectedItems[0].Text.ToString();
                    System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
                    // The contents are fetched again for the selected tree folder on each call,
                    // rather than read from the list rows.
                    tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);

                    System.Collections.ArrayList FileArrlst = tempArrlstFileFolders[1] as System.Collections.ArrayList;

                    System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;
                    
                    if (FolderArrLst.Count != 0)
                    {
                        
                        for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                        {
                            FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                            FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                            if (temptempFolder.FolderName == searchString)
                            {
                                // The first folder with an equal FolderName wins; the rest of the
                                // listing is not searched.
                                return tempFolder;
                            }
                        }
                    }

                    if (FileArrlst.Count != 0)
                    {
                        for (int FileCount = 0; FileCount < FileArrlst.Count; FileCount++)
                        {
                            FSObjectDTO objtempFile = FileArrlst[FileCount] as FSObjectDTO;
                            FSFileObjectDTO objtempFile1 = (FSFileObjectDTO)objtempFile;

                            if (objtempFile1.FileName == searchString)
                            {
                                // Reached only when no folder matched. The first file with an
                                // equal FileName is returned.
                                return objtempFile;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the share dialog for the folder selected in the ListView
        /// </summary>
        private void ListviewItemSearch()
        {
            // The dialog gets this control, so it can reach its public members.
            objShare = new frmShare(this);
            // The share parent is the selected tree folder, and it is recorded both here and in
            // ShareMain below.
            currentNode = tvStorage.SelectedNode;
            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);
            string searchString = listView1.SelectedItems[0].Text.ToString();
            // ShareMain's static fields are how the share dialog learns which object to share and
            // its parent folder.
            ShareMain.CurrentFSParent = currentNode.Tag as FSObjectDTO;
            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;

            if (FolderArrLst.Count != 0)
            {

                for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                {
                    FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                    FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                    // Only folders are searched, so a selected file row opens no dialog. Each
                    // folder whose FolderName matches opens the modal dialog in turn.
                    if (temptempFolder.FolderName == searchString)
                    {
                        ShareMain.CurrentFS = tempFolder;
                        // Example: a folder named "Reports" gives the title and default share name
                        // "Share-Reports".
                        objShare.Text = "Share-" + temptempFolder.FolderName;
                        objShare.txtShareName.Text = "Share-" + temptempFolder.FolderName;
                        objShare.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Refresh the node on the folder which was modified
        /// </summary>
        public void RefreshSelectedNode()
        {
            // Expects Storage.arrlstNodecollection to hold the selected node's children, so
            // callers run GetFolderContents for that node first. If the list is empty, the node is
            // left with no children.
            tvStorage.SelectedNode.Nodes.Clear();
            if (Storage.arrlstNodecollection.Count != 0)
            {
                for (int Count = 0; Count < Storage.arrlstNodecollection.Count; Count++)
                {
                   // The same node objects are added without copies, as in BindTree.
                   tvStorage.SelectedNode.Nodes.Add(Storage.arrlstNodecollection[Count] as TreeNode);                    
                }
            }
        }

        /// <summary>
        /// Refresh thread node
        /// </summary>
        public void RefreshThrdSelectedNode(ref tempFileFolderStorageData objFileFolder)
        {         
            // Runs on the UI thread through Invoke from StartAddingFileOrFolder. Storage is
            // pointed at the captured upload target before the fetch, so it lists that folder
            // whatever is selected now.
            objStorage.currentFsoID = objFileFolder.thrdSelectedNode.Tag as FSFolderObjectDTO;
            objStorage.GetFolderContents();           

            // The children of the captured node are replaced, not those of the current selection.
            objFileFolder.thrdSelectedNode.Nodes.Clear();
            if (Storage.arrlstNodecollection.Count != 0)
            {
                for (int Count = 0; Count < Storage.arrlstNodecollection.Count; Count++)
                {
                    objFileFolder.thrdSelectedNode.Nodes.Add(Storage.arrlstNodecollection[Count] as TreeNode);                    
                }
            }
        }

        /// <summary>
        /// Adding progress bar for Progress status
        /// </summary>
        private void AddProgressBar()
        {
            // The row text "Sending" is a default; Add_Click and Retrieve_Click overwrite it right
            // after this call.
            EXListViewItem apBarItem = new EXListViewItem("Sending");            

            ProgressBar apBar = new ProgressBar();
            EXControlListViewSubItem apBarSubItem = new EXControlListViewSubItem();

            // Progress runs from 0 to 100 in steps of 1, so the callers report percentages.
            apBar.Maximum = 100;
            apBar.Minimum = 0;
            apBar.Width = 50;
            apBar.Style = ProgressBarStyle.Continuous;
            apBar.Step = 1;

            // Row layout that callers depend on: sub-item 0 is the label, and sub-item 1 hosts the
            // ProgressBar, which they read back through MyControl.
            apBarItem.SubItems.Add(apBarSubItem);
            // The control is bound to its sub-item before the row is added to the list.
            lstProgressReceiveStorage.AddControlToSubItem(apBar, apBarSubItem);
            // The row is appended at the end. Callers reach it as Items[Count - 1], so it must
            // still be the last row when they read it back.
            lstProgressReceiveStorage.Items.Add(apBarItem);
        }

        /// <summary>
        /// To enable or disable the tool bar buttons based on the selection
        /// </summary>
        private void ButtonEnabled(bool add, bool retrieve, bool delete, bool rename, bool newfolder, bool sendto, bool share, bool editshare, bool removeshare, bool refresh, bool addpassword, bool changepassword, bool removepassword)
        {
            // Argument order: add, retrieve, delete, rename, newfolder, sendto, share, editshare,
            // removeshare, refresh, addpassword, changepassword, removepassword. For example,
            // ButtonEnabled(true, false, false, false, true, false, false, false, false, true,
            // false, false, false) leaves only Add, New Folder and Refresh enabled.
            this.Add.Enabled = add;
            this.Delete.Enabled = delete;
            this.Retrieve.Enabled = retrieve;
            this.Rename.Enabled = rename;
            // The toolbar Duplicate button is forced off here. ContextMenuFileEnabled is the only
            // method that turns it on.
            this.Duplicate.Enabled = false;
            this.NewFolder.Enabled = newfolder;
            this.Send.Enabled = sendto;
            this.EditShare.Enabled = editshare;
            this.AddShare.Enabled = share;
            this.RemoveShare.Enabled = removeshare;
            this.Refresh.Enabled = refresh;

            // The folder context menu mirrors the toolbar flags, so both stay in step.
            this.cMenuAdd.Enabled = add;
            this.cMenuDelete.Enabled = delete;
            this.cMenuRetrieve.Enabled = retrieve;
            this.cmenuRename.Enabled = rename;
            this.cMenuNewFolder.Enabled = newfolder;
            this.cMenuSendTo.Enabled = sendto;
            this.cMenuEditShare.Enabled = editshare;
            this.cMenuShare.Enabled = share;
            this.cMenuEditShare.Enabled = editshare;
            this.cMenuRemoveShare.Enabled = removeshare;
            this.cMenuRefresh.Enabled = refresh;
            
            // The password actions exist only in the folder context menu; the toolbar has no
            // matching buttons.
            this.addPassword.Enabled = addpassword;
            this.changePassword.Enabled = changepassword;
            this.removePassword.Enabled = removepassword;
        }

        /// <summary>
        /// To enable or disable the tool bar buttons based on the selection
        /// </summary>
        private void ContextMenuFileEnabled(bool add, bool retrieve, bool delete, bool rename, bool newfolder, bool duplicate, bool sendto, bool refresh, bool share, bool editshare, bool removeshare)
        {
            // The toolbar Add and New Folder buttons are set on here and the three share buttons
            // off, whatever the matching arguments hold.
            this.Add.Enabled = true;
            this.Delete.Enabled = delete;
            this.Retrieve.Enabled = retrieve;
            this.Rename.Enabled = rename;
            this.NewFolder.Enabled = true;
            this.Send.Enabled = sendto;
            this.Duplicate.Enabled = duplicate;
            this.EditShare.Enabled = false;
            this.AddShare.Enabled = false;
            this.RemoveShare.Enabled = false;
            this.Refresh.Enabled = refresh;

            // Applies to the file context menu (CMenuStorageFile), which listView1_MouseClick
            // attaches to file rows.
            this.FileDelete.Enabled = delete;
            this.FileDuplicate.Enabled = duplicate;
            this.fileRefresh.Enabled = refresh;
            this.FileRename.Enabled = rename;
            this.FileRetrieve.Enabled = retrieve;
            this.FileSendTo.Enabled = sendto;
        }

        #endregion

        
        #region Events

        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                // Clearing the unlock box on any label edit keeps a typed password from surviving
                // into another folder.
                txtUnlockPassword.Text = "";
                // WinForms passes a null label when the user cancels the edit or leaves the text
                // unchanged; nothing is done then.
                if (e.Label != null)
                {
                    if (e.Label.Length > 0)
                    {
                        // Duplicate names are rejected case-insensitively against every row,
                        // including the row being renamed, so renaming an item to its own name in
                        // a different case is refused.
                        foreach (ListViewItem Item in listView1.Items)
                        {
                            // Example: with rows "Report" and "Docs", renaming Docs to "report" is
                            // refused. Renaming Report to "REPORT" is refused too, because it
                            // matches its own row.
                            if (e.Label.ToUpper() == Item.SubItems[0].Text.ToUpper())
                            {
                                e.CancelEdit = true;
                                // Sub-item 2 holds the type text, so the message reads "A Folder
                                // ..." or "A File ..." with the localized rest.
                                if (Item.SubItems[2].Text.ToUpper() == "FOLDER")
                                {
                                    MessageBox.Show("A " + Item.SubItems[2].Text + " " + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show("A " + Item.SubItems[2].Text + " " + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                                return;
                            }
                        }

                        // These are the characters Windows forbids in file names; a label
                        // containing any of them is refused and editing reopens.
                        if (e.Label.IndexOfAny(new char[] { '/', '*', '?', '<', '>', '|', '"', ':', '\\' }) == -1)
                        {
                            // The selected row is the row under edit, and its text is still the
                            // old name here.
                            string selectedString = listView1.SelectedItems[0].Text.ToString();
                           
                            System.Collections.ArrayList arrayLst = new System.Collections.ArrayList();
                            // Contents are taken from currentNode. tvStorage_AfterSelect keeps it
                            // equal to the tree selection that the next lines use as the parent.
                            arrayLst = objStorage.GetSelectedNodeContent(currentNode.Tag as FSFolderObjectDTO);                                                        
                       
                            System.Collections.ArrayList FileArrlst = arrayLst[1] as System.Collections.ArrayList;

                            System.Collections.ArrayList FolderArrLst = arrayLst[0] as System.Collections.ArrayList;

                            currentNode = tvStorage.SelectedNode;
                            
                            // RenameFile reads Storage.arrlstParameters positionally: the matched
                            // DTO or DTOs, then the new name, then the parent folder DTO. If both
                            // a file and a folder share the old name, both are added before the
                            // name, which shifts the later positions.
                            Storage.arrlstParameters = new System.Collections.ArrayList();
                            if (FileArrlst.Count != 0)
                            {
                                for (int FileCount = 0; FileCount < FileArrlst.Count; FileCount++)
                                {
                                    FSObjectDTO objtempFile = FileArrlst[FileCount] as FSObjectDTO;
                                    FSFileObjectDTO objtempFile1 = (FSFileObjectDTO)objtempFile;

                                    // The old name is matched exactly, including letter case,
                                    // against the listing.
                                    if (objtempFile1.FileName == selectedString)
                                    {
                                        Storage.arrlstParameters.Add(objtempFile);
                                    }
                                }
                            }
                            if (FolderArrLst.Count != 0)
                            {

                                for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                                {
                                    FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                                    FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                                    if (temptempFolder.FolderName == selectedString)
                                    {
                                        Storage.arrlstParameters.Add(tempFolder);
                                    }
                                }
                            }
                            
                            // The name is passed as typed, without trimming, unlike the tree
                            // rename.
                            Storage.arrlstParameters.Add(e.Label);
                            // The parent DTO is the folder itself when it is "My Storage",
                            // otherwise the folder's own parent. The same choice is made in
                            // RemoveShare_Click.
                            if (currentNode.Text == "My Storage")
                            {
                                Storage.arrlstParameters.Add(currentNode.Tag as FSObjectDTO);
                            }
                            else
                            {
                                Storage.arrlstParameters.Add(currentNode.Parent.Tag as FSObjectDTO);
                            }

                            // The tree and the list are updated after RenameFile without checking
                            // its result, so they show the new name even if the server call
                            // failed.
                            objStorage.RenameFile(); // finally to rename the file/folder

                            // Tree children with the old name are renamed in place, so the tree
                            // agrees with the list without a refetch. The row text is changed only
                            // after this loop, so it still holds the old name for the comparison.
                            for (int Count = 0; Count < tvStorage.SelectedNode.Nodes.Count; Count++)
                            {
                                if (tvStorage.SelectedNode.Nodes[Count].Text == listView1.SelectedItems[0].Text)
                                    tvStorage.SelectedNode.Nodes[Count].Text = e.Label;
                            }
                            // The edit is not cancelled, so the control also applies the same
                            // label when the handler returns.
                            listView1.SelectedItems[0].Text = e.Label;                            
                        }
                        else
                        {
                            e.CancelEdit = true;
                            if (listView1.SelectedItems[0].SubItems[2].Text.ToUpper() == "FOLDER")
                            {
                                MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG_CAPTION1"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Reopens editing on the row so the user can correct the name
                                // straight away.
                                listView1.SelectedItems[0].BeginEdit();
                            }
                            else
                            {
                                MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG_FILE_RENAME"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG_CAPTION1"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                listView1.SelectedItems[0].BeginEdit();
                            }
                        }
                    }
                    else // To check if  the label is empty
                    {
                        // An empty label comes from the user clearing the text. The edit is
                        // cancelled and reopened.
                        e.CancelEdit = true;
                        if (listView1.SelectedItems[0].SubItems[2].Text.ToUpper() == "FOLDER")
                        {
                            MessageBox.Show("Folder " + globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING"), globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("File " + globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING"), globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        listView1.SelectedItems[0].BeginEdit();
                    }
                }
                
            }
            catch (Exception ex)
            {
                log.Error("listView1_AfterLabelEdit",ex);
            }
        }
        
        /// <summary>
        /// When user edits the text of the node manually.
        /// </summary>
        private void tvStorage_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {                
                // A null label means nothing changed, so only the focus step at the end runs.
                if (e.Label != null)
                {                   
                    if (e.Label.Length > 0)
                    {
                        // IndexOfAny returns -1 when none of these characters appear. For example,
                        // "a:b" returns 1 and is refused.
                        if (e.Label.IndexOfAny(new char[] { '/', '*', '?', '<', '>', '|', '"', ':', '\\' }) == -1)
                        {
                            // To Restrict renaming "My Storage" Node
                            if (e.Node.Text.ToUpper() == "MY STORAGE" || e.Node.Text.ToUpper() == "SHARED STORAGE")
                            {
                                e.CancelEdit = true;
                                return;

                            }
                            // Sibling names are compared case-insensitively, including the node
                            // being edited, so a case-only rename is refused.
                            foreach (TreeNode Node in tvStorage.SelectedNode.Parent.Nodes)
                            {
                                if (e.Label.ToUpper() == Node.Text.ToUpper())
                                {
                                    e.CancelEdit = true;
                                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_LABELEDIT_MSG1")+" "+globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_LISTVIEW1_LABELEDIT_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            } 

                            // Updates the changes in the Node
                            string nodeText = e.Label.ToString().Trim();
                           
                            // RenameFile parameters for a tree node: node DTO, trimmed new name,
                            // parent DTO. The duplicate check above used the untrimmed label.
                            Storage.arrlstParameters = new System.Collections.ArrayList();
                            // RenameFile parameters for a tree node: the node's DTO, the new name,
                            // and the parent's DTO.
                            Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                            Storage.arrlstParameters.Add(nodeText);
                            Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);

                            // The result is not checked here, so the node keeps the new label even
                            // if the server refuses it.
                            objStorage.RenameFile(); // finally to rename the file/folder
                            e.Node.EndEdit(false);
                        }
                        else // to check if there are any special characters present
                        {
                            e.CancelEdit = true;
                            MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_TVSTORAGE_AFTERLABELEDIT_MSG_CAPTION1"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Cancelling and then BeginEdit puts the node straight back into edit
                            // mode with its old text.
                            e.Node.BeginEdit();
                        }
                    }                    
                    else
                    {
                        e.CancelEdit = true;
                        MessageBox.Show("Folder " + globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING"), globalizedstring.GetUIMessageString("UCTLSTORAGE_RENAME_TEXT_NOTHING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Node.BeginEdit();
                    }
                }                
            }
            catch (Exception ex)
            {
                log.Error("tvStorage_AfterLabelEdit", ex);
            }
            // Focus returns to the tree on every path, including after an exception, so toolbar
            // actions that test tvStorage.Focused act on the tree.
            tvStorage.Focus();
        }

       
        /// <summary>
        /// When user selects a different item in the node.
        /// </summary>
        private void tvStorage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Roots and nodes with image 10 are not renameable. The root test assumes the tree has
            // at least two top-level nodes.
            if (tvStorage.SelectedNode.Text.ToUpper() == tvStorage.Nodes[0].Text.ToUpper() || tvStorage.SelectedNode.Text.ToUpper() == tvStorage.Nodes[1].Text.ToUpper() || tvStorage.SelectedNode.ImageIndex == 10)
            {
                // Renaming is switched off for the two roots (matched by text) and for nodes with
                // image 10.
                tvStorage.LabelEdit = false;
            }
            else
            {
                // Every other node can be renamed in place; tvStorage_AfterLabelEdit validates the
                // new name.
                tvStorage.LabelEdit = true;
            }
            
            // Set before any loading, because RefreshSelectedNode and ListViewPopulate both act on
            // this node.
            currentNode = tvStorage.SelectedNode;

            // Binding the list view with the data
            if (tvStorage.SelectedNode.Nodes.Count <= 1 && currentNode.ImageIndex != 6) // 6 for subfolder if password is there
            {
                // A node with no children or only the placeholder is treated as not loaded: its
                // children are dropped, Storage is pointed at its DTO, and the fresh listing
                // replaces them. For example, a folder built by FindItemInNodeCollection has one
                // empty child and is fetched; one already showing three subfolders is not. A
                // loaded folder with exactly one real subfolder is fetched again on every
                // selection.
                currentNode.Nodes.Clear();                
                objStorage.currentFsoID = e.Node.Tag as FSFolderObjectDTO;                
                objStorage.GetFolderContents();           
                RefreshSelectedNode();
            }

            // A protected folder shows the unlock panel instead of the list unless PasswordList
            // has an entry with the same node name (case-insensitive) and status 1. Matching is by
            // name only, so two protected folders with the same name share one unlock.
            if (currentNode.ImageIndex == 6)
            {
                bool flag = false;
                // With no cached entries at all, the else branch below shows the lock panel.
                if (objStorage.PasswordList.Count > 0)
                {
                    foreach (Storage.ProtectedFolderPassword objPwd in objStorage.PasswordList)
                    {
                        if (objPwd.NodeName.ToUpper() == currentNode.Text.ToUpper())
                        {
                            flag = true;
                            // Status 0 keeps the folder locked: the list is hidden, the unlock
                            // panel shown and every action disabled.
                            if (objPwd.status == 0)
                            {
                                listView1.Visible = false;
                                panel4.Visible = true;

                                listView1.ContextMenuStrip = cMenuStorage;
                                ButtonEnabled(false, false , false,false, false, false, false, false, false, false, false, false, false);
                            }
                            else if (objPwd.status == 1)
                            {
                                listView1.Visible = true;
                                panel4.Visible = false;
                                FSFolderObjectDTO updatefsSelected = currentNode.Tag as FSFolderObjectDTO;
                                // The DTO is marked protected before the refresh and list fill
                                // below.
                                updatefsSelected.ProtectedFolder = true;
                                currentNode.Tag = updatefsSelected;
                                // After an unlock, contents are fetched again before the list is
                                // filled, because the fetch above skipped image-6 nodes.
                                Refresh_Click(null, null);
                                ListViewPopulate();
                                // Unlocked folder: everything except edit/remove share and add
                                // password is enabled; change and remove password are on.
                                ButtonEnabled(true, true, true, true, true, true, true, false, false, true, false, true, true);
                            }
                        }
                    }
                    // No cached entry for this name, so the folder stays locked.
                    if (!flag)
                    {
                        listView1.Visible = false;
                        panel4.Visible = true;

                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                    }
                }
                else
                {
                    listView1.Visible = false;
                    panel4.Visible = true;

                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                }
            }
            else
            {
                listView1.Visible = true;
                panel4.Visible = false;
                // Expanding raises tvStorage_AfterExpand, which for a node without image 6 selects
                // that same node.
                tvStorage.SelectedNode.Expand();
                ListViewPopulate();
                // Plain folder: add, new folder and refresh enabled, plus the change and remove
                // password context items.
                ButtonEnabled(true, false, false, false, true, false ,false, false, false, true, false, true, true);
            }


            // These checks run after the ones above and override their button states; the last
            // matching rule wins. Nodes under "Shared Storage" are handled again in the try block
            // below.
            if (tvStorage.SelectedNode.Text == "My Storage")
            {
                // "My Storage" allows add, new folder and refresh only.
                ButtonEnabled(true, false, false, false, true, false, false, false, false, true, false ,false ,false);
            }
            else if (tvStorage.SelectedNode.Text == "Shared Storage")
            {
                tvStorage.LabelEdit = false;
                // The "Shared Storage" root cannot be renamed and allows refresh only.
                ButtonEnabled(false, false, false, false, false, false, false, false, false, true, false, false, false);
            }
            else if (tvStorage.SelectedNode.SelectedImageIndex == 3 || tvStorage.SelectedNode.SelectedImageIndex == 1)
            {
                
                // FullPath uses the tree's default separator, a backslash, so element 0 is the
                // root node text.
                string FullPath = tvStorage.SelectedNode.FullPath;
                // Example: "Shared Storage\Team\Docs" splits into "Shared Storage", "Team" and
                // "Docs", so element 0 names the root. The backslash cannot appear inside a name,
                // because both rename handlers refuse it.
                string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                if (FullPath1[0] == "Shared Storage")
                {
                    tvStorage.LabelEdit = false;
                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(false, true, false, false,false, true, false, false, false, true, false, false, false);
                }
                else
                    tvStorage.LabelEdit = true;

                // Always applied after the shared-path branch, so the restricted shared-storage
                // buttons set just above are replaced here. The try block at the end sets them
                // again.
                ButtonEnabled(true, true, true, true, true, true, true, false, false, true, true, false, false);
            }
            else if (tvStorage.SelectedNode.SelectedImageIndex == 10)
            {

                string FullPath = tvStorage.SelectedNode.FullPath;
                string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                if (FullPath1[0] == "Shared Storage")
                {
                    tvStorage.LabelEdit = false;
                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(false, true, false, false, false, true, false, false, false, true, false, false, false);
                }
                else
                    tvStorage.LabelEdit = true;

                // Folders with image 10 outside the shared root get share editing and removal but
                // no rename.
                ButtonEnabled(true, true, true, false, true, true, false, true, true, true, true, false, false);
            } 
            // Image 8 marks a folder without a DisplayName. It gets refresh only and no renaming.
            if (tvStorage.SelectedNode.ImageIndex == 8)
            {
                // Tested after the chain above, so image-8 nodes end with refresh only, whatever
                // was set before.
                tvStorage.LabelEdit = false;
                listView1.ContextMenuStrip = cMenuStorage;
                ButtonEnabled(false, false, false, false, false, false, false, false, false , true, false, false, false);
            }
           
            // Exceptions here are swallowed, so the button states set above remain if this block
            // fails.
            try
            {
                
                string FullPath = tvStorage.SelectedNode.FullPath;
                string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                // The final rule for anything under "Shared Storage": no renaming, and folders
                // with image 1, 3 or 10 allow add, retrieve, new folder, send and refresh.
                if (FullPath1[0] == "Shared Storage")
                {
                    tvStorage.LabelEdit = false;
                    if (tvStorage.SelectedNode.ImageIndex == 1 || tvStorage.SelectedNode.ImageIndex == 10 || tvStorage.SelectedNode.ImageIndex == 3)
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(true, true, false, false,  true,  true, false, false, false, true, false, false, false);
                    }
                    else if (tvStorage.SelectedNode.ImageIndex == 8)
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, false, false, false, false, false, false, false, false, true, false, false, false);
                    }
                }
            }
            catch (Exception)
            {
               
            }
            finally
            {
               
            }
            
        }

        /// <summary>
        /// Event to add the file or folder
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            // Storage.folderFileOption is set by frmBrowseFileFolder: 0 uploads chosen files and 1
            // uploads one chosen folder. The upload runs on a pool thread with its own progress
            // row.
            frmBrowseFileFolder frmbrowse = new frmBrowseFileFolder();
            // The chooser dialog decides between file and folder upload by setting
            // Storage.folderFileOption. Any result other than OK does nothing.
            DialogResult dresult = frmbrowse.ShowDialog();
            if(dresult == DialogResult.OK)
            {
                // Option 0 uploads one or more files; option 1, below, uploads a single folder.
                if (Storage.folderFileOption == 0)
                {
                    // The shared dialog is reconfigured on every use, so the settings of an
                    // earlier use do not carry over.
                    openDialog1.Filter = "All Files (*.*)|*.*";
                    openDialog1.Multiselect = true;
                    openDialog1.InitialDirectory = "\\My Documents";

                    // A progress row is added only after files are chosen, so cancelling the
                    // dialog leaves no empty row.
                    if (openDialog1.ShowDialog() == DialogResult.OK)
                    {
                        AddProgressBar();
                        // The target node is captured before queuing, so later selection changes
                        // do not redirect the upload.
                        currentNode = tvStorage.SelectedNode;
                        string[] selectedFiles = new string[openDialog1.FileNames.Length];
                        // The array allocated on the previous line is replaced by the dialog's own
                        // array.
                        selectedFiles = openDialog1.FileNames;

                        System.Collections.IEnumerator vFileInfo = selectedFiles.GetEnumerator();
                        System.Collections.ArrayList arrlstFileInfo = new System.Collections.ArrayList();
                        while (vFileInfo.MoveNext())
                        {
                            // Each selected path becomes a FileInfo. Creating it does not open the
                            // file.
                            FileInfo File = new FileInfo(vFileInfo.Current.ToString());
                            arrlstFileInfo.Add(File);
                        }

                        tempFileFolderStorageData objtempFileFolderStorageData = new tempFileFolderStorageData();
                        objtempFileFolderStorageData.thrdSelectedNode = currentNode;
                        // The destination DTO is read from the captured node's Tag.
                        objtempFileFolderStorageData.objfsFolderObjectDTO = currentNode.Tag as FSFolderObjectDTO;
                        objtempFileFolderStorageData.arrlstFileInfo = arrlstFileInfo;

                        // Reads back the row AddProgressBar just appended. Any other row added in
                        // between would bind the wrong bar.
                        lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0].Text = "Sending Package ";
                        objtempFileFolderStorageData.objProgressStatus = (lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[1] as EXControlListViewSubItem).MyControl as ProgressBar;
                        objtempFileFolderStorageData.objListViewItem = lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0];
                        // 0 sends this work item down the file branch of StartAddingFileOrFolder.
                        objtempFileFolderStorageData.FileOrFolder = 0;
                        // The UI thread returns right away; AddFile runs on a pool thread and
                        // reports through the bound progress row.
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartAddingFileOrFolder), objtempFileFolderStorageData);                        
                    }
                }
                else if (Storage.folderFileOption == 1)
                {
                    // Folder upload: one folder is picked, sent whole, and the tree is refreshed
                    // after success.
                    FolderBrowserDialog fbd1 = new FolderBrowserDialog();
                    if (fbd1.ShowDialog() == DialogResult.OK)
                    {
                        AddProgressBar();
                        currentNode = tvStorage.SelectedNode;
                        // Creating a DirectoryInfo does not touch the disk.
                        DirectoryInfo folder = new DirectoryInfo(fbd1.SelectedPath.ToString());

                        // Example: picking a folder named "Photos" labels the row "Sending Package
                        // Photos".
                        lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0].Text = "Sending Package " + folder.Name.ToString();

                        tempFileFolderStorageData objtempFileFolderStorageData = new tempFileFolderStorageData();
                        objtempFileFolderStorageData.thrdSelectedNode = currentNode;
                        objtempFileFolderStorageData.objfsFolderObjectDTO = currentNode.Tag as FSFolderObjectDTO;

                        objtempFileFolderStorageData.objFileOrDirectoryInfo = folder;
                        objtempFileFolderStorageData.objProgressStatus = (lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[1] as EXControlListViewSubItem).MyControl as ProgressBar;
                        objtempFileFolderStorageData.objListViewItem = lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0];

                        // 1 sends this work item down the folder branch.
                        objtempFileFolderStorageData.FileOrFolder = 1;
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartAddingFileOrFolder), objtempFileFolderStorageData);

                    }
                }
            }
        }

        /// <summary>
        /// Explicitly refreshes tree, for the sent folder.
        /// </summary>
        private delegate void RefreshTreeView(ref tempFileFolderStorageData objTempFolderStorageData);

        /// <summary>
        /// Helps in sending the file, or folder
        /// </summary>
        /// <param name="State"></param>
        private void StartAddingFileOrFolder(object State)
        {
            // The queued state object, cast back to its real type.
            tempFileFolderStorageData objtempFileFolderStorageData = (tempFileFolderStorageData)State;
            // File uploads refill the list only; the tree is not refreshed, because files do not
            // appear in it.
            if (objtempFileFolderStorageData.FileOrFolder == 0)
            {
                // Runs on a pool thread. AddFile and AddFolder take the shared progress bar and
                // label by ref and update them while sending. On failure the row text shows "Error
                // in sending" until DoCheck clears the list.
                if (objStorage.AddFile(ref objtempFileFolderStorageData.objfsFolderObjectDTO, ref objtempFileFolderStorageData.arrlstFileInfo, ref objtempFileFolderStorageData.objProgressStatus, ref objtempFileFolderStorageData.objListViewItem))
                {
                    // The list belongs to the UI thread, so its refill is posted there.
                    this.BeginInvoke(new MethodInvoker(delegate { ListViewPopulate(ref objtempFileFolderStorageData); }));
                }
                else
                {
                    // The sub-item is changed from the pool thread without marshalling, relying on
                    // the cross-thread check switched off in ListViewPopulate.
                    System.Windows.Forms.ListViewItem.ListViewSubItem errMsg = objtempFileFolderStorageData.objListViewItem;
                    errMsg.Text = "Error in sending";
                }
            }
            else if (objtempFileFolderStorageData.FileOrFolder == 1)
            {
                // The folder picked in Add_Click, cast back from object.
                DirectoryInfo sentFolder = (DirectoryInfo)objtempFileFolderStorageData.objFileOrDirectoryInfo;
                if (objStorage.AddFolder(ref objtempFileFolderStorageData.objfsFolderObjectDTO, ref sentFolder, ref objtempFileFolderStorageData.objProgressStatus, ref objtempFileFolderStorageData.objListViewItem))
                {
                    // The delegate matches RefreshThrdSelectedNode's by-ref signature, so it can
                    // be passed to Invoke.
                    RefreshTreeView refreshTree = new RefreshTreeView(RefreshThrdSelectedNode);
                    // The tree refresh goes through Invoke because it changes TreeNode children.
                    // This call blocks the worker until the UI thread has finished it.
                    this.Invoke(refreshTree, new object[] { objtempFileFolderStorageData });
                    // BeginInvoke queues the list refill behind the tree refresh, so the refill
                    // can copy icons from the refreshed nodes.
                    this.BeginInvoke(new MethodInvoker(delegate { ListViewPopulate(ref objtempFileFolderStorageData); }));
                }
                else
                {
                    System.Windows.Forms.ListViewItem.ListViewSubItem errMsg = objtempFileFolderStorageData.objListViewItem;
                    errMsg.Text = "Error in sending";
                }
            }
        }

        /// <summary>
        /// To delete the file or folder
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            // Storage.DeleteFile reads parameters as a list of DTOs to delete, then the parent
            // DTO. The focus is read before the question, which may not give it back.
            bool listFocused = listView1.Focused;
            // Nothing is deleted unless the user answers Yes.
            if (MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK"), globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_DELETE_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A fresh parameter list for this delete: the list of target DTOs, then the parent
                // DTO.
                Storage.arrlstParameters = new System.Collections.ArrayList();

                // When the list has focus and a row is selected, the row's DTO is deleted, and
                // tree children with the same text are removed too. If no row is selected, the
                // selected tree folder is deleted.
                if (listFocused)
                {
                    // The argument list holds one DTO in every branch here.
                    System.Collections.ArrayList arrlstArgument = null;
                    if (listView1.SelectedItems.Count != 0)
                    {
                        // The row is resolved to a DTO by exact name. It is null if the name no
                        // longer matches, and is added anyway.
                        FSObjectDTO DeleteObject = SearchItemInNodeCollection();

                        arrlstArgument = new System.Collections.ArrayList();
                        arrlstArgument.Add(DeleteObject);

                        Storage.arrlstParameters.Add(arrlstArgument);
                        // The parent is the folder being listed, taken from currentNode.
                        Storage.arrlstParameters.Add(currentNode.Tag as FSObjectDTO);

                        // The list branch calls the overload without an argument; the tree
                        // branches pass the target list explicitly.
                        if (objStorage.DeleteFile())
                        {
                            // Removing inside a forward loop skips the element after each removed
                            // node; with unique sibling names at most one node matches.
                            for (int FolderCount = 0; FolderCount < tvStorage.SelectedNode.Nodes.Count; FolderCount++)
                            {
                                // The row text is still the deleted name here, because the
                                // selection is cleared only after this loop.
                                if (tvStorage.SelectedNode.Nodes[FolderCount].Text == listView1.SelectedItems[0].Text.ToString())
                                    tvStorage.SelectedNode.Nodes[FolderCount].Remove();
                            }
                            listView1.SelectedItems.Clear();
                            // Refills from the server, so the list reflects the deletion as the
                            // server reports it.
                            ListViewPopulate();
                        }
                        else
                        {
                            MessageBox.Show( globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG1")
                                                       + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG2") + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // No row is selected, so the selected tree folder is deleted even though
                        // the list had focus.
                        currentNode = tvStorage.SelectedNode;
                        arrlstArgument = new System.Collections.ArrayList();
                        arrlstArgument.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                        
                        Storage.arrlstParameters.Add(arrlstArgument);
                        // The parent of the selected tree node; a root has no parent, so this line
                        // needs a non-root selection.
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);

                        if (objStorage.DeleteFile(arrlstArgument))
                        {
                            // The node is removed only after the server reports success.
                            tvStorage.SelectedNode.Remove();
                        }
                        else
                        {
                            MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG1")
                                                       + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG2") + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }

                    }
                }
                else if (tvStorage.SelectedNode.Text != tvStorage.Nodes[0].Text && tvStorage.SelectedNode.Text != tvStorage.Nodes[1].Text)
                {
                    currentNode = tvStorage.SelectedNode;
                    System.Collections.ArrayList arrlstArgument = new System.Collections.ArrayList();
                    arrlstArgument.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    
                    Storage.arrlstParameters.Add(arrlstArgument);
                    Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);
                    
                    if (objStorage.DeleteFile(arrlstArgument))
                    {
                        tvStorage.SelectedNode.Remove();
                    }
                    else
                    {
                        MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG1")
                                                       + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG2") + Environment.NewLine + globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_DELETE_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }                    
                }
                
            }
        }

        /// <summary>
        /// Event to refresh the tree
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            // Reloads only the selected node's direct children from the server; the list view is
            // not repopulated here.
            objStorage.currentFsoID = tvStorage.SelectedNode.Tag as FSFolderObjectDTO;
            // Storage is pointed at the selected node's DTO before the fetch, so the listing is
            // for that folder.
            objStorage.GetFolderContents();          
            // The children are rebuilt from the fetched list; any expansion below this node is
            // lost.
            RefreshSelectedNode();
        }

        /// <summary>
        /// User control initilization here
        /// </summary>
        public void uctlStorage_Load(object sender, EventArgs e)
        {
            // Also used as a full reset after share removal and password removal. It refetches the
            // whole tree, rebinds it, selects the first root and collapses the second root. The
            // tree must therefore have at least two roots.
            objStorage.GetStorageTree();  // to get the tree           
            // The old nodes are removed before the rebind.
            tvStorage.Nodes.Clear();
            // BindTree restores the selection by name when currentNode is set, which handlers such
            // as removePassword_Click arrange before calling this.
            BindTree();            
            // Selecting the first root raises tvStorage_AfterSelect, which loads and lists it and
            // sets the buttons.
            tvStorage.SelectedNode = tvStorage.Nodes[0];
            // The thread reference is static on Storage, so the monitor starts only once even
            // though uctlStorage_Load runs again after share and password changes.
            if (Storage.objThrdUpdateProgressbarlstView == null)
            {
                // Storage.firstTime is set to false when the monitor is created.
                Storage.firstTime = false;
                // The ThreadStart and Thread are kept in Storage's static fields, which is how
                // later Loads see that the monitor is already running.
                Storage.objThrdStartUpdateProgresslstView = new ThreadStart(DoCheck);
                Storage.objThrdUpdateProgressbarlstView = new Thread(Storage.objThrdStartUpdateProgresslstView);
                Storage.objThrdUpdateProgressbarlstView.Start();
            }
            // Runs after the first root was selected above, so the second root is shown collapsed.
            tvStorage.Nodes[1].Collapse();
        }

        /// <summary>
        /// Runs on its own endless background thread, started once from uctlStorage_Load. Every
        /// second it clears the progress list when the thread pool is idle, meaning both available
        /// counts equal the cap set in the constructor.
        /// </summary>
        private void DoCheck()
        {            
            while (true)
            {
                // Both values are filled by GetAvailableThreads on each pass.
                int workerThreads;
                int completionPortThreads = 0;
                // GetAvailableThreads reports the cap minus the threads in use. For example, one
                // upload running leaves 24 worker threads available, so nothing is cleared.
                ThreadPool.GetAvailableThreads(out workerThreads, out completionPortThreads);

                // The counts only equal 25 while no work item holds a pool thread. If the cap in
                // the constructor changes, these constants must change with it, or the list is
                // never cleared.
                if ((workerThreads == 25) && (completionPortThreads == 25))
                {
                    // Retrieve_Click sets blnDeleteItem while it adds a progress row and reads it
                    // back by index. Skipping the clear during that window keeps the row from
                    // vanishing before its sub-items are captured.
                    if (!blnDeleteItem && lstProgressReceiveStorage.IsHandleCreated)
                    {
                        // The list belongs to the UI thread.
                        lstProgressReceiveStorage.BeginInvoke(new MethodInvoker(lstProgressReceiveStorage.Items.Clear));
                    }
                }

                // Polls once a second, so finished rows, including "Error in sending" rows,
                // disappear within about a second of the pool going idle.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Event to rename the file or a folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rename_Click(object sender, EventArgs e)
        {
           
            // The list takes priority when it has focus. Editing starts on the first selected row,
            // and listView1_AfterLabelEdit does the rename.
            if (listView1.Focused)
            {
                if (listView1.SelectedItems.Count != 0)
                {
                    listView1.SelectedItems[0].BeginEdit();
                }
            }
            else if (tvStorage.Focused)
            {
                // The tree path edits the selected node; tvStorage_AfterLabelEdit validates it and
                // calls RenameFile.
                tvStorage.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// To create a new folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewFolder_Click(object sender, EventArgs e)
        {
            // NewFolder reads parameters as parent DTO, then folder name. A child counts toward
            // the suffix if its name starts with "New Folder" (case-insensitive). For example,
            // children "New Folder" and "New Folder (1)" give "New Folder (2)".
            Storage.arrlstParameters = new System.Collections.ArrayList();
            // The children examined include the placeholder "" child, which never starts with "New
            // Folder".
            if (tvStorage.SelectedNode.Nodes != null)
            {
                int newFolderCount = 0;
                // Example: children "New Folder", "New Folder (1)" and "New Folders" all start
                // with "new folder" once lowercased, so the count is 3 and the new name is "New
                // Folder (3)".
                for (int i = 0; i < tvStorage.SelectedNode.Nodes.Count; i++)
                {
                    // The base name is set inside the loop, so with no children the field keeps
                    // its value from the previous call until the empty-node branch below resets
                    // it.
                    newfolder = "New Folder";
                    if (tvStorage.SelectedNode.Nodes[i].Text.ToLower().StartsWith(newfolder.ToLower()))
                    {
                        newFolderCount += 1;
                    }
                }

                // With no children the count is always 0, so this branch always uses the selected
                // folder's own DTO.
                if (tvStorage.SelectedNode.Nodes.Count != 0)
                {
                    // The suffix is the number of prefix matches, not the next free number. With
                    // "New Folder" and "New Folder (2)" present, the count is 2, giving a name
                    // that already exists.
                    if (newFolderCount != 0)
                    {
                        newfolder = newfolder + " (" + newFolderCount.ToString() + ")";
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    }
                    else
                    {
                        // With no name starting with "New Folder", the plain base name is used.
                        newfolder = "New Folder";
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    }
                }
                else if (tvStorage.SelectedNode.Nodes.Count == 0)
                {
                    if (newFolderCount != 0)
                    {
                        newfolder = newfolder + " (" + newFolderCount.ToString() + ")";
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);
                    }
                    else
                    {
                        newfolder = "New Folder";
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    }
                }

            }
            // NewFolder reads the parent DTO first and the name second. The name is appended last
            // so that order holds.
            Storage.arrlstParameters.Add(newfolder);

            // The folder is created on the server before anything local changes.
            objStorage.NewFolder();
            // Refreshes the tree first so the list fill below can copy the new folder's icon from
            // its tree node.
            Refresh_Click(null, null);
            // Lists currentNode, which tvStorage_AfterSelect keeps equal to the selected tree
            // folder.
            ListViewPopulate();
        }

        /// <summary>
        /// To duplicate the file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Duplicate_Click(object sender, EventArgs e)
        {            
            // Only file rows are duplicated; folders do nothing. The new name is "Copy of"
            // directly followed by the old name, with no space, and the name is changed on the DTO
            // that SearchItemInNodeCollection returned.
            FSObjectDTO DuplicateObject = SearchItemInNodeCollection();            
            // Only files are duplicated; a folder row leaves everything as it was.
            if (DuplicateObject.ObjectType == FSObjectDTO.FILE)
            {
                Storage.arrlstParameters = new System.Collections.ArrayList();
                // The parent for the duplicate is the selected tree folder.
                currentNode = tvStorage.SelectedNode;
                System.Collections.ArrayList arrlstArgument = new System.Collections.ArrayList();
                (DuplicateObject as FSFileObjectDTO).FileName = "Copy of" + (DuplicateObject as FSFileObjectDTO).FileName;
                arrlstArgument.Add(DuplicateObject as FSFileObjectDTO);
                // DuplicateItem reads a list of file DTOs first, then the destination folder DTO.
                Storage.arrlstParameters.Add(arrlstArgument);
                Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);

                objStorage.DuplicateItem();
                // Refetches the whole tree after duplicating; the list is then filled from the
                // selected node's contents.
                objStorage.GetStorageTree();

                ListViewPopulate();
            }
            
        }

        /// <summary>
        /// To add the share
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddShare_Click(object sender, EventArgs e)
        {
            // A selected list row takes priority over the tree, even when the tree has focus.
            if (listView1.SelectedItems.Count != 0)
            {
                // A selected list row takes over from the tree; the share dialog is then opened
                // for the matching folder.
                currentNode = tvStorage.SelectedNode;
                ListviewItemSearch();
            }
            else if (tvStorage.Focused)
            {                
                // From the tree, the share dialog gets the node DTO and its parent DTO. Parent is
                // read before the null check below, so a selected node is required.
                objShare = new frmShare(this);
                // ShareMain's static fields tell the dialog what to share and under which parent.
                ShareMain.CurrentFS = tvStorage.SelectedNode.Tag as FSObjectDTO;
                currentNode = tvStorage.SelectedNode;
                ShareMain.CurrentFSParent = tvStorage.SelectedNode.Parent.Tag as FSObjectDTO;
                if (tvStorage.SelectedNode != null)
                {
                    // Example: a node "Team" gives the title and default share name "Share-Team".
                    objShare.Text = "Share-" + tvStorage.SelectedNode.Text;
                    objShare.txtShareName.Text = "Share-" + tvStorage.SelectedNode.Text;
                    objShare.ShowDialog();
                }
            }
        }

        /// <summary>
        /// To edit the share
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditShare_Click(object sender, EventArgs e)
        {
            // Edit share prefers the tree when it has focus. From the list, the parent is the
            // selected tree folder itself.
            if (tvStorage.Focused)
            {
                // From the tree: the selected node is the share and its tree parent is the parent.
                frmShare objFrmShare = new frmShare(this);
                ShareMain.CurrentFS = tvStorage.SelectedNode.Tag as FSObjectDTO;
                currentNode = tvStorage.SelectedNode;
                ShareMain.CurrentFSParent = tvStorage.SelectedNode.Parent.Tag as FSObjectDTO;
                
                // ShareMain.CurrentFS and CurrentFSParent are set before populate is called, so
                // both are in place for it.
                objFrmShare.populate();
                objFrmShare.ShowDialog();
            }
            else if (listView1.SelectedItems.Count != 0)
            {
                 frmShare objFrmShare = new frmShare(this);
                 // From the list, the share is the DTO of the selected row, found by exact name.
                 ShareMain.CurrentFS = SearchItemInNodeCollection();
                 currentNode = tvStorage.SelectedNode;
                 // For a list row, the parent is the listed folder itself.
                 ShareMain.CurrentFSParent = tvStorage.SelectedNode.Tag as FSObjectDTO;
                
                 objFrmShare.populate();
                 objFrmShare.ShowDialog();
             }
        }

        /// <summary>
        /// To remove the share
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveShare_Click(object sender, EventArgs e)
        {
            if (tvStorage.Focused)
            {
                currentNode = tvStorage.SelectedNode;
                Storage.arrlstParameters = new System.Collections.ArrayList();
                // RemoveShare reads the object's FsoId first, not the DTO, then the parent DTO.
                Storage.arrlstParameters.Add((tvStorage.SelectedNode.Tag as FSObjectDTO).FsoId);
                Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);
                objStorage.RemoveShare();
            }
            else if (listView1.SelectedItems.Count != 0)
            {
                currentNode = tvStorage.SelectedNode;
                Storage.arrlstParameters = new System.Collections.ArrayList();
                // The list row is resolved by exact name, and its FsoId is sent.
                Storage.arrlstParameters.Add(SearchItemInNodeCollection().FsoId);
                // When the listed folder is the first root, it serves as the parent. Otherwise the
                // listed folder's own parent is used, as in listView1_AfterLabelEdit.
                if (tvStorage.SelectedNode.Text.ToUpper() == tvStorage.Nodes[0].Text.ToUpper())
                {
                    Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                }
                else
                {
                    Storage.arrlstParameters.Add(tvStorage.SelectedNode.Parent.Tag as FSObjectDTO);
                }
                objStorage.RemoveShare();
            }
            // The tree and list are cleared and fully reloaded, even when neither branch above
            // ran.
            tvStorage.Nodes.Clear();
            listView1.Items.Clear();
            // The reload starts from the first root, so the selection returns there.
            uctlStorage_Load(null, null);
        }

       
        /// <summary>
        /// Enables the buttons and menus for the clicked list view item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click in the list clears a password typed into the unlock box.
            txtUnlockPassword.Text = "";
            if (listView1.SelectedItems.Count > 0)
            {

                // Image 10 items cannot be renamed in place.
                if (listView1.SelectedItems[0].ImageIndex == 10)
                {
                    listView1.LabelEdit = false;

                }
                else
                {
                    listView1.LabelEdit = true;
                }
                

                // Button states depend on the row's image: 4 file, 6 protected folder, 10 shared
                // folder, 1 plain folder. Rows with any other image leave the buttons as they
                // were, unless the tree is at "My Storage".
                if (listView1.SelectedItems[0].ImageIndex == 4)
                {
                    // The tree path decides whether file rows get the shared-storage rules or the
                    // file context menu.
                    string FullPath = tvStorage.SelectedNode.FullPath;
                    string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                    if (FullPath1[0] == "Shared Storage")
                    {
                        listView1.ContextMenuStrip = CMenuStorageFile;
                        // Under "Shared Storage", file rows get retrieve, delete, rename, send and
                        // refresh, with the folder menu's flags.
                        ButtonEnabled(false, true, true, true, false, true, false, false, false, true, false, false, false);
                    }
                    else
                    {
                        listView1.ContextMenuStrip = CMenuStorageFile;
                        // Outside "Shared Storage", the file menu is used: retrieve, delete,
                        // rename, duplicate, send and refresh. ContextMenuFileEnabled forces
                        // toolbar Add and New Folder on and the share buttons off.
                        ContextMenuFileEnabled(false, true, true, true, false, true, true, true, false, false, false);
                    }
                }
                else if (listView1.SelectedItems[0].ImageIndex == 6)
                {
                    if (objStorage.PasswordList.Count > 0)
                    {
                        // Entries before the match set all buttons off; the matching entry sets
                        // them for this folder and ends the search.
                        foreach (Storage.ProtectedFolderPassword objPwd in objStorage.PasswordList)
                        {
                            // The row name is compared with each cached entry, ignoring case.
                            if (listView1.SelectedItems[0].SubItems[0].Text.ToUpper() == objPwd.NodeName.ToUpper())
                            {
                                if (objPwd.status == 1)
                                {
                                    listView1.ContextMenuStrip = cMenuStorage;

                                    // The matching folder DTO. The direct cast assumes the row is
                                    // a folder, which image 6 implies here.
                                    FSFolderObjectDTO tempFolder = (FSFolderObjectDTO)SearchItemInNodeCollection();
                                    // A protected folder that is also shared (ShareId > 0) gets
                                    // edit and remove share instead of add share.
                                    if (tempFolder.ShareId > 0)
                                    {
                                        ButtonEnabled(false, true, true, true, false, true, false, true, true, true, false, true, true);
                                    }
                                    else
                                    {
                                        ButtonEnabled(false, true, true, true, false, true, true, false, false, true, false, true, true);
                                    }
                                }
                                else
                                {
                                    listView1.ContextMenuStrip = cMenuStorage;
                                    // A locked protected folder (status other than 1) gets no
                                    // actions.
                                    ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                                }
                                // The first matching entry decides; later entries are not checked.
                                break;
                            }
                            else
                            {
                                ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                            }
                        }
                    }
                    else
                    {
                        ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                    }
                }
                else if (listView1.SelectedItems[0].ImageIndex == 10)
                {
                    // A shared folder row under "Shared Storage" allows retrieve, send and refresh
                    // only.
                    string FullPath = tvStorage.SelectedNode.FullPath;
                    string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                    if (FullPath1[0] == "Shared Storage")
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, true, false, false, false, true, false, false, false, true, false, false, false);
                    }
                    else
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        // Outside "Shared Storage", a shared folder row also allows delete, edit
                        // and remove share, and add password.
                        ButtonEnabled(false, true, true, false, false, true, false, true, true, true, true, false ,false);
                    }
                }
                else if (tvStorage.SelectedNode.Text == "My Storage")
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(false, true, true, true, false, true, true, false, false, true, true, false, false);
                }
                else if (listView1.SelectedItems[0].ImageIndex == 1)
                {
                    // A plain folder row: under "Shared Storage" it allows retrieve, delete,
                    // rename, send and refresh; elsewhere it also allows add share and add
                    // password.
                    string FullPath = tvStorage.SelectedNode.FullPath;
                    string[] FullPath1 = FullPath.Split(new char[] { '\\' });
                    if (FullPath1[0] == "Shared Storage")
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, true, true, true, false, true, false, false, false, true, false, false, false);
                    }
                    else
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, true, true, true, false, true, true, false, false, true, true, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// To show the add password form and add password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addPassword_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty and equal. AddPassword reads parameters as folder DTO,
            // then password.
            frmPassword frmpwd = new frmPassword();
            // Read before the dialog, which may not give the focus back.
            bool treeFocused = tvStorage.Focused, listFocused = listView1.Focused;
            // A modal dialog. Its text boxes and properties are read after it closes.
            DialogResult dresult = frmpwd.ShowDialog();
            if (dresult == DialogResult.OK)
            {
                // Either box empty shows a message and stops here.
                if (frmpwd.txtConfirmPassword.Text == "" || frmpwd.txtPassword.Text == "")
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_ADDPASSWORD_CLICK_MSG"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_ADDPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                else if (frmpwd.ConfirmPassword == frmpwd.Password)
                {
                    Storage.arrlstParameters = new System.Collections.ArrayList();
                    // With the tree focused, the password goes on the selected tree folder.
                    if (treeFocused)
                    {
                        // AddPassword reads the folder DTO first, then the password.
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                        Storage.arrlstParameters.Add(frmpwd.Password);
                        // The result is not checked; the local changes below are made either way.
                        objStorage.AddPassword();

                        // The DTO is marked protected locally and its children dropped, and
                        // selection moves to the parent, so reopening the folder goes through the
                        // unlock panel.
                        FSFolderObjectDTO updatefsSelected = tvStorage.SelectedNode.Tag as FSFolderObjectDTO;
                        updatefsSelected.ProtectedFolder = true;
                        tvStorage.SelectedNode.ImageIndex = 6;
                        tvStorage.SelectedNode.SelectedImageIndex = 6;
                        tvStorage.SelectedNode.Nodes.Clear();
                        // Selecting the parent raises tvStorage_AfterSelect for it, which lists
                        // the folder now shown with image 6.
                        tvStorage.SelectedNode = tvStorage.SelectedNode.Parent;
                    }
                    else if (listView1.SelectedItems.Count != 0 && listFocused)
                    {
                        // The list branch resolves the selected row to folder DTOs by exact name.
                        if (listView1.Items.Count > 0)
                        {
                            string searchString = listView1.SelectedItems[0].Text.ToString();
                            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
                            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);
                            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;
                            if (FolderArrLst.Count != 0)
                            {
                                for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                                {
                                    FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                                    FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                                    // A file row matches no folder, so no password is set for it.
                                    if (temptempFolder.FolderName == searchString)
                                    {
                                        Storage.arrlstParameters.Add(tempFolder);
                                        Storage.arrlstParameters.Add(frmpwd.Password);
                                        // AddPassword is called inside the loop, so every folder
                                        // with the matching name gets the password, each time with
                                        // the parameters list extended.
                                        objStorage.AddPassword();
                                        // The row's normal and state images both switch to image
                                        // 6, so listView1_MouseClick treats it as protected.
                                        listView1.SelectedItems[0].ImageIndex = 6;
                                        listView1.SelectedItems[0].StateImageIndex = 6;
                                    }
                                }
                            }
                        }
                        // The matching tree child gets the same icon, and its children are
                        // dropped, so it must be unlocked before it is loaded again.
                        for (int i = 0; i < tvStorage.SelectedNode.Nodes.Count; i++)
                        {
                            if (tvStorage.SelectedNode.Nodes[i].Text == listView1.SelectedItems[0].Text.ToString())
                            {
                                tvStorage.SelectedNode.Nodes[i].ImageIndex = 6;
                                tvStorage.SelectedNode.Nodes[i].SelectedImageIndex = 6;
                                tvStorage.SelectedNode.Nodes[i].Nodes.Clear();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_ADDPASSWORD_CLICK_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_ADDPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
            else if (dresult == DialogResult.Cancel)
            {
                // Cancel only closes the dialog; nothing is sent.
                frmpwd.Close();
            }
        }

        /// <summary>
        /// To show the change password form and to change password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changePassword_Click(object sender, EventArgs e)
        {
            // Change-password dialog. All three boxes are checked after it closes.
            frmChangePassword frmpwd = new frmChangePassword();
            // Read before the dialog, which may not give the focus back.
            bool treeFocused = tvStorage.Focused;
            DialogResult dresult = frmpwd.ShowDialog();
            if (dresult == DialogResult.OK)
            {
                // Any empty box shows a message and changes nothing.
                if (frmpwd.txtConfirmPassword.Text == "" || frmpwd.txtCurrentPassword.Text == "" || frmpwd.txtNewPassword.Text == "")
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_ADDPASSWORD_CLICK_MSG"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else if (frmpwd.ConfirmPassword != frmpwd.NewPassword)
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    // currentNode is set to the parent so a later rebind restores selection to the
                    // folder that holds the protected one.
                    currentNode = tvStorage.SelectedNode.Parent;
                    Storage.arrlstParameters = new System.Collections.ArrayList();
                    // With the tree focused, the selected tree folder's DTO comes first in the
                    // parameters.
                    if (treeFocused)
                    {
                        // A protected tree node is changed directly from its Tag.
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    }
                    else if (listView1.SelectedItems.Count != 0)
                    {
                        if (listView1.Items.Count > 0)
                        {
                            string searchString = listView1.SelectedItems[0].Text.ToString();
                            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
                            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);
                            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;
                            if (FolderArrLst.Count != 0)
                            {
                                for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                                {
                                    FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                                    FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                                    // Every folder whose FolderName equals the row text exactly is
                                    // added, each before the passwords.
                                    if (temptempFolder.FolderName == searchString)
                                    {
                                        Storage.arrlstParameters.Add(tempFolder);
                                    }
                                }
                            }
                        }
                    }
                    // ChangePassword reads parameters as folder DTO, current password, new
                    // password. On success, cached unlock entries with the same node name get the
                    // new password so the folder stays unlocked.
                    if (frmpwd.NewPassword == frmpwd.ConfirmPassword)
                    {
                        // The current password and the new password follow the folder DTO.
                        Storage.arrlstParameters.Add(frmpwd.CurrentPassword);
                        Storage.arrlstParameters.Add(frmpwd.NewPassword);

                        
                        // Captured before the server call, to update the cached unlock entries
                        // afterwards.
                        string NewPassword = frmpwd.NewPassword;

                        // A successful change shows a confirmation; a refused one shows an error
                        // and leaves the cache as it was.
                        if (objStorage.ChangePassword())
                        {
                            MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG2"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                           
                            // Cached entries are matched against the selected tree node's text,
                            // also when the folder came from the list.
                            foreach (Storage.ProtectedFolderPassword objPwd in objStorage.PasswordList)
                            {
                                if (objPwd.NodeName.ToUpper() == tvStorage.SelectedNode.Text.ToUpper())
                                {
                                    objPwd.NodePassword = NewPassword;
                                }
                               
                            }
                        }
                        else
                        {
                            MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTLSTORAGE_CHANGEPASSWORD_CLICK_MSG_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                       
                    }
                }
            }
            else if (dresult == DialogResult.Cancel)
            {
                frmpwd.Close();
            }
        }

        /// <summary>
        /// To show the remnove password form and to remove the password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removePassword_Click(object sender, EventArgs e)
        {
            frmremovePassword frmremovePWD = new frmremovePassword();
            // Read before the dialog, which may not give the focus back.
            bool treeFocused = tvStorage.Focused;
            DialogResult dresult = frmremovePWD.ShowDialog();
            if (dresult == DialogResult.OK)
            {
                // A password made only of spaces counts as empty.
                if (frmremovePWD.txtPassword.Text.Trim() == "")
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_REMOVEPASSWORD_CLICK_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_REMOVEPASSWORD_CLICK_MSG2"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    // RemovePassword reads parameters as folder DTO, then password. On success the
                    // folder is shown as a plain folder and the whole tree is reloaded.
                    frmremovePWD.errorProvider1.Dispose();
                    // The parent is recorded so the reload below restores the selection by name to
                    // the folder that held the protected one.
                    currentNode = tvStorage.SelectedNode.Parent;
                    Storage.arrlstParameters = new System.Collections.ArrayList();
                    if (treeFocused)
                    {
                        // With the tree focused, the selected tree folder is the target.
                        Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                    }
                    else if (listView1.SelectedItems.Count != 0)
                    {
                        if (listView1.Items.Count > 0)
                        {
                            string searchString = listView1.SelectedItems[0].Text.ToString();
                            System.Collections.ArrayList tempArrlstFileFolders = new System.Collections.ArrayList();
                            tempArrlstFileFolders = objStorage.GetSelectedNodeContent(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);
                            System.Collections.ArrayList FolderArrLst = tempArrlstFileFolders[0] as System.Collections.ArrayList;
                            if (FolderArrLst.Count != 0)
                            {
                                for (int FolderCount = 0; FolderCount < FolderArrLst.Count; FolderCount++)
                                {
                                    FSObjectDTO tempFolder = FolderArrLst[FolderCount] as FSObjectDTO;
                                    FSFolderObjectDTO temptempFolder = (FSFolderObjectDTO)tempFolder;

                                    // Folders from the list are matched by exact name, as in the
                                    // other password handlers.
                                    if (temptempFolder.FolderName == searchString)
                                    {
                                        Storage.arrlstParameters.Add(tempFolder);
                                    }
                                }
                            }
                        }
                    }

                    // RemovePassword reads the folder DTO first, then the password.
                    Storage.arrlstParameters.Add(frmremovePWD.Password);
                    if (objStorage.RemovePassword())
                    {
                        // The local DTO and icon are changed on the selected tree node even when
                        // the password was removed for a list row.
                        FSFolderObjectDTO updatefsSelected = tvStorage.SelectedNode.Tag as FSFolderObjectDTO;
                        // The protected flag is cleared on the DTO held in the tree node's Tag.
                        updatefsSelected.ProtectedFolder = false;
                        tvStorage.SelectedNode.ImageIndex = 1;
                        tvStorage.SelectedNode.SelectedImageIndex = 1;

                        // The full reload rebuilds the tree from the server and restores the
                        // selection to the parent recorded above.
                        uctlStorage_Load(null, null);
                    }
                    else
                    {
                        MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_REMOVEPASSWORD_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_REMOVEPASSWORD_CLICK_MSG2"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
            else if (dresult == DialogResult.Cancel)
            {
                frmremovePWD.Close();
            }
        }

        /// <summary>
        /// To unlock the folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnlock_Click_1(object sender, EventArgs e)
        {
            // Only surrounding spaces are ignored in the emptiness test.
            if (txtUnlockPassword.Text.Trim() == "")
            {
                MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_BTNUNLOCK_CLICK_MSG1"), globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_BTNUNLOCK_CLICK_MSG2"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // ValidatePassword reads the folder DTO, then the password.
                Storage.arrlstParameters = new System.Collections.ArrayList();
                // Focus() moves focus to the tree and returns true when it succeeds, so the tree's
                // selected node is normally the folder validated. The list branch runs only if
                // focus cannot be taken.
                if (tvStorage.Focus())
                {
                    // The folder checked is the selected tree node, whose Tag must be an
                    // FSFolderObjectDTO.
                    Storage.arrlstParameters.Add(tvStorage.SelectedNode.Tag as FSFolderObjectDTO);
                }
                else if (listView1.SelectedItems.Count > 0)
                {
                    // The list row is resolved by exact name. The cast yields null for a file row.
                    FSFolderObjectDTO folder =
                        SearchItemInNodeCollection() as FSFolderObjectDTO;
                    Storage.arrlstParameters.Add(folder);
                }

                // ValidatePassword reads parameters as folder DTO, then the trimmed password.
                Storage.arrlstParameters.Add(this.UnlockPassword);

                // On failure the panel stays up and an error message is shown.
                if (objStorage.ValidatePassword())
                {
                    panel4.Visible = false;
                    listView1.Visible = true;

                    // The cached entry stores the untrimmed text while validation used the trimmed
                    // value.
                    Storage.Password = txtUnlockPassword.Text;

                    // A new cache entry is built for the unlocked folder.
                    Storage.ProtectedFolderPassword objProtectedFolderPassword = 
                        new Storage.ProtectedFolderPassword();

                    if (tvStorage.Focus())
                    {
                        // Focus() is called again and selects the branch in the same way as above,
                        // so the name is the tree node's text.
                        objProtectedFolderPassword.NodeName = tvStorage.SelectedNode.Text;
                    }
                    else if (listView1.SelectedItems.Count > 0)
                    {
                        // In the list branch, the name comes from objtempFsFolder.
                        objProtectedFolderPassword.NodeName = objtempFsFolder.FolderName;
                    }

                    objProtectedFolderPassword.NodePassword = txtUnlockPassword.Text;
                    // Status 1 marks the folder as unlocked for this session.
                    // tvStorage_AfterSelect, listView1_MouseClick and tvStorage_AfterExpand look
                    // up entries by node name.
                    objProtectedFolderPassword.status = 1;

                    // Each successful unlock appends a new entry; this class never removes any.
                    objStorage.PasswordList.Add(objProtectedFolderPassword);

                    panel4.Visible = false;
                    listView1.Visible = true;
                    // The typed password is cleared once it has been cached.
                    txtUnlockPassword.Text = "";
                    // Moving selection to the parent and back is what loads the unlocked folder,
                    // since AfterSelect handles status-1 entries.
                    tvStorage.SelectedNode = tvStorage.SelectedNode.Parent;
                }
                else
                {
                    MessageBox.Show(globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_BTNUNLOCK_CLICK_MSG3"), globalizedstring.GetUIString("ZENRIVEX_UCTSTORAGE_BTNUNLOCK_CLICK_MSG2"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }
        
        /// <summary>
        /// Gets the unlock password
        /// </summary>
        public string UnlockPassword
        {
            get
            {
                // Returns the unlock box text without surrounding spaces, for validation.
                return txtUnlockPassword.Text.Trim();
            }
        }

        private void tvStorage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt takes client coordinates, which MouseEventArgs supplies. It returns
                // null over empty space.
                TreeNode tvSelectedNodeFrmTV = tvStorage.GetNodeAt(new Point(e.X, e.Y));
                if (tvSelectedNodeFrmTV != null)
                {
                    // A right-click selects the node under the pointer, so the context menu acts
                    // on it.
                    tvStorage.SelectedNode = tvSelectedNodeFrmTV;
                }
            }
        }

        private void Retrieve_Click(object sender, EventArgs e)
        {
            // The folder browser picks the local destination. Cancelling adds no row and queues
            // nothing.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Read before the dialog, which may not give the focus back.
            bool treeFocused = tvStorage.Focused;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The progress row is created first; the lines below read it back as the last row.
                AddProgressBar();
                // Holds off DoCheck's clear while the new progress row is being captured; the flag
                // is reset as soon as the work item is queued.
                blnDeleteItem = true;

                // The row label is set before the work starts; RecievePkgFromStorage gets the
                // label cell and may update it.
                lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0].Text = "Receving";
                tempReteriveStorageData objtempReteriveStorageData = new tempReteriveStorageData();
                objtempReteriveStorageData.objFolderOrFile = new System.Collections.ArrayList();
                if (treeFocused)
                {
                    // With the tree focused, the selected node's DTO is retrieved, folder or file.
                    objtempReteriveStorageData.objFolderOrFile.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
                }
                else if (listView1.SelectedItems.Count != 0)
                {
                    // From the list, the selected row's DTO is retrieved; it is null if the name
                    // no longer matches.
                    objtempReteriveStorageData.objFolderOrFile.Add(SearchItemInNodeCollection());
                }
                // The bar and label of the row just added are bound to this retrieve.
                objtempReteriveStorageData.objProgressStatus = (lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[1] as EXControlListViewSubItem).MyControl as ProgressBar;
                objtempReteriveStorageData.objExlistviewItem = lstProgressReceiveStorage.Items[lstProgressReceiveStorage.Items.Count - 1].SubItems[0];
                objtempReteriveStorageData.strSelectedPath = fbd.SelectedPath.ToString();
                // The dialog is released once its path has been copied into the state object.
                fbd.Dispose();
                fbd = null;

                // The retrieve runs on a pool thread; this handler returns without waiting.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(StartRetrieving), objtempReteriveStorageData);

                // The flag is cleared as soon as the row is bound and the work is queued.
                blnDeleteItem = false;
            }
        }

        private void StartRetrieving(Object state)
        {
            // The queued state object, cast back to its real type.
            tempReteriveStorageData objtempReteriveStorageData = (tempReteriveStorageData)state;
            // Runs on a pool thread. The grandparent control is cast to Form, so this control must
            // sit two levels below a Form.
            objStorage.RecievePkgFromStorage(ref objtempReteriveStorageData.objFolderOrFile, objtempReteriveStorageData.strSelectedPath.ToString(), ref objtempReteriveStorageData.objProgressStatus, ref objtempReteriveStorageData.objExlistviewItem, (Form)this.Parent.Parent);
        }

        private void Send_Click(object sender, EventArgs e)
        {
           
            // The send list is static on Storage and is read by frmSendPackageStorage.
            if (tvStorage.Focused)
            {
                // From the tree the send list is reset to the one node. From the list the item is
                // appended to whatever the static list already holds.
                Storage.arrLstSendStorage.Clear();
                // The tree node's DTO becomes the only entry.
                Storage.arrLstSendStorage.Add(tvStorage.SelectedNode.Tag as FSObjectDTO);
            }
            else if ( listView1.SelectedItems.Count!=0)
            {
                // The row's DTO, found by exact name, is appended; it is null if nothing matches.
                Storage.arrLstSendStorage.Add(SearchItemInNodeCollection());
            }

            frmSendPackageStorage objSendPkgStorage = new frmSendPackageStorage();
            // The dialog opens even when neither branch added anything.
            objSendPkgStorage.ShowDialog();
        }

        private void tvStorage_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Expanding the first root does not change selection. Any other unlocked node becomes
            // selected, which triggers loading its contents.
            if (e.Node == tvStorage.Nodes[0])
            {
            }
            else if (e.Node.ImageIndex != 6)
            {
                // Selecting the expanded node raises tvStorage_AfterSelect, which loads and lists
                // it.
                tvStorage.SelectedNode = e.Node;
            }
            else if (objStorage.PasswordList.Count > 0)
            {
                // A protected node stays expanded only if a cached unlock entry has the same name;
                // otherwise it is collapsed again.
                foreach (Storage.ProtectedFolderPassword objPwd in objStorage.PasswordList)
                {
                    // Names are compared ignoring case, as in tvStorage_AfterSelect.
                    if (objPwd.NodeName.ToUpper() == e.Node.Text.ToUpper())
                    {
                        e.Node.Expand();
                        // An unlocked protected node is selected, and AfterSelect lists it.
                        tvStorage.SelectedNode = e.Node;
                        return;
                    }
                }
                // No entry has this name, so the protected node folds back and stays closed.
                e.Node.Collapse();
            }
            else
            {
                // With nothing cached, every protected node folds back.
                e.Node.Collapse();
            }           
        }
        
        
        /// <summary>
        /// Clicking the sorted column flips the order; a new column starts ascending. Column 0
        /// sorts once ascending, then again with FirstTime set, then stores Descending, before the
        /// final pair of sorts below.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter is the one ListViewPopulate installed, so each refill starts over from
            // its defaults.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    // Example: clicking Size twice sorts it ascending, then descending.
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                if (e.Column == 0)
                {
                    // Column 0, the name column, goes through its own pair of sorts before the
                    // shared pair below.
                    lvwColumnSorter.SortColumn = 0;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                    listView1.Sort();
                    StorageListviewColSorting.FirstTime = true;
                    listView1.Sort();
                    StorageListviewColSorting.FirstTime = false;
                    // Descending is stored after the column-0 sorts, so the final pair below runs
                    // with that order.
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    // Any other column becomes the sort column, ascending.
                    lvwColumnSorter.SortColumn = e.Column;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }

            // Perform the sort with these new sort options.           
            listView1.Sort();
            // Each sort is done twice, the second time with the static FirstTime flag set, which
            // StorageListviewColSorting reads during comparison.
            StorageListviewColSorting.FirstTime = true;
            // The second sort runs with FirstTime set; the flag is static on
            // StorageListviewColSorting and is cleared right after.
            listView1.Sort();
            StorageListviewColSorting.FirstTime = false;
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // The first selected row decides the action.
                ListViewItem objlistItem = listView1.SelectedItems[0];
                // Rows are told apart by the Type column text: "Folder" opens the folder in the
                // tree, "File" starts a retrieve.
                if (objlistItem.SubItems[2].Text.ToUpper() == "FOLDER")
                {
                    // A folder row moves the tree selection to that folder, which then loads and
                    // lists it.
                    FindItemInNodeCollection();
                }
               
                else if (objlistItem.SubItems[2].Text.ToUpper() == "FILE")
                {
                    // A file row is retrieved through the normal handler, which asks for a
                    // destination folder.
                    Retrieve_Click(null, null);
                }
            }
            
        }

        /// <summary>
        /// Wired by the designer; selecting a progress row has no effect.
        /// </summary>
        private void lstProgressReceiveStorage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tvStorage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any mouse button selects the clicked node, so a right-click menu acts on it. The
            // change raises tvStorage_AfterSelect.
            tvStorage.SelectedNode = e.Node;
        }

        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering empty space with nothing selected restores the folder-level buttons for the
            // selected tree node, so file or row specific states do not linger.
            try
            {
                // The hit test finds the row under the pointer; item is null over empty space.
                ListViewHitTestInfo hittest = listView1.HitTest(e.X, e.Y);
                ListViewItem item = hittest.Item;
                if (item == null)
                {
                    // This runs only when nothing is selected, so a selected row keeps the button
                    // state that listView1_MouseClick gave it.
                    if (listView1.SelectedItems.Count == 0)
                    {
                        string FullPath = tvStorage.SelectedNode.FullPath;
                        string[] FullPath1 = FullPath.Split('\\');
                        // Under "Shared Storage", plain, expanded and shared folders allow add,
                        // retrieve, new folder, send and refresh.
                        if (FullPath1[0] == "Shared Storage")
                        {
                            if (tvStorage.SelectedNode.ImageIndex == 1 || tvStorage.SelectedNode.ImageIndex == 3 || tvStorage.SelectedNode.ImageIndex == 10)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                ButtonEnabled(true, true, false, false, true, true, false, false, false, true, false, false, false);
                            }
                            else if (tvStorage.SelectedNode.ImageIndex == 8)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                // Image-8 folders get refresh only, as in tvStorage_AfterSelect.
                                ButtonEnabled(false, false, false, false, false, false, false, false, false, true, false, false, false);
                            }
                        }
                        else
                        {
                            if (tvStorage.SelectedNode.ImageIndex == 1 || tvStorage.SelectedNode.ImageIndex == 3)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                // A plain folder outside the shared root gets everything except
                                // share edit and removal and the change and remove password items.
                                ButtonEnabled(true, true, true, true, true, true, true, false, false, true, true, false, false);
                            }
                            else if (tvStorage.SelectedNode.ImageIndex == 10)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                // A shared folder outside the shared root gets share edit and
                                // removal in place of add share.
                                ButtonEnabled(true, true, true, true, true, true, false, true, true, true, true, false, false);
                            }
                            else if (tvStorage.SelectedNode.ImageIndex == 6)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                // A protected folder gets everything except share edit and removal
                                // and add password.
                                ButtonEnabled(true, true, true, true, true, true, true, false, false, true, false, true, true);
                            }
                            else if (tvStorage.SelectedNode.ImageIndex == 0)
                            {
                                listView1.ContextMenuStrip = cMenuStorage;
                                // Image 0 allows add, new folder and refresh only.
                                ButtonEnabled(true, false, false, false, true, false, false, false, false, true, false, false, false);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

      
        private void tvStorage_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click in the tree clears a password typed into the unlock box.
            txtUnlockPassword.Text = "";
            // Uses the node selected before the click is processed; tvStorage_NodeMouseClick
            // updates the selection separately.
            string FullPath = tvStorage.SelectedNode.FullPath;
            // Element 0 of the split path is the root name, as in tvStorage_AfterSelect.
            string[] FullPath1 = FullPath.Split(new char[] { '\\' });
            if (FullPath1[0] == "Shared Storage")
            {
                // The same shared-storage rules as in listView1_MouseMove, so clicking the tree
                // and hovering the list give the same buttons.
                if (tvStorage.SelectedNode.ImageIndex == 1 || tvStorage.SelectedNode.ImageIndex == 3 || tvStorage.SelectedNode.ImageIndex == 10)
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(true, true, false, false, true, true, false, false, false, true, false, false, false);
                }
                else if (tvStorage.SelectedNode.ImageIndex == 8)
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    ButtonEnabled(false, false, false, false, false, false, false, false, false, true, false, false, false);
                }
            }
            else
            {
                if (tvStorage.SelectedNode.ImageIndex == 1 || tvStorage.SelectedNode.ImageIndex == 3)
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    // A plain folder outside the shared root: everything except share edit and
                    // removal and the change and remove password items.
                    ButtonEnabled(true, true, true, true, true, true, true, false, false, true, true, false, false);
                }
                else if (tvStorage.SelectedNode.ImageIndex == 10)
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    // A shared folder outside the shared root: share edit and removal replace add
                    // share.
                    ButtonEnabled(true, true, true, true, true, true, false, true, true, true, true, false, false);
                }
                else if (tvStorage.SelectedNode.ImageIndex == 6)
                {
                    // A locked protected folder hides the list, so every action is disabled until
                    // it is unlocked.
                    if (!listView1.Visible)
                    {
                        listView1.ContextMenuStrip = cMenuStorage;
                        ButtonEnabled(false, false, false, false, false, false, false, false, false, false, false, false, false);
                    }
                    else
                    {
                        listView1.ContextMenuStrip = cMenuStorage;

                        // The DTO from the Tag decides between the shared and unshared protected
                        // sets.
                        FSFolderObjectDTO tempFolder = tvStorage.SelectedNode.Tag as FSFolderObjectDTO;
                        // A shared protected folder gets share edit and removal; an unshared one
                        // gets add share.
                        if (tempFolder.ShareId > 0)
                        {
                            ButtonEnabled(true, true, true, true, true, true, false, true, true, true, false, true, true);
                        }
                        else
                        {
                            ButtonEnabled(true, true, true, true, true, true, true, false, false, true, false, true, true);
                        }
                    }
                }
                else if (tvStorage.SelectedNode.ImageIndex == 0)
                {
                    listView1.ContextMenuStrip = cMenuStorage;
                    // Image 0 allows add, new folder and refresh only, as in listView1_MouseMove.
                    ButtonEnabled(true, false, false, false, true, false, false, false, false, true, false, false, false);
                }
            }
        }
        #endregion
        
    }
}
