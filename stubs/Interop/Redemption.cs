// Stand-in for the Redemption library: safe wrappers over the stand-in Outlook's mail items
// (recipients are read from MailItem.To) and an RDO session that opens the stand-in Outlook's
// folders and files new mails into them.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public enum rdoItemType
    {
        olMailItem = 0
    }

    public interface SafeMailItem
    {
        object Item { get; set; }

        SafeRecipients Recipients { get; }
    }

    public class SafeMailItemClass : SafeMailItem
    {
        private Outlook.MailItem mail;

        public object Item
        {
            get { return mail; }
            set { mail = (Outlook.MailItem)value; }
        }

        /// <summary>
        /// Read from the item each time, so it follows the item's saved recipients.
        /// </summary>
        public SafeRecipients Recipients
        {
            get { return new SafeRecipients(mail.To); }
        }
    }

    public class SafeRecipients
    {
        private ArrayList list = new ArrayList();

        internal SafeRecipients(string to)
        {
            foreach (string address in (to ?? "").Split(';'))
            {
                if (address.Trim().Length > 0)
                    list.Add(new SafeRecipient(address.Trim()));
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public object Item(object Index)
        {
            return get__Item(Index);
        }

        public SafeRecipient get__Item(object Index)
        {
            return (SafeRecipient)list[(int)Index - 1];
        }

        /// <summary>
        /// True when every recipient is a well-formed e-mail address.
        /// </summary>
        public bool ResolveAll()
        {
            // Unlike Redemption, which resolves each name against the address books, this stub
            // only checks that each address parses as a mail address; an empty list gives true.
            foreach (SafeRecipient recipient in list)
            {
                try
                {
                    new System.Net.Mail.MailAddress(recipient.Address);
                }
                catch (FormatException)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class SafeRecipient
    {
        internal SafeRecipient(string address)
        {
            Address = address;
            AddressEntry = new AddressEntry(address);
        }

        public string Address { get; private set; }

        public AddressEntry AddressEntry { get; private set; }
    }

    public class AddressEntry
    {
        private const int PR_EMAIL = 0x39FE001E;

        internal AddressEntry(string address)
        {
            Address = address;
            Type = "SMTP";
        }

        public string Address { get; private set; }

        public string Type { get; private set; }

        /// <summary>
        /// Only one-off SMTP entries exist here, so there is no distribution list to expand.
        /// </summary>
        public object Members
        {
            get { return null; }
        }

        public object get_Fields(int PropTag)
        {
            if (PropTag == PR_EMAIL)
                return Address;
            throw new COMException("Property not found", unchecked((int)0x8004010F));
        }
    }

    public class AddressEntries
    {
        /// <summary>
        /// Nothing fills this list, so Count is always 0 and get__Item always throws, unlike
        /// Redemption's collection, which holds its entries.
        /// </summary>
        private ArrayList list = new ArrayList();

        public int Count
        {
            get { return list.Count; }
        }

        public AddressEntry get__Item(int Index)
        {
            return (AddressEntry)list[Index - 1];
        }
    }

    public class RDOSessionClass
    {
        private Outlook.NameSpace session;

        /// <summary>
        /// Logs on to the running stand-in Outlook's store.
        /// </summary>
        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMailbox)
        {
            // All six arguments are ignored and the session is whatever NameSpace.Current holds,
            // whereas Redemption's Logon opens the named MAPI profile.
            session = Outlook.NameSpace.Current;
            if (session == null)
                throw new COMException("No MAPI profile is available", unchecked((int)0x80040111));
        }

        public RDOFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore, object Flags)
        {
            return new RDOFolder(session.GetFolderFromID(EntryIDFolder, EntryIDStore));
        }

        public void Logoff()
        {
            session = null;
        }
    }

    public class RDOFolder
    {
        internal RDOFolder(Outlook.MAPIFolder folder)
        {
            Items = new RDOItems(folder);
        }

        public RDOItems Items { get; private set; }
    }

    public class RDOItems
    {
        private Outlook.MAPIFolder folder;

        internal RDOItems(Outlook.MAPIFolder folder)
        {
            this.folder = folder;
        }

        public RDOMail Add(object Type)
        {
            return new RDOMail(folder);
        }
    }

    public class RDOMail
    {
        private Outlook.MAPIFolder folder;
        private Outlook.MailItem mail;

        internal RDOMail(Outlook.MAPIFolder folder)
        {
            this.folder = folder;
            Recipients = new RDORecipients();
        }

        public string Subject { get; set; }

        public string Body { get; set; }

        public DateTime ReceivedTime { get; set; }

        public DateTime SentOn { get; set; }

        public bool Sent { get; set; }

        public RDORecipients Recipients { get; private set; }

        /// <summary>
        /// Files the mail into its folder (once) with the current values.
        /// </summary>
        public void Save()
        {
            if (mail == null)
                mail = (Outlook.MailItem)folder.Session.Application.CreateItem(Outlook.OlItemType.olMailItem);
            // ReceivedTime is never copied to the stored item, unlike Redemption, which saves it
            // with the other properties.
            mail.To = string.Join(";", (string[])Recipients.Addresses.ToArray(typeof(string)));
            mail.Subject = Subject;
            mail.Body = Body;
            mail.Sent = Sent;
            mail.SentOn = SentOn;
            mail.MoveTo(folder);
        }
    }

    public class RDORecipients
    {
        internal ArrayList Addresses = new ArrayList();

        /// <summary>
        /// Takes a recipient of a safe item, or an address.
        /// </summary>
        public void Add(object Name)
        {
            SafeRecipient recipient = Name as SafeRecipient;
            Addresses.Add(recipient != null ? recipient.Address : (string)Name);
        }
    }
}
