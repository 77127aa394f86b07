// Stand-in for the ZenriVex web services and listener: the methods of StorageServicesServlet
// (DotNetStorageServicesHandler) that the add-in reaches. Called under lock(store).
using System;
using System.Collections;
using System.Linq;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.recipient.dto;
using com.zenrivex.common.entity.share.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using UnauthorizedAccessException = com.zenrivex.common.webservices.exceptions.UnauthorizedAccessException;

namespace com.zenrivex.server
{
	public class StorageServices
	{
		/// <summary>The folder id of the virtual "Shared Storage" root.</summary>
		const long SharedRootId = -1;
		/// <summary>Lifespan of packages sent from storage.</summary>
		const int StoragePackageDays = 7;

		readonly Store store;

		public StorageServices(Store store)
		{
			this.store = store;
		}

		FSFolderObjectDTO FolderDTO(Account user, Folder f)
		{
			Share s = store.ShareOf(f);
			FSFolderObjectDTO d = new FSFolderObjectDTO();
			d.FolderId = f.Id;
			d.FsoId = f.Id;
			d.ParentFolderId = f.Parent == null ? 0 : f.Parent.Id;
			d.FolderName = f.Name;
			d.DisplayName = f.Name;
			d.ProtectedFolder = f.Password != null;
			d.ShareId = s == null ? 0 : s.Id;
			d.Owner = f.Owner == user;
			d.Writeable = store.CanWrite(user, f);
			return d;
		}

		FSFileObjectDTO FileDTO(Account user, StoredFile f)
		{
			Share s = store.ShareOf(f.Folder);
			FSFileObjectDTO d = new FSFileObjectDTO();
			d.FsoId = f.Id;
			d.FileId = f.Id;
			d.ParentFolderId = f.Folder.Id;
			d.FileName = f.Name;
			d.DisplayName = f.Name;
			d.FileSize = f.Size;
			d.UploadSuccessDate = f.Uploaded;
			d.ShareId = s == null ? 0 : s.Id;
			d.Owner = f.Folder.Owner == user;
			d.Writeable = store.CanWrite(user, f.Folder);
			return d;
		}

		/// <summary>[folders, files] of a folder; files only once completely uploaded.</summary>
		ArrayList Contents(Account user, Folder f)
		{
			ArrayList folders = new ArrayList();
			foreach (Folder child in store.Folders.Where(x => x.Parent == f))
				folders.Add(FolderDTO(user, child));
			ArrayList files = new ArrayList();
			foreach (StoredFile file in store.Files.Where(x => x.Folder == f && x.Status == StorageItemDTO.STORAGE_ITEM_SENT))
				files.Add(FileDTO(user, file));
			return new ArrayList { folders, files };
		}

		public ArrayList getStorageRoots(AuthDTO auth)
		{
			Account user = store.Authenticate(auth);
			FSFolderObjectDTO shared = new FSFolderObjectDTO();
			shared.FolderId = SharedRootId;
			shared.FsoId = SharedRootId;
			shared.FolderName = "Shared Storage";
			shared.DisplayName = "Shared Storage";
			shared.ObjectType = FSObjectDTO.VIRTUAL_SHARE_ROOT;
			return new ArrayList { FolderDTO(user, user.Root), shared };
		}

		public ArrayList getFolderContents(AuthDTO auth, FSFolderObjectDTO folderDTO)
		{
			Account user = store.Authenticate(auth);
			if (folderDTO.FolderId == SharedRootId)
			{
				ArrayList folders = new ArrayList();
				foreach (Share s in store.Shares.Where(x => x.Folder.Owner != user && store.IsParticipant(x, user)))
					folders.Add(FolderDTO(user, s.Folder));
				return new ArrayList { folders, new ArrayList() };
			}
			Folder f = store.ReadableFolder(user, folderDTO.FolderId);
			if (f.Password != null)
				throw new UnauthorizedAccessException("The folder \"" + f.Name + "\" is password protected.");
			return Contents(user, f);
		}

