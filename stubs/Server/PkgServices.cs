// Stand-in for the ZenriVex web services and listener: the methods of PkgServicesServlet
// (DotNetPkgServicesHandler) that the add-in reaches. Called under lock(store).
using System;
using System.Collections;
using System.Linq;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;

namespace com.zenrivex.server
{
	public class PkgServices
	{
		readonly Store store;

		public PkgServices(Store store)
		{
			this.store = store;
		}

		public void checkPkgSize(string encVer, AuthDTO auth, long pkgSize)
		{
			store.CheckVersion(encVer);
			store.Authenticate(auth);
			if (pkgSize > Store.Quota)
				throw new InsufficientStorageException("The package exceeds the largest package size (" + Store.Quota / 1048576L + "Mb).");
		}

		public WSSendPackageDTO createPackage(string encVer, AuthDTO auth, WSSendPackageDTO dto)
		{
			store.CheckVersion(encVer);
			Package p = new Package();
			p.Sender = store.Authenticate(auth);
			SendWizardDTO wizard = dto.SendWizardDTO;
			p.Id = store.NextId();
			p.TransactionId = Guid.NewGuid().ToString("N");
			p.Name = wizard.PackageName;
			p.Comment = wizard.Comment;
			p.SecurityPhrase = string.IsNullOrEmpty(dto.SecurityPhrase) ? null : dto.SecurityPhrase;
			p.LifespanDays = wizard.LifespanCode;
			p.CryptoId = wizard.CryptoId;
			p.CryptoClass = wizard.CryptoId > 0 ? Store.TripleDes : null;
			p.CompressionId = wizard.CompressionId;
			p.CopyToStorage = dto.CopyToStorage;
			foreach (string email in wizard.Recipients)
			{
				Recipient r = new Recipient();
				r.Id = store.NextId();
				r.Package = p;
				r.Email = email;
				p.Recipients.Add(r);
			}
			store.Packages.Add(p);
			return Details(p);
		}

		public void addPkgItems(string encVer, AuthDTO auth, WSSendPackageDTO dto)
		{
			store.CheckVersion(encVer);
			Package p = store.PackageOf(store.Authenticate(auth), dto.PkgId);
			if (dto.PackageItems == null)
				return;
			foreach (PackageItemDTO i in dto.PackageItems)
			{
				i.RecordId = store.NextId();
				i.PackageId = p.Id;
				i.UploadStatus = PackageItemDTO.PACKAGE_ITEM_CREATED;
				i.ServerId = store.Listener.ServerId;
				i.TransactionId = p.TransactionId;
				i.CryptoId = p.CryptoId;
				i.CryptoClass = p.CryptoClass;
				i.CompressionId = p.CompressionId;
				i.SecurityPassPhrase = null;
				p.Items.Add(i);
			}
		}

		public WSSendPackageDTO getPackageDetails(string encVer, AuthDTO auth, string transactionId)
		{
			store.CheckVersion(encVer);
			return Details(store.PackageOf(store.Authenticate(auth), transactionId));
		}

		WSSendPackageDTO Details(Package p)
		{
			WSSendPackageDTO d = new WSSendPackageDTO();
			d.TransactionId = p.TransactionId;
			d.PkgId = p.Id;
			d.PackageStatus = p.Status;
			d.PackageSize = p.Items.Sum(i => i.FileSize);
			d.ItemCount = p.Items.Count;
			d.ItemSentCount = p.Items.Count(i => i.UploadStatus == PackageItemDTO.PACKAGE_ITEM_SENT);
			d.CopyToStorage = p.CopyToStorage;
			d.SecurityPhrase = p.SecurityPhrase;
			SendWizardDTO w = new SendWizardDTO();
			w.PackageName = p.Name;
			w.Comment = p.Comment;
			w.SecurityEnabled = p.SecurityPhrase != null;
			w.SecurityPhrase = p.SecurityPhrase;
			w.LifespanCode = p.LifespanDays;
			w.Recipients = new ArrayList(p.Recipients.Select(r => r.Email).ToList());
			w.CryptoId = p.CryptoId;
			w.CryptoClass = p.CryptoClass;
			w.CompressionId = p.CompressionId;
			w.CopyToStorage = p.CopyToStorage;
			d.SendWizardDTO = w;
			d.Listeners = store.Listeners();
			d.PackageItems = new ArrayList(p.Items);
			return d;
		}

