// Stand-in for Microsoft.Office.Interop.Outlook: an in-memory mail store (one store with Inbox,
// Sent Items, Drafts and Deleted Items under a root folder), an Explorer that is a real WinForms
// window hosting the add-in's command bars, and a "New Mail" compose window (the Inspector) whose
// Send raises ItemSend through the Application's connection point, as Outlook does.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderSentMail = 5,
        olFolderInbox = 6,
        olFolderDrafts = 16
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1
    }

    public enum OlItemType
    {
        olMailItem = 0
    }

    public delegate void ExplorerEvents_CloseEventHandler();

    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

    public interface ExplorerEvents_Event
    {
        event ExplorerEvents_CloseEventHandler Close;
    }

    public class Application : UCOMIConnectionPointContainer
    {
        // ApplicationEvents_10, the dispinterface whose DISPID 0xF002 is ItemSend.
        private static readonly Guid ApplicationEvents_10 = new Guid("0006304E-0000-0000-C000-000000000046");
        private const int DISPID_ItemSend = 0xF002;

        private ConnectionPoint applicationEvents;
        private NameSpace session;

        public Application()
        {
            applicationEvents = new ConnectionPoint(this, ApplicationEvents_10);
            session = new NameSpace(this);
            Explorers = new Explorers();
            Inspectors = new Inspectors();
            Explorers.Add(new Explorer(this, session.GetDefaultFolder(OlDefaultFolders.olFolderInbox)));
        }

        public Explorers Explorers { get; private set; }

        public Inspectors Inspectors { get; private set; }

        public Explorer ActiveExplorer()
        {
            // Gives the first explorer in the list, not the active one, unlike Outlook, which
            // returns the topmost explorer.
            return Explorers.Count == 0 ? null : Explorers[1];
        }

        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI")
                throw new COMException("Unknown name space type " + Type);
            return session;
        }

        public object CreateItem(OlItemType ItemType)
        {
            // ItemType is ignored: every call gives a MailItem, whereas Outlook creates the item
            // type asked for.
            return new MailItem(this);
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            // Not implemented in this stub; in Outlook it enumerates the connection points.
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            // Only ApplicationEvents_10 has a connection point here; Outlook also serves its other
            // application event interfaces.
            if (riid != ApplicationEvents_10)
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            ppCP = applicationEvents;
        }

        /// <summary>
        /// Calls ItemSend (DISPID 0xF002) on every advised sink, the way Outlook invokes it through
        /// IDispatch, and returns the Cancel flag the sinks leave.
        /// </summary>
        internal bool RaiseItemSend(object item)
        {
            bool cancel = false;
            foreach (object sink in applicationEvents.Sinks)
            {
                foreach (MethodInfo method in sink.GetType().GetMethods())
                {
                    // Sinks are called through reflection on public methods that carry a
                    // DispIdAttribute, not through IDispatch as Outlook does, so a sink without
                    // such a method is never called; each sink gets the Cancel flag the previous
                    // one left.
                    DispIdAttribute dispId = (DispIdAttribute)Attribute.GetCustomAttribute(method, typeof(DispIdAttribute));
                    if (dispId != null && dispId.Value == DISPID_ItemSend)
                    {
                        object[] args = { item, cancel };
                        method.Invoke(sink, args);
                        cancel = (bool)args[1];
                    }
                }
            }
            return cancel;
        }
    }

    internal class ConnectionPoint : UCOMIConnectionPoint
    {
        private UCOMIConnectionPointContainer container;
        private Guid iid;
        private Hashtable sinks = new Hashtable();
        private int lastCookie = 0;

        internal ConnectionPoint(UCOMIConnectionPointContainer container, Guid iid)
        {
            this.container = container;
            this.iid = iid;
        }

        internal ICollection Sinks
        {
            get { return new ArrayList(sinks.Values); }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = iid;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks[pdwCookie] = pUnkSink;
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.ContainsKey(dwCookie))
                throw new COMException("Unknown connection cookie", unchecked((int)0x80040200));
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            // Not implemented in this stub, unlike COM connection points, which enumerate their
            // connections.
            throw new NotImplementedException();
        }
    }

    public class Explorers
    {
        private ArrayList list = new ArrayList();

        public int Count
        {
            get { return list.Count; }
        }

        public Explorer this[object Index]
        {
            get { return (Explorer)list[(int)Index - 1]; }
        }

        internal void Add(Explorer explorer)
        {
            list.Add(explorer);
        }

        internal void Remove(Explorer explorer)
        {
            list.Remove(explorer);
        }
    }

    /// <summary>
    /// The main window: the add-in's command bars on top, then a standard bar with "New Mail", the
    /// folder tree and the list of mails in the selected folder.
    /// </summary>
    public class Explorer : ExplorerEvents_Event
    {
        private Application application;
        private ExplorerEvents_CloseEventHandler close;
        private TreeView folderTree = new TreeView();
        private ListView mailList = new ListView();
        private Timer refreshTimer = new Timer();

        internal Explorer(Application application, MAPIFolder startFolder)
        {
            this.application = application;
            Window = new Form();
            Window.Text = "Inbox - Outlook";
            Window.Size = new Size(800, 500);

            SplitContainer split = new SplitContainer();
            split.Size = Window.ClientSize;
            split.SplitterDistance = 200;
            split.Dock = DockStyle.Fill;
            folderTree.Dock = DockStyle.Fill;
            folderTree.HideSelection = false;
            folderTree.AfterSelect += delegate { ShowFolder(); };
            mailList.Dock = DockStyle.Fill;
            mailList.View = View.Details;
            mailList.FullRowSelect = true;
            mailList.Columns.Add("Subject", 260);
            mailList.Columns.Add("To", 200);
            mailList.Columns.Add("Sent", 120);
            split.Panel1.Controls.Add(folderTree);
            split.Panel2.Controls.Add(mailList);
            Window.Controls.Add(split);

            ToolStrip standard = new ToolStrip();
            standard.Name = "Standard";
            standard.Dock = DockStyle.Top;
            ToolStripButton newMail = new ToolStripButton("New Mail");
            newMail.Name = "NewMail";
            newMail.Click += delegate { new Inspector(application, (MailItem)application.CreateItem(OlItemType.olMailItem)).Display(); };
            standard.Items.Add(newMail);
            Window.Controls.Add(standard);

            CommandBars = new CommandBars(Window);

            TreeNode rootNode = AddFolderNodes(folderTree.Nodes, (MAPIFolder)startFolder.Parent);
            rootNode.ExpandAll();
            foreach (TreeNode node in rootNode.Nodes)
            {
                if (node.Tag == startFolder)
                    folderTree.SelectedNode = node;
            }

            // Mails are filed from other threads (the add-in's sent copy), so the list is
            // refreshed when the selected folder's count changes.
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += delegate
            {
                if (folderTree.SelectedNode != null && ((MAPIFolder)folderTree.SelectedNode.Tag).Items.Count != mailList.Items.Count)
                    ShowFolder();
            };
            refreshTimer.Start();

            Window.FormClosing += delegate
            {
                if (close != null)
                    close();
            };
            Window.FormClosed += delegate
            {
                refreshTimer.Stop();
                application.Explorers.Remove(this);
            };
        }

        event ExplorerEvents_CloseEventHandler ExplorerEvents_Event.Close
        {
            add { close += value; }
            remove { close -= value; }
        }

        public CommandBars CommandBars { get; private set; }

        /// <summary>
        /// Stand-in only: the explorer's window, for the host to run its message loop on.
        /// </summary>
        public Form Window { get; private set; }

        private TreeNode AddFolderNodes(TreeNodeCollection nodes, MAPIFolder folder)
        {
            TreeNode node = nodes.Add(folder.Name);
            node.Tag = folder;
            for (int i = 1; i <= folder.Folders.Count; i++)
                AddFolderNodes(node.Nodes, folder.Folders[i]);
            return node;
        }

        private void ShowFolder()
        {
            MAPIFolder folder = (MAPIFolder)folderTree.SelectedNode.Tag;
            Window.Text = folder.Name + " - Outlook";
            mailList.Items.Clear();
            for (int i = 1; i <= folder.Items.Count; i++)
            {
                MailItem mail = (MailItem)folder.Items.Item(i);
                ListViewItem row = mailList.Items.Add(mail.Subject);
                row.SubItems.Add(mail.To);
                row.SubItems.Add(mail.Sent ? mail.SentOn.ToString("g") : "");
            }
            // Folders created by the add-in (for example its sent-items folder) show up as well.
            TreeNode rootNode = folderTree.Nodes[0];
            MAPIFolder root = (MAPIFolder)rootNode.Tag;
            if (rootNode.Nodes.Count != root.Folders.Count)
            {
                for (int i = rootNode.Nodes.Count + 1; i <= root.Folders.Count; i++)
                    AddFolderNodes(rootNode.Nodes, root.Folders[i]);
            }
        }
    }

    public class Inspectors
    {
        private ArrayList list = new ArrayList();

        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        internal void Add(Inspector inspector)
        {
            list.Add(inspector);
            if (NewInspector != null)
                NewInspector(inspector);
        }

        internal void Remove(Inspector inspector)
        {
            list.Remove(inspector);
        }
    }

    /// <summary>
    /// The compose window of a mail: To (addresses separated by ";"), Subject, Body, attached
    /// files and Send.
    /// </summary>
    public class Inspector
    {
        private Application application;
        private Form window = new Form();
        private TextBox txtTo = new TextBox();
        private TextBox txtSubject = new TextBox();
        private TextBox txtBody = new TextBox();
        private ListBox lstAttachments = new ListBox();

        internal Inspector(Application application, MailItem mail)
        {
            this.application = application;
            CurrentItem = mail;
            mail.Inspector = this;

            window.Text = "Untitled - Message";
            window.Size = new Size(600, 450);
            Label lblTo = new Label();
            lblTo.Text = "To:";
            lblTo.SetBounds(8, 12, 60, 20);
            txtTo.Name = "txtTo";
            txtTo.SetBounds(70, 10, 500, 20);
            Label lblSubject = new Label();
            lblSubject.Text = "Subject:";
            lblSubject.SetBounds(8, 40, 60, 20);
            txtSubject.Name = "txtSubject";
            txtSubject.SetBounds(70, 38, 500, 20);
            lstAttachments.Name = "lstAttachments";
            lstAttachments.SetBounds(70, 66, 400, 50);
            Button btnAttach = new Button();
            btnAttach.Name = "btnAttach";
            btnAttach.Text = "Attach...";
            btnAttach.SetBounds(480, 66, 90, 24);
            btnAttach.Click += delegate { AttachFiles(); };
            txtBody.Name = "txtBody";
            txtBody.Multiline = true;
            txtBody.ScrollBars = ScrollBars.Vertical;
            txtBody.SetBounds(8, 124, 562, 240);
            Button btnSend = new Button();
            btnSend.Name = "btnSend";
            btnSend.Text = "Send";
            btnSend.SetBounds(8, 372, 90, 28);
            btnSend.Click += delegate { SendMail(); };
            window.Controls.AddRange(new Control[] { lblTo, txtTo, lblSubject, txtSubject, lstAttachments, btnAttach, txtBody, btnSend });
            window.FormClosed += delegate
            {
                mail.Inspector = null;
                application.Inspectors.Remove(this);
            };
        }

        public object CurrentItem { get; private set; }

        public void Display()
        {
            application.Inspectors.Add(this);
            window.Show();
        }

        internal void CloseWindow()
        {
            if (window.IsDisposed)
                return;
            if (window.InvokeRequired)
                window.BeginInvoke(new MethodInvoker(window.Close));
            else
                window.Close();
        }

        private void AttachFiles()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            if (dialog.ShowDialog(window) != DialogResult.OK)
                return;
            foreach (string file in dialog.FileNames)
            {
                ((MailItem)CurrentItem).Attachments.Add(file);
                lstAttachments.Items.Add(Path.GetFileName(file));
            }
        }

        private void SendMail()
        {
            MailItem mail = (MailItem)CurrentItem;
            mail.To = txtTo.Text;
            mail.Subject = txtSubject.Text;
            mail.Body = txtBody.Text;
            mail.Send();
        }
    }

    public class NameSpace
    {
        // The session the stand-in Redemption logs on to.
        internal static NameSpace Current;

        private MAPIFolder root;
        private Hashtable defaultFolders = new Hashtable();

        internal NameSpace(Application application)
        {
            Application = application;
            string storeId = Guid.NewGuid().ToString("N").ToUpper();
            root = new MAPIFolder(this, storeId, "Personal Folders", null);
            defaultFolders[OlDefaultFolders.olFolderInbox] = root.Folders.Add("Inbox", Missing.Value);
            defaultFolders[OlDefaultFolders.olFolderDrafts] = root.Folders.Add("Drafts", Missing.Value);
            defaultFolders[OlDefaultFolders.olFolderSentMail] = root.Folders.Add("Sent Items", Missing.Value);
            defaultFolders[OlDefaultFolders.olFolderDeletedItems] = root.Folders.Add("Deleted Items", Missing.Value);
            Current = this;
        }

        internal Application Application { get; private set; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
        {
            MAPIFolder folder = (MAPIFolder)defaultFolders[FolderType];
            // Only Inbox, Drafts, Sent Items and Deleted Items exist here, and any other folder
            // type throws, while Outlook also has calendar, contacts and other default folders.
            if (folder == null)
                throw new COMException("No default folder " + FolderType);
            return folder;
        }

        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore)
        {
            MAPIFolder folder = root.Find(EntryIDFolder);
            if (folder == null || (EntryIDStore is string && (string)EntryIDStore != folder.StoreID))
                throw new COMException("The operation failed. An object could not be found.", unchecked((int)0x8004010F));
            return folder;
        }
    }

    public class MAPIFolder
    {
        private object parent;

        internal MAPIFolder(NameSpace session, string storeId, string name, object parent)
        {
            Session = session;
            StoreID = storeId;
            Name = name;
            this.parent = parent;
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            Folders = new Folders(this);
            Items = new Items();
        }

        internal NameSpace Session { get; private set; }

        public object Parent
        {
            get { return parent ?? Session; }
        }

        public string Name { get; set; }

        public string EntryID { get; private set; }

        public string StoreID { get; private set; }

        public Folders Folders { get; private set; }

        public Items Items { get; private set; }

        internal MAPIFolder Find(string entryId)
        {
            if (EntryID == entryId)
                return this;
            for (int i = 1; i <= Folders.Count; i++)
            {
                MAPIFolder found = Folders[i].Find(entryId);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class Folders
    {
        private MAPIFolder owner;
        private ArrayList list = ArrayList.Synchronized(new ArrayList());

        internal Folders(MAPIFolder owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (MAPIFolder folder in list)
                    {
                        if (folder.Name == (string)Index)
                            return folder;
                    }
                    throw new COMException("The folder " + Index + " does not exist.");
                }
                return (MAPIFolder)list[(int)Index - 1];
            }
        }

        /// <summary>
        /// Type is ignored here; in Outlook it sets the default item type of the new folder.
        /// </summary>
        public MAPIFolder Add(string Name, object Type)
        {
            foreach (MAPIFolder existing in list)
            {
                if (string.Compare(existing.Name, Name, true) == 0)
                    throw new COMException("Cannot create the folder: a folder named " + Name + " already exists.");
            }
            MAPIFolder folder = new MAPIFolder(owner.Session, owner.StoreID, Name, owner);
            list.Add(folder);
            return folder;
        }
    }

    public class Items
    {
        private ArrayList list = ArrayList.Synchronized(new ArrayList());

        public int Count
        {
            get { return list.Count; }
        }

        public object Item(object Index)
        {
            // Only a 1-based number is accepted here; Outlook's Items.Item also takes a value of
            // the items' default property, such as a subject.
            return list[(int)Index - 1];
        }

        internal void Add(MailItem mail)
        {
            list.Add(mail);
        }

        internal void Remove(MailItem mail)
        {
            list.Remove(mail);
        }
    }

    public class MailItem
    {
        private Application application;
        private MAPIFolder folder;

        internal MailItem(Application application)
        {
            this.application = application;
            To = "";
            Subject = "";
            Body = "";
            Attachments = new Attachments();
        }

        internal Inspector Inspector { get; set; }

        /// <summary>
        /// The recipients' addresses, separated by semicolons.
        /// </summary>
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// HTMLBody is kept apart from Body in this stub; in Outlook setting one also changes the
        /// other.
        /// </summary>
        public string HTMLBody { get; set; }

        public Attachments Attachments { get; private set; }

        public bool Sent { get; internal set; }

        public DateTime SentOn { get; internal set; }

        /// <summary>
        /// An unsaved item is saved into Drafts.
        /// </summary>
        public void Save()
        {
            if (folder == null)
                MoveTo(application.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderDrafts));
        }

        public void Close(OlInspectorClose SaveMode)
        {
            if (SaveMode == OlInspectorClose.olSave)
                Save();
            if (Inspector != null)
                Inspector.CloseWindow();
        }

        public void Delete()
        {
            // The item is only removed from its folder here, while Outlook moves a deleted item
            // into Deleted Items.
            if (folder != null)
                folder.Items.Remove(this);
            folder = null;
        }

        /// <summary>
        /// Raises ItemSend; unless a handler cancels, the mail is marked sent, filed into Sent Items
        /// and its window closed. A cancelled mail stays as it is.
        /// </summary>
        public void Send()
        {
            // No mail leaves the stub: sending only marks the item and files it into Sent Items,
            // and an empty To is not refused as Outlook refuses a mail without recipients.
            if (application.RaiseItemSend(this))
                return;
            Sent = true;
            SentOn = DateTime.Now;
            MoveTo(application.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
            if (Inspector != null)
                Inspector.CloseWindow();
        }

        internal void MoveTo(MAPIFolder target)
        {
            if (folder != null)
                folder.Items.Remove(this);
            folder = target;
            target.Items.Add(this);
        }
    }

    public class Attachments
    {
        private ArrayList list = new ArrayList();

        public int Count
        {
            get { return list.Count; }
        }

        public Attachment Item(object Index)
        {
            return (Attachment)list[(int)Index - 1];
        }

        /// <summary>
        /// Attaches a copy of the file at the path given as Source.
        /// </summary>
        public Attachment Add(object Source)
        {
            // Source must be a file path string here; Outlook also takes an item as Source and the
            // Type, Position and DisplayName arguments.
            Attachment attachment = new Attachment(this, Path.GetFileName((string)Source), File.ReadAllBytes((string)Source));
            list.Add(attachment);
            return attachment;
        }

        internal void Remove(Attachment attachment)
        {
            list.Remove(attachment);
        }
    }

    public class Attachment
    {
        private Attachments owner;
        private byte[] content;

        internal Attachment(Attachments owner, string fileName, byte[] content)
        {
            this.owner = owner;
            FileName = fileName;
            this.content = content;
        }

        public string FileName { get; private set; }

        public void SaveAsFile(string Path)
        {
            File.WriteAllBytes(Path, content);
        }

        public void Delete()
        {
            owner.Remove(this);
        }
    }
}