		public ArrayList getProtectedFolderContents(AuthDTO auth, FSFolderObjectDTO folderDTO, string password)
		{
			Account user = store.Authenticate(auth);
			Folder f = store.ReadableFolder(user, folderDTO.FolderId);
			if (f.Password != null && f.Password != password)
				throw new UnauthorizedAccessException("Wrong password for the folder \"" + f.Name + "\".");
			return Contents(user, f);
		}

		public FSFolderObjectDTO addTransferFolder(AuthDTO auth, FSFolderObjectDTO parentFolder, FSFolderObjectDTO newFolder)
		{
			Account user = store.Authenticate(auth);
			Folder parent = store.WritableFolder(user, parentFolder.FolderId);
			return FolderDTO(user, store.GetOrCreateFolder(parent, newFolder.FolderName));
		}

		public ArrayList renameFSObject(AuthDTO auth, FSObjectDTO fsObject, string newObjectName)
		{
			Account user = store.Authenticate(auth);
			Folder f = store.Folders.Find(x => x.Id == fsObject.FsoId);
			if (f != null)
			{
				if (f.Parent == null)
					throw new WSException("\"" + f.Name + "\" cannot be renamed.");
				store.WritableFolder(user, f.Id).Name = newObjectName;
				return new ArrayList { FolderDTO(user, f) };
			}
			StoredFile file = store.WritableFile(user, fsObject.FsoId);
			file.Name = newObjectName;
			return new ArrayList { FileDTO(user, file) };
		}

		public void deleteFSObjects(AuthDTO auth, ArrayList fsObjects)
		{
			Account user = store.Authenticate(auth);
			foreach (FSObjectDTO o in fsObjects)
			{
				Folder f = store.Folders.Find(x => x.Id == o.FsoId);
				if (f != null)
				{
					if (f.Parent == null)
						throw new WSException("\"" + f.Name + "\" cannot be deleted.");
					store.DeleteFolder(store.WritableFolder(user, f.Id));
				}
				else
					store.Files.Remove(store.WritableFile(user, o.FsoId));
			}
		}

		/// <summary>Copies files into the folder under the names the DTOs carry; the copies refer to
		/// the same listener files. Returns the copies.</summary>
		public ArrayList copyFSObjects(AuthDTO auth, FSFolderObjectDTO parentFolder, ArrayList fsObjects)
		{
			Account user = store.Authenticate(auth);
			Folder parent = store.WritableFolder(user, parentFolder.FolderId);
			ArrayList copies = new ArrayList();
			foreach (FSFileObjectDTO o in fsObjects.OfType<FSFileObjectDTO>())
			{
				StoredFile source = store.ReadableFile(user, o.FsoId);
				store.CheckSpace(parent.Owner, source.Size);
				StoredFile copy = source.Copy();
				copy.Name = o.FileName;
				store.Publish(store.AddFile(parent, copy));
				copies.Add(FileDTO(user, copy));
			}
			return copies;
		}

		public void checkAvailableSpace(AuthDTO auth, FSFolderObjectDTO parentFolder, long transferSize)
		{
			Account user = store.Authenticate(auth);
			Folder parent = store.WritableFolder(user, parentFolder.FolderId);
			store.CheckSpace(parent.Owner, transferSize);
		}

		/// <summary>Adds the files, and the folders with their contents, to an upload transfer (a new
		/// one when transferId is 0); returns the transfer id.</summary>
		public long addTransferObjects(AuthDTO auth, FSFolderObjectDTO parentFolder, ArrayList fsObjects, long transferId)
		{
			Account user = store.Authenticate(auth);
			Folder parent = store.WritableFolder(user, parentFolder.FolderId);
			Transfer t = transferId == 0 ? NewTransfer(user, StorageTransferDTO.TYPE_UPLOAD) : store.TransferOf(user, transferId);
			AddUploads(t, parent, fsObjects);
			return t.Id;
		}