		/// <summary>The next items not yet sent; the client always asks for block 0.</summary>
		public ArrayList getPkgItems(string encVer, AuthDTO auth, long pkgId, int itemBlockIndex, int itemBlockSize)
		{
			store.CheckVersion(encVer);
			Package p = store.PackageOf(store.Authenticate(auth), pkgId);
			return new ArrayList(p.Items.Where(i => i.UploadStatus != PackageItemDTO.PACKAGE_ITEM_SENT).Take(itemBlockSize).ToList());
		}

		PackageItemDTO ItemOf(AuthDTO auth, long pkgItemId)
		{
			Account sender = store.Authenticate(auth);
			foreach (Package p in store.Packages)
				if (p.Sender == sender)
					foreach (PackageItemDTO i in p.Items)
						if (i.RecordId == pkgItemId)
							return i;
			throw new DataIntegrityException("No package item " + pkgItemId + " sent by " + sender.Email);
		}

		public bool setPackageItemFileCRC(AuthDTO auth, long pkgItemId, long fileCRC)
		{
			ItemOf(auth, pkgItemId).Crc = fileCRC;
			return true;
		}

		public bool markPackageItemEncrypting(AuthDTO auth, long pkgItemId)
		{
			ItemOf(auth, pkgItemId).UploadStatus = PackageItemDTO.PACKAGE_ITEM_ENCRYPTING;
			return true;
		}

		public bool markPackageItemEncrypted(AuthDTO auth, long pkgItemId, string tmpFileName, long tmpFileSize, long tmpFileCrc)
		{
			PackageItemDTO i = ItemOf(auth, pkgItemId);
			i.TmpFileName = tmpFileName;
			i.TmpFileSize = tmpFileSize;
			i.TmpFileCrc = tmpFileCrc;
			i.UploadStatus = PackageItemDTO.PACKAGE_ITEM_ENCRYPTED;
			return true;
		}

		public bool markPackageItemSending(AuthDTO auth, long pkgItemId)
		{
			ItemOf(auth, pkgItemId).UploadStatus = PackageItemDTO.PACKAGE_ITEM_SENDING;
			return true;
		}

		public bool markPackageItemSent(AuthDTO auth, long pkgItemId)
		{
			ItemOf(auth, pkgItemId).UploadStatus = PackageItemDTO.PACKAGE_ITEM_SENT;
			return true;
		}

		public bool markPkgSent(AuthDTO auth, string transactionId, bool copyToStorage)
		{
			Account sender = store.Authenticate(auth);
			Package p = store.PackageOf(sender, transactionId);
			store.MarkSent(p);
			if (copyToStorage)
				store.CopyToStorage(p, sender);
			return true;
		}

		public ArrayList getOutbox(string encVer, AuthDTO auth)
		{
			store.CheckVersion(encVer);
			Account sender = store.Authenticate(auth);
			ArrayList outbox = new ArrayList();
			foreach (Package p in store.Packages.Where(x => x.Sender == sender && x.Status == "CREATED"))
			{
				DateTime created = p.Created;
				int sent = p.Items.Count(i => i.UploadStatus == PackageItemDTO.PACKAGE_ITEM_SENT);
				outbox.Add(new PackagesIncompleteDTO(p.Id, p.Name, ref created, p.Items.Sum(i => i.FileSize), Percent(sent, p.Items.Count), p.TransactionId));
			}
			return outbox;
		}

		static int Percent(int done, int count)
		{
			return count == 0 ? 0 : done * 100 / count;
		}

		public bool markPkgDeleted(AuthDTO auth, long pkgId)
		{
			store.PackageOf(store.Authenticate(auth), pkgId).Status = "DELETED";
			return true;
		}

		public ArrayList getInbox(string encVer, AuthDTO auth)
		{
			store.CheckVersion(encVer);
			Account user = store.Authenticate(auth);
			ArrayList inbox = new ArrayList();
			foreach (Package p in store.Packages.Where(x => x.Status == "SENT" && x.Expires >= DateTime.Now))
			{
				Recipient r = p.Recipients.Find(x => string.Equals(x.Email, user.Email, StringComparison.OrdinalIgnoreCase));
				if (r == null || r.Status == "DELETED")
					continue;
				int received = r.Files.Values.Count(f => f.Status == RecipientFileDTO.COMPLETE);
				PackageInboxDTO d = new PackageInboxDTO();
				d.PackageName = p.Name;
				d.Sender = p.Sender.Email;
				d.RecipientEmail = r.Email;
				d.SentDate = p.Sent;
				d.ExpirationDate = p.Expires;
				d.PackageSize = p.Items.Sum(i => i.FileSize);
				d.PercentComplete = Percent(received, p.Items.Count);
				d.TransactionId = p.TransactionId;
				d.Message = p.Comment;
				d.Resumeable = received > 0 && received < p.Items.Count;
				d.SecurityEnabled = p.SecurityPhrase != null;
				d.SecurityPhrase = null;
				d.Compressed = p.CompressionId > 0;
				d.Encrypted = p.CryptoId > 0;
				d.Files = new ArrayList(p.Items.Select(i => i.FileName).ToList());
				inbox.Add(d);
			}
			return inbox;
		}

