// Stand-in for the ZenriVex web services and listener: the server's state. Accounts, packages,
// recipients, storage folders and files, shares and transfers live in memory; the bytes the
// listener receives live under the data folder. Callers hold lock(store) around every use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.zenrivex.common.application.util;
using com.zenrivex.common.entity.listener.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;

namespace com.zenrivex.server
{
	public class Account
	{
		public long Id;
		public string Email;
		public string Password;
		public string OrgKey;
		public Folder Root;
		/// <summary>The listener directory of the user's direct uploads.</summary>
		public string StorageTxn;
	}

	public class Package
	{
		public long Id;
		public string TransactionId;
		public Account Sender;
		public string Name;
		public string Comment;
		/// <summary>Null when the package has none.</summary>
		public string SecurityPhrase;
		public int LifespanDays;
		public int CryptoId;
		public string CryptoClass;
		public int CompressionId;
		public bool CopyToStorage;
		public string Status = "CREATED";
		public DateTime Created = DateTime.Now;
		public DateTime Sent;
		public DateTime Expires;
		public List<PackageItemDTO> Items = new List<PackageItemDTO>();
		public List<Recipient> Recipients = new List<Recipient>();
	}

	public class Recipient
	{
		public long Id;
		public Package Package;
		public string Email;
		public string Status = "NEW";
		/// <summary>The recipient's file records, by package item id.</summary>
		public Dictionary<long, RecipientFileDTO> Files = new Dictionary<long, RecipientFileDTO>();
	}

	public class Folder
	{
		public long Id;
		public Account Owner;
		/// <summary>Null for the user's "My Storage".</summary>
		public Folder Parent;
		public string Name;
		/// <summary>The DES text of the folder password, null when none.</summary>
		public string Password;
	}

	public class StoredFile
	{
		public long Id;
		public Folder Folder;
		public string Name;
		public long Size;
		public long Crc;
		public int Status = 1;
		public DateTime Uploaded;
		/// <summary>The client directory the file was uploaded from.</summary>
		public string Location;
		/// <summary>The listener file: TmpName in directory TransactionId.</summary>
		public string TransactionId;
		public string TmpName;
		public long TmpSize;
		public long TmpCrc;
		public int CryptoId;
		public string CryptoClass;
		public int CompressionId;
		public string PassPhrase;

		public StoredFile Copy()
		{
			return (StoredFile) MemberwiseClone();
		}
	}

	public class Share
	{
		public long Id;
		public Folder Folder;
		public string Name;
		public bool Writeable;
		/// <summary>E-mail addresses.</summary>
		public ArrayList Participants;
		public DateTime LastModified;
	}

	public class Transfer
	{
		public long Id;
		public Account User;
		public int Type;
		public int Status;
		public List<TransferItem> Items = new List<TransferItem>();
	}

	public class TransferItem
	{
		public com.zenrivex.common.entity.storage.dto.StorageTransferItemDTO Dto;
		public StoredFile File;
	}

	public class Store
	{
		/// <summary>Storage space of each user, and the largest package, in bytes.</summary>
		public const long Quota = 1L << 30;
		public const string TripleDes = "com.zenrivex.api.transfer.plugin.TripleDes";
		/// <summary>The product versions ("productId|tag") that are active.</summary>
		static readonly string[] ActiveProductVersions = { "7|3.6.1" };

		public readonly ListenerDTO Listener;
		public readonly List<Account> Accounts = new List<Account>();
		public readonly List<Package> Packages = new List<Package>();
		public readonly List<Folder> Folders = new List<Folder>();
		public readonly List<StoredFile> Files = new List<StoredFile>();
		public readonly List<Share> Shares = new List<Share>();
		public readonly List<Transfer> Transfers = new List<Transfer>();
		long lastId;

		/// <summary>Reads the accounts file: one "e-mail|password|org key" a line, '#' starts a comment.</summary>
		public Store(string listenerIp, int listenerPort, string accountsFile)
		{
			Listener = new ListenerDTO(1, 1, listenerIp, listenerPort.ToString(), 0, true, false, ListenerDTO.ACTIVE);
			foreach (string line in File.ReadAllLines(accountsFile))
			{
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
					continue;
				string[] fields = line.Split('|');
				Account a = new Account();
				a.Id = NextId();
				a.Email = fields[0].Trim();
				a.Password = fields[1].Trim();
				a.OrgKey = fields[2].Trim();
				a.StorageTxn = Guid.NewGuid().ToString("N");
				a.Root = new Folder();
				a.Root.Id = NextId();
				a.Root.Owner = a;
				a.Root.Name = "My Storage";
				Folders.Add(a.Root);
				Accounts.Add(a);
			}
		}

		public long NextId()
		{
			return ++lastId;
		}

		public ArrayList Listeners()
		{
			return new ArrayList { Listener };
		}