		void AddUploads(Transfer t, Folder parent, ArrayList fsObjects)
		{
			if (fsObjects == null)
				return;
			foreach (FSObjectDTO o in fsObjects)
			{
				FSFolderObjectDTO folder = o as FSFolderObjectDTO;
				if (folder != null)
				{
					AddUploads(t, store.GetOrCreateFolder(parent, folder.FolderName), folder.ChildFSObjects);
					continue;
				}
				FSFileObjectDTO file = (FSFileObjectDTO) o;
				StoredFile f = new StoredFile();
				f.Name = file.FileName;
				f.Size = file.FileSize;
				f.Location = file.FileLocation;
				f.TransactionId = parent.Owner.StorageTxn;
				f.CompressionId = 1;
				store.AddFile(parent, f);
				AddTransferItem(t, f, f.Location, StorageTransferItemDTO.CREATED);
			}
		}

		Transfer NewTransfer(Account user, int type)
		{
			Transfer t = new Transfer();
			t.Id = store.NextId();
			t.User = user;
			t.Type = type;
			t.Status = StorageTransferDTO.CREATED;
			store.Transfers.Add(t);
			return t;
		}

		void AddTransferItem(Transfer t, StoredFile f, string location, int status)
		{
			TransferItem i = new TransferItem();
			i.File = f;
			i.Dto = new StorageTransferItemDTO(f.Id, location, status);
			i.Dto.ItemId = store.NextId();
			i.Dto.TransferId = t.Id;
			i.Dto.Date = DateTime.Now;
			t.Items.Add(i);
		}

		StorageTransferDTO TransferDTO(Transfer t)
		{
			StorageTransferDTO d = new StorageTransferDTO();
			d.TransferId = t.Id;
			d.Type = t.Type;
			d.UserId = t.User.Id;
			d.Status = t.Status;
			d.Date = DateTime.Now;
			d.TotalItemCount = t.Items.Count;
			d.TransferItems = new ArrayList();
			return d;
		}

		/// <summary>Chunk chunkIndex (from 1) of chunkSize items of the transfer.</summary>
		public StorageTransferDTO getStorageTransfer(AuthDTO auth, long transferId, int chunkSize, int chunkIndex, bool checkRemainingSize)
		{
			Account user = store.Authenticate(auth);
			Transfer t = store.TransferOf(user, transferId);
			if (checkRemainingSize && t.Items.Count > 0)
				store.CheckSpace(t.Items[0].File.Folder.Owner, t.Items.Where(i => i.File.Status != StorageItemDTO.STORAGE_ITEM_SENT).Sum(i => i.File.Size));
			StorageTransferDTO d = TransferDTO(t);
			d.ItemsTransfered = (chunkIndex - 1) * chunkSize;
			foreach (TransferItem i in t.Items.Skip(d.ItemsTransfered).Take(chunkSize))
				d.TransferItems.Add(StorageItem(i));
			return d;
		}

		StorageItemDTO StorageItem(TransferItem t)
		{
			StoredFile f = t.File;
			StorageItemDTO i = new StorageItemDTO();
			i.StorageId = f.Folder.Id;
			i.StorageItemId = f.Id;
			i.FileName = f.Name;
			i.DisplayName = f.Name;
			i.FileLocation = f.Location;
			i.FileSize = f.Size;
			i.Crc = f.Crc;
			i.UploadStatus = f.Status;
			i.UploadSuccessDate = f.Uploaded;
			i.TransactionId = f.TransactionId;
			i.TmpFileName = f.TmpName;
			i.TmpFileSize = f.TmpSize;
			i.TmpFileCrc = f.TmpCrc;
			i.CryptoId = f.CryptoId;
			i.CryptoClass = f.CryptoClass;
			i.CompressionId = f.CompressionId;
			i.SecurityPassPhrase = f.PassPhrase;
			i.ServerId = store.Listener.ServerId;
			i.TransferItemDTO = t.Dto;
			return i;
		}

		public WSSendPackageDTO getStorageDetailsByStorageItem(AuthDTO auth, StorageItemDTO item)
		{
			StoredFile f = store.WritableFile(store.Authenticate(auth), item.StorageItemId);
			WSSendPackageDTO d = new WSSendPackageDTO();
			d.TransactionId = f.TransactionId;
			d.SendWizardDTO = new SendWizardDTO();
			d.SendWizardDTO.CryptoId = f.CryptoId;
			d.SendWizardDTO.CryptoClass = f.CryptoClass;
			d.SendWizardDTO.CompressionId = f.CompressionId;
			d.Listeners = store.Listeners();
			return d;
		}