		/// <summary>The e-mail argument is ignored: the recipient is the authenticated user.</summary>
		public bool markRecipientPkgDeleted(AuthDTO auth, string transactionId, string emailAddress)
		{
			store.RecipientOf(store.Authenticate(auth), transactionId).Status = "DELETED";
			return true;
		}

		public WSRecvPackageDTO getRecipientPackageByUser(string encVer, AuthDTO auth, string transactionId)
		{
			store.CheckVersion(encVer);
			Recipient r = store.Receivable(store.Authenticate(auth), transactionId);
			Package p = r.Package;
			// Received before: start over, so that the files are downloaded again.
			if (r.Files.Count == p.Items.Count && r.Files.Values.All(f => f.Status == RecipientFileDTO.COMPLETE))
				r.Files.Clear();
			WSRecvPackageDTO d = new WSRecvPackageDTO();
			d.TransactionId = p.TransactionId;
			d.PkgId = p.Id;
			d.RecipientId = r.Id;
			d.PkgName = p.Name;
			d.PkgComment = p.Comment;
			d.ItemCount = p.Items.Count;
			d.ItemRcvdCount = r.Files.Values.Count(f => f.Status == RecipientFileDTO.COMPLETE);
			d.PackageSize = p.Items.Sum(i => i.FileSize);
			d.SecurityEnabled = p.SecurityPhrase != null;
			d.SecurityPhrase = p.SecurityPhrase;
			d.CryptoId = p.CryptoId;
			d.CryptoClass = p.CryptoClass;
			d.CompressionId = p.CompressionId;
			d.Listeners = store.Listeners();
			return d;
		}

		/// <summary>The recipient's files not yet complete, each with its package item; a file
		/// without a record yet has RecordId 0.</summary>
		public ArrayList getRecipientItems(long pkgId, long recipientId, int itemBlockSize)
		{
			Recipient r = store.RecipientById(recipientId);
			if (r.Package.Id != pkgId)
				throw new DataIntegrityException("Recipient " + recipientId + " is not one of package " + pkgId);
			ArrayList items = new ArrayList();
			foreach (PackageItemDTO i in r.Package.Items)
			{
				RecipientFileDTO f;
				if (!r.Files.TryGetValue(i.RecordId, out f))
				{
					f = new RecipientFileDTO();
					f.PackageItemId = i.RecordId;
					f.RecipientId = r.Id;
				}
				if (f.Status == RecipientFileDTO.COMPLETE)
					continue;
				f.PackageItem = i;
				items.Add(f);
				if (items.Count == itemBlockSize)
					break;
			}
			return items;
		}

		public bool addRecipientFile(long packageItemId, long recipientId, string tmpFileName)
		{
			store.RecipientFile(store.RecipientById(recipientId), packageItemId).TmpFileName = tmpFileName;
			return true;
		}

		public bool updateRecipientFile(long packageItemId, long recipientId, string tmpFileName)
		{
			return addRecipientFile(packageItemId, recipientId, tmpFileName);
		}

		public bool markRecipientItemDownloading(long packageItemId, long recipientId)
		{
			store.RecipientFile(store.RecipientById(recipientId), packageItemId).Status = RecipientFileDTO.DOWNLOADING;
			return true;
		}

		public bool markRecipientItemComplete(long packageItemId, long recipientId)
		{
			RecipientFileDTO f = store.RecipientFile(store.RecipientById(recipientId), packageItemId);
			f.Status = RecipientFileDTO.COMPLETE;
			f.DeliveryDate = DateTime.Now;
			return true;
		}

		public bool markPkgReceivedByUser(AuthDTO auth, string transactionId)
		{
			store.RecipientOf(store.Authenticate(auth), transactionId).Status = "RECEIVED";
			return true;
		}
	}
}