		public Account Authenticate(AuthDTO auth)
		{
			Account a = auth == null ? null : Accounts.Find(x => string.Equals(x.Email, auth.UserName, StringComparison.OrdinalIgnoreCase));
			if (a == null || a.Password != Decrypt(auth.Password) || (!string.IsNullOrEmpty(auth.Orgkey) && auth.Orgkey != a.OrgKey))
				throw new InvalidUserException("Invalid user name, password or org key");
			return a;
		}

		public void CheckVersion(string encryptedVersion)
		{
			string version = Decrypt(encryptedVersion);
			if (Array.IndexOf(ActiveProductVersions, version) < 0)
				throw new InvalidProductVersionException("This product version (" + version + ") is not supported.", (string) null);
		}

		static string Decrypt(string text)
		{
			try
			{
				return SecurityHelper.DES_decrypt(text);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public Package PackageOf(Account sender, long pkgId)
		{
			Package p = Packages.Find(x => x.Id == pkgId && x.Sender == sender);
			if (p == null)
				throw new DataIntegrityException("No package " + pkgId + " sent by " + sender.Email);
			return p;
		}

		public Package PackageOf(Account sender, string transactionId)
		{
			Package p = Packages.Find(x => x.TransactionId == transactionId && x.Sender == sender);
			if (p == null)
				throw new DataIntegrityException("No package " + transactionId + " sent by " + sender.Email);
			return p;
		}

		/// <summary>The user's place among the recipients of a package that was sent.</summary>
		public Recipient RecipientOf(Account user, string transactionId)
		{
			Package p = Packages.Find(x => x.TransactionId == transactionId && x.Status != "CREATED");
			Recipient r = p == null ? null : p.Recipients.Find(x => string.Equals(x.Email, user.Email, StringComparison.OrdinalIgnoreCase));
			if (r == null)
				throw new DataIntegrityException("No package " + transactionId + " for " + user.Email);
			return r;
		}

		/// <summary>As RecipientOf, for a package that can still be received.</summary>
		public Recipient Receivable(Account user, string transactionId)
		{
			Recipient r = RecipientOf(user, transactionId);
			if (r.Package.Status == "DELETED")
				throw new PackageDeletedException("The package was deleted by its sender.");
			if (r.Package.Expires < DateTime.Now)
				throw new PackageExpiredException("The package expired on " + r.Package.Expires + ".");
			return r;
		}

		/// <summary>The recipient's record of a package item, made when missing.</summary>
		public RecipientFileDTO RecipientFile(Recipient r, long pkgItemId)
		{
			RecipientFileDTO f;
			if (!r.Files.TryGetValue(pkgItemId, out f))
			{
				if (!r.Package.Items.Exists(x => x.RecordId == pkgItemId))
					throw new DataIntegrityException("No package item " + pkgItemId + " in package " + r.Package.TransactionId);
				f = new RecipientFileDTO();
				f.RecordId = NextId();
				f.PackageItemId = pkgItemId;
				f.RecipientId = r.Id;
				r.Files[pkgItemId] = f;
			}
			return f;
		}

		public Recipient RecipientById(long recipientId)
		{
			foreach (Package p in Packages)
				foreach (Recipient r in p.Recipients)
					if (r.Id == recipientId)
						return r;
			throw new DataIntegrityException("No recipient " + recipientId);
		}

		/// <summary>Makes the package visible to its recipients.</summary>
		public void MarkSent(Package p)
		{
			p.Status = "SENT";
			p.Sent = DateTime.Now;
			p.Expires = p.Sent.AddDays(p.LifespanDays);
		}

		/// <summary>Puts the package's files into the user's storage, by their relative paths; the
		/// storage files refer to the package's listener files.</summary>
		public void CopyToStorage(Package p, Account user)
		{
			CheckSpace(user, p.Items.Sum(i => i.FileSize));
			foreach (PackageItemDTO i in p.Items)
			{
				StoredFile f = new StoredFile();
				f.Name = i.FileName;
				f.Size = i.FileSize;
				f.Crc = i.Crc;
				f.Location = i.FileLocation;
				f.TransactionId = i.TransactionId;
				f.TmpName = i.TmpFileName;
				f.TmpSize = i.TmpFileSize;
				f.TmpCrc = i.TmpFileCrc;
				f.CryptoId = i.CryptoId;
				f.CryptoClass = i.CryptoClass;
				f.CompressionId = i.CompressionId;
				f.PassPhrase = p.SecurityPhrase ?? i.SecurityPassPhrase;
				Publish(AddFile(FolderPath(user.Root, i.RelativeLocation), f));
			}
		}

		public long SpaceUsed(Account user)
		{
			return Files.Where(f => f.Folder.Owner == user && f.Status == 5).Sum(f => f.Size);
		}

		public void CheckSpace(Account user, long bytes)
		{
			if (SpaceUsed(user) + bytes > Quota)
				throw new InsufficientStorageException("This operation exceeds your available storage space (" + Quota / 1048576L + "Mb).");
		}

		/// <summary>The nearest share on the folder or above it, or null.</summary>
		public Share ShareOf(Folder f)
		{
			for (; f != null; f = f.Parent)
			{
				Share s = Shares.Find(x => x.Folder == f);
				if (s != null)
					return s;
			}
			return null;
		}

		public bool IsParticipant(Share s, Account user)
		{
			foreach (string e in s.Participants)
				if (string.Equals(e, user.Email, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		public bool CanRead(Account user, Folder f)
		{
			Share s = ShareOf(f);
			return f.Owner == user || (s != null && IsParticipant(s, user));
		}

		public bool CanWrite(Account user, Folder f)
		{
			Share s = ShareOf(f);
			return f.Owner == user || (s != null && s.Writeable && IsParticipant(s, user));
		}

		public Folder FolderById(long folderId)
		{
			Folder f = Folders.Find(x => x.Id == folderId);
			if (f == null)
				throw new DataIntegrityException("No folder " + folderId);
			return f;
		}

		public Folder ReadableFolder(Account user, long folderId)
		{
			Folder f = FolderById(folderId);
			if (!CanRead(user, f))
				throw new DataIntegrityException("No folder " + folderId + " for " + user.Email);
			return f;
		}

		public Folder WritableFolder(Account user, long folderId)
		{
			Folder f = ReadableFolder(user, folderId);
			if (!CanWrite(user, f))
				throw new WSException("You may not change the folder \"" + f.Name + "\".");
			return f;
		}

		public Folder OwnFolder(Account user, long folderId)
		{
			Folder f = FolderById(folderId);
			if (f.Owner != user)
				throw new DataIntegrityException("No folder " + folderId + " owned by " + user.Email);
			return f;
		}

		public Folder GetOrCreateFolder(Folder parent, string name)
		{
			Folder f = Folders.Find(x => x.Parent == parent && x.Name == name);
			if (f == null)
			{
				f = new Folder();
				f.Id = NextId();
				f.Owner = parent.Owner;
				f.Parent = parent;
				f.Name = name;
				Folders.Add(f);
			}
			return f;
		}

		/// <summary>The folder at a relative path ("/" or "/dir/sub") below the given one.</summary>
		public Folder FolderPath(Folder f, string relativeLocation)
		{
			foreach (string name in (relativeLocation ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
				f = GetOrCreateFolder(f, name);
			return f;
		}

		public void DeleteFolder(Folder f)
		{
			foreach (Folder child in Folders.Where(x => x.Parent == f).ToList())
				DeleteFolder(child);
			Files.RemoveAll(x => x.Folder == f);
			Shares.RemoveAll(x => x.Folder == f);
			Folders.Remove(f);
		}

		public StoredFile FileById(long fileId)
		{
			StoredFile f = Files.Find(x => x.Id == fileId);
			if (f == null)
				throw new DataIntegrityException("No storage file " + fileId);
			return f;
		}

		public StoredFile ReadableFile(Account user, long fileId)
		{
			StoredFile f = FileById(fileId);
			ReadableFolder(user, f.Folder.Id);
			return f;
		}

		public StoredFile WritableFile(Account user, long fileId)
		{
			StoredFile f = FileById(fileId);
			WritableFolder(user, f.Folder.Id);
			return f;
		}

		public StoredFile AddFile(Folder folder, StoredFile f)
		{
			f.Id = NextId();
			f.Folder = folder;
			Files.Add(f);
			return f;
		}

		/// <summary>Shows a completely uploaded file, in place of one of the same name.</summary>
		public void Publish(StoredFile f)
		{
			Files.RemoveAll(x => x != f && x.Folder == f.Folder && x.Status == 5 && x.Name == f.Name);
			f.Status = 5;
			f.Uploaded = DateTime.Now;
		}

		public Transfer TransferOf(Account user, long transferId)
		{
			Transfer t = Transfers.Find(x => x.Id == transferId && x.User == user);
			if (t == null)
				throw new DataIntegrityException("No transfer " + transferId + " for " + user.Email);
			return t;
		}

		public TransferItem TransferItemById(long itemId)
		{
			foreach (Transfer t in Transfers)
				foreach (TransferItem i in t.Items)
					if (i.Dto.ItemId == itemId)
						return i;
			throw new DataIntegrityException("No transfer item " + itemId);
		}

		/// <summary>E-mail addresses out of a list of strings, of hashtables or of objects with an
		/// EmailAddress property.</summary>
		public static ArrayList Emails(ArrayList list)
		{
			ArrayList emails = new ArrayList();
			if (list == null)
				return emails;
			foreach (object o in list)
			{
				IEnumerable values = o is Hashtable ? (IEnumerable) ((Hashtable) o).Values : new object[] { o };
				foreach (object v in values)
				{
					System.Reflection.PropertyInfo property = v == null ? null : v.GetType().GetProperty("EmailAddress");
					object e = property == null ? v : property.GetValue(v, null);
					if (e is string && ((string) e).Contains("@"))
					{
						emails.Add(e);
						break;
					}
				}
			}
			return emails;
		}
	}
}