		public bool setStorageItemFileCRC(AuthDTO auth, long storageItemId, long fileCRC)
		{
			store.WritableFile(store.Authenticate(auth), storageItemId).Crc = fileCRC;
			return true;
		}

		public bool markStorageItemEncrypting(AuthDTO auth, long storageItemId)
		{
			store.WritableFile(store.Authenticate(auth), storageItemId).Status = StorageItemDTO.STORAGE_ITEM_ENCRYPTING;
			return true;
		}

		public bool markStorageItemEncrypted(AuthDTO auth, long storageItemId, string tmpFileName, long tmpFileSize, long tmpFileCrc)
		{
			StoredFile f = store.WritableFile(store.Authenticate(auth), storageItemId);
			f.TmpName = tmpFileName;
			f.TmpSize = tmpFileSize;
			f.TmpCrc = tmpFileCrc;
			f.Status = StorageItemDTO.STORAGE_ITEM_ENCRYPTED;
			return true;
		}

		public bool markStorageItemSending(AuthDTO auth, long storageItemId)
		{
			store.WritableFile(store.Authenticate(auth), storageItemId).Status = StorageItemDTO.STORAGE_ITEM_SENDING;
			return true;
		}

		public bool markStorageItemSent(AuthDTO auth, long storageItemId, long storageTransferItemId)
		{
			store.Publish(store.WritableFile(store.Authenticate(auth), storageItemId));
			store.TransferItemById(storageTransferItemId).Dto.Status = StorageTransferItemDTO.COMPLETE;
			return true;
		}

		public bool markStorageTransferItemSent(long storageTransferItemId)
		{
			store.TransferItemById(storageTransferItemId).Dto.Status = StorageTransferItemDTO.COMPLETE;
			return true;
		}

		public bool markTransferComplete(AuthDTO auth, long transferId)
		{
			store.TransferOf(store.Authenticate(auth), transferId).Status = StorageTransferDTO.COMPLETE;
			return true;
		}

		/// <summary>A download transfer of the files, and of the folders with their contents, into
		/// targetDir on the client (a folder's files into targetDir\folder\...).</summary>
		public StorageTransferDTO createDownload(AuthDTO auth, ArrayList downloadObjects, string targetDir)
		{
			Account user = store.Authenticate(auth);
			Transfer t = NewTransfer(user, StorageTransferDTO.TYPE_DOWNLOAD);
			foreach (FSObjectDTO o in downloadObjects)
				AddDownloads(user, t, o.FsoId, targetDir);
			return TransferDTO(t);
		}

		void AddDownloads(Account user, Transfer t, long fsoId, string location)
		{
			Folder f = store.Folders.Find(x => x.Id == fsoId);
			if (f == null)
			{
				AddTransferItem(t, store.ReadableFile(user, fsoId), location, StorageTransferItemDTO.NOT_CREATED);
				return;
			}
			store.ReadableFolder(user, f.Id);
			// The client's own separator: '\' on Windows, '/' elsewhere.
			location = location + (location.IndexOf('\\') >= 0 ? "\\" : "/") + f.Name;
			foreach (Folder child in store.Folders.Where(x => x.Parent == f).ToList())
				AddDownloads(user, t, child.Id, location);
			foreach (StoredFile file in store.Files.Where(x => x.Folder == f && x.Status == StorageItemDTO.STORAGE_ITEM_SENT))
				AddTransferItem(t, file, location, StorageTransferItemDTO.NOT_CREATED);
		}

		StorageTransferItemDTO DownloadItem(Account user, long downloadId)
		{
			TransferItem i = store.TransferItemById(downloadId);
			store.TransferOf(user, i.Dto.TransferId);
			return i.Dto;
		}

		public bool setDownloadTmpFileName(AuthDTO auth, string name, long downloadId)
		{
			StorageTransferItemDTO i = DownloadItem(store.Authenticate(auth), downloadId);
			i.LocalFileName = name;
			i.Status = StorageTransferItemDTO.CREATED;
			return true;
		}

		public bool setDownloadRecordStatus(AuthDTO auth, int statusId, long downloadId)
		{
			DownloadItem(store.Authenticate(auth), downloadId).Status = statusId;
			return true;
		}

		public ArrayList getStorageListeners(AuthDTO auth, long serverId)
		{
			store.Authenticate(auth);
			return serverId == store.Listener.ServerId ? store.Listeners() : new ArrayList();
		}

		public StorageMetricsDTO getStorageMetrics(AuthDTO auth)
		{
			Account user = store.Authenticate(auth);
			StorageMetricsDTO d = new StorageMetricsDTO();
			d.StorageSize = Store.Quota;
			d.SpaceUsed = store.SpaceUsed(user);
			d.FileCount = store.Files.Count(f => f.Folder.Owner == user && f.Status == StorageItemDTO.STORAGE_ITEM_SENT);
			foreach (Folder f in store.Folders.Where(x => x.Owner == user))
				d.incrementFolderCount();
			return d;
		}

		ShareDTO ShareDetails(Share s)
		{
			ShareDTO d = new ShareDTO();
			d.ShareId = s.Id;
			d.Name = s.Name;
			d.Owner = s.Folder.Owner.Email;
			d.OwnerId = s.Folder.Owner.Id;
			d.OwnerEmail = s.Folder.Owner.Email;
			d.Writeable = s.Writeable;
			d.LastModified = s.LastModified;
			d.ShareParticipants = new ArrayList(s.Participants);
			return d;
		}

		ArrayList SharesOf(Account owner)
		{
			ArrayList shares = new ArrayList();
			foreach (Share s in store.Shares.Where(x => x.Folder.Owner == owner))
				shares.Add(ShareDetails(s));
			return shares;
		}

		Share OwnShare(Account owner, long shareId)
		{
			Share s = store.Shares.Find(x => x.Id == shareId && x.Folder.Owner == owner);
			if (s == null)
				throw new DataIntegrityException("No share " + shareId + " owned by " + owner.Email);
			return s;
		}

		public ArrayList shareFolder(AuthDTO auth, long fsoId, string shareName, bool shareWriteable, ArrayList shareRecipients)
		{
			Account user = store.Authenticate(auth);
			Folder f = store.OwnFolder(user, fsoId);
			store.Shares.RemoveAll(x => x.Folder == f);
			Share s = new Share();
			s.Id = store.NextId();
			s.Folder = f;
			s.Name = shareName;
			s.Writeable = shareWriteable;
			s.Participants = Store.Emails(shareRecipients);
			s.LastModified = DateTime.Now;
			store.Shares.Add(s);
			return SharesOf(user);
		}

		public ArrayList editShare(AuthDTO auth, long shareId, string shareName, bool isWriteable, ArrayList shareParticipants)
		{
			Account user = store.Authenticate(auth);
			Share s = OwnShare(user, shareId);
			s.Name = shareName;
			s.Writeable = isWriteable;
			s.Participants = Store.Emails(shareParticipants);
			s.LastModified = DateTime.Now;
			return SharesOf(user);
		}

		public ArrayList unShareFolder(AuthDTO auth, long fsoId)
		{
			Account user = store.Authenticate(auth);
			store.Shares.RemoveAll(x => x.Folder == store.OwnFolder(user, fsoId));
			return SharesOf(user);
		}

		public ShareDTO getShareDetails(AuthDTO auth, long shareId)
		{
			Account user = store.Authenticate(auth);
			Share s = store.Shares.Find(x => x.Id == shareId && (x.Folder.Owner == user || store.IsParticipant(x, user)));
			if (s == null)
				throw new DataIntegrityException("No share " + shareId + " for " + user.Email);
			return ShareDetails(s);
		}

		public void addFolderPassword(AuthDTO auth, long folderId, string password)
		{
			store.OwnFolder(store.Authenticate(auth), folderId).Password = password;
		}

		public bool validateFolderPassword(AuthDTO auth, long folderId, string password)
		{
			Folder f = store.ReadableFolder(store.Authenticate(auth), folderId);
			return f.Password != null && f.Password == password;
		}

		/// <summary>The old password was checked by validateFolderPassword beforehand.</summary>
		public ArrayList changeFolderPassword(AuthDTO auth, long folderId, string password)
		{
			Account user = store.Authenticate(auth);
			Folder f = store.OwnFolder(user, folderId);
			f.Password = password;
			return new ArrayList { FolderDTO(user, f) };
		}

		public bool removeFolderPassword(AuthDTO auth, long folderId, string password)
		{
			Folder f = store.OwnFolder(store.Authenticate(auth), folderId);
			if (f.Password != password)
				return false;
			f.Password = null;
			return true;
		}

		/// <summary>Sends the files, and the folders with their contents, as a package that refers to
		/// the storage's listener files.</summary>
		public void sendFromStorage(AuthDTO auth, string pkgName, ArrayList emailAddresses, string comment, ArrayList fsObjects)
		{
			Account user = store.Authenticate(auth);
			Package p = new Package();
			p.Id = store.NextId();
			p.TransactionId = Guid.NewGuid().ToString("N");
			p.Sender = user;
			p.Name = pkgName;
			p.Comment = comment;
			p.LifespanDays = StoragePackageDays;
			if (fsObjects != null)
				foreach (FSObjectDTO o in fsObjects)
					AddToPackage(user, p, o.FsoId, "/");
			if (p.Items.Count == 0)
				throw new NoFilesToSendException("There are no files to send.");
			foreach (string email in Store.Emails(emailAddresses))
			{
				Recipient r = new Recipient();
				r.Id = store.NextId();
				r.Package = p;
				r.Email = email;
				p.Recipients.Add(r);
			}
			store.MarkSent(p);
			store.Packages.Add(p);
		}

		void AddToPackage(Account user, Package p, long fsoId, string relativeLocation)
		{
			Folder folder = store.Folders.Find(x => x.Id == fsoId);
			if (folder != null)
			{
				store.ReadableFolder(user, folder.Id);
				relativeLocation = relativeLocation.TrimEnd('/') + "/" + folder.Name;
				foreach (Folder child in store.Folders.Where(x => x.Parent == folder).ToList())
					AddToPackage(user, p, child.Id, relativeLocation);
				foreach (StoredFile file in store.Files.Where(x => x.Folder == folder && x.Status == StorageItemDTO.STORAGE_ITEM_SENT).ToList())
					AddToPackage(user, p, file.Id, relativeLocation);
				return;
			}
			StoredFile f = store.ReadableFile(user, fsoId);
			PackageItemDTO i = new PackageItemDTO();
			i.RecordId = store.NextId();
			i.PackageId = p.Id;
			i.FileName = f.Name;
			i.FileLocation = f.Location;
			i.RelativeLocation = relativeLocation;
			i.FileSize = f.Size;
			i.Crc = f.Crc;
			i.UploadStatus = PackageItemDTO.PACKAGE_ITEM_SENT;
			i.TransactionId = f.TransactionId;
			i.TmpFileName = f.TmpName;
			i.TmpFileSize = f.TmpSize;
			i.TmpFileCrc = f.TmpCrc;
			i.CryptoId = f.CryptoId;
			i.CryptoClass = f.CryptoClass;
			i.CompressionId = f.CompressionId;
			i.SecurityPassPhrase = f.PassPhrase;
			i.ServerId = store.Listener.ServerId;
			p.Items.Add(i);
		}

		public void receiveToStorage(AuthDTO auth, string transactionId, string passPhrase)
		{
			Account user = store.Authenticate(auth);
			Recipient r = store.Receivable(user, transactionId);
			if (r.Package.SecurityPhrase != null && r.Package.SecurityPhrase != passPhrase)
				throw new WSException("The security phrase is not correct.");
			store.CopyToStorage(r.Package, user);
			foreach (PackageItemDTO i in r.Package.Items)
			{
				RecipientFileDTO f = store.RecipientFile(r, i.RecordId);
				f.Status = RecipientFileDTO.COMPLETE;
				f.DeliveryDate = DateTime.Now;
			}
			r.Status = "RECEIVED";
		}
	}
}
