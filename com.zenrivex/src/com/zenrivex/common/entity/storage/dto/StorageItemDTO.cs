/*
 * Carries one stored file's metadata between layers: identifiers, name and location, size and CRC
 * for both the final and the temporary file, compression and crypto settings, timestamps, server,
 * transfer details and a pass phrase. All values are plain read-write properties with no
 * validation, so keeping them consistent, such as UploadStatus holding one of the STORAGE_ITEM
 * constants, is left to callers. The full constructor fills most fields at once, while
 * DisplayName, UploadSuccessDate and TransferItemDTO are only set through their properties.
 * ToString prints a subset of the fields, one per line.
 */
using System;

namespace com.zenrivex.common.entity.storage.dto
{
	public class StorageItemDTO
	{
		private const long serialVersionUID = 1L;

		public virtual long Crc
		{
			get
			{
				return crc;
			}	
			set
			{
				this.crc = value;
			}
		}


		public virtual string FileLocation
		{
			get
			{
				return fileLocation;
			}	
			set
			{
				this.fileLocation = value;
			}
		}


		public virtual long FileSize
		{
			get
			{
				return fileSize;
			}	
			set
			{
				this.fileSize = value;
			}
		}


		public virtual DateTime CreateDate
		{
			get
			{
				return createDate;
			}	
			set
			{
				this.createDate = value;
			}
		}


		public virtual string FileName
		{
			get
			{
				return fileName;
			}	
			set
			{
				this.fileName = value;
			}
		}


		public virtual DateTime ModifyDate
		{
			get
			{
				return modifyDate;
			}	
			set
			{
				this.modifyDate = value;
			}
		}


		public virtual long StorageId
		{
			get
			{
				return storageId;
			}	
			set
			{
				this.storageId = value;
			}
		}

		public virtual int UploadStatus
		{
			get
			{
				return uploadStatus;
			}	
			set
			{
				this.uploadStatus = value;
			}
		}

		public virtual string TmpFileName
		{
			get
			{
				return tmpFileName;
			}	
			set
			{
				this.tmpFileName = value;
			}
		}

		public virtual long TmpFileSize
		{
			get
			{
				return tmpFileSize;
			}	
			set
			{
				this.tmpFileSize = value;
			}
		}

		public virtual long TmpFileCrc
		{
			get
			{
				return tmpFileCrc;
			}	
			set
			{
				this.tmpFileCrc = value;
			}
		}

		public virtual string TransactionId
		{
			get
			{
				return transactionId;
			}
			set
			{
				this.transactionId = value;
			}
		}

		public virtual long StorageItemId
		{
			get
			{
				return storageItemId;
			}
			set
			{
				this.storageItemId = value;
			}
		}

		public virtual int CompressionId
		{
			get
			{
				return compressionId;
			}
			set
			{
				this.compressionId = value;
			}
		}

		public virtual int CryptoId
		{
			get
			{
				return cryptoId;
			}
			set
			{
				this.cryptoId = value;
			}
		}

		public virtual string CryptoClass
		{
			get
			{
				return cryptoClass;
			}
			set
			{
				this.cryptoClass = value;
			}
		}

		public virtual StorageTransferItemDTO TransferItemDTO
		{
			get
			{
				return transferItemDTO;
			}
			set
			{
				this.transferItemDTO = value;
			}
		}
		
		public virtual string DisplayName
		{
			get
			{
				return displayName;
			}
			set
			{
				this.displayName = value;
			}
		}

		public virtual int ServerId
		{
			get
			{
				return serverId;
			}
			set
			{
				this.serverId = value;
			}
		}

		/// <summary>
		/// Neither constructor sets this, so it stays DateTime.MinValue until assigned.
		/// </summary>
		public virtual DateTime UploadSuccessDate
		{
			get
			{
				return uploadSuccessDate;
			}
			set
			{
				this.uploadSuccessDate = value;
			}
		}

		public virtual string SecurityPassPhrase
		{
			get
			{
				return this.securityPassPhrase;
			}
			set
			{
				this.securityPassPhrase = value;
			}
		}

		/***
		 * upload status types
		 */
		public const int STORAGE_ITEM_FAILED = 0;
		/// <summary>
		/// A new instance built with the parameterless constructor has UploadStatus 0, which reads
		/// as STORAGE_ITEM_FAILED rather than STORAGE_ITEM_CREATED.
		/// </summary>
		public const int STORAGE_ITEM_CREATED = 1;
		public const int STORAGE_ITEM_ENCRYPTING = 2;
		public const int STORAGE_ITEM_ENCRYPTED = 3;
		public const int STORAGE_ITEM_SENDING = 4;
		public const int STORAGE_ITEM_SENT = 5;
		public const int STORAGE_ITEM_DELETED = 6;

		/// <summary>
		/// Explicitly null, matching the default; ToString leaves it out, so this class's printed
		/// form does not include the pass phrase.
		/// </summary>
		private string securityPassPhrase = null;
 
		/// <summary>
		/// constructor
		/// </summary>
		public StorageItemDTO()
		{
		}

		/// <summary>
		/// constructor with values
		/// </summary>
		/// <param name="crcIn">crc value</param>
		/// <param name="fileLocationIn">file location</param>
		/// <param name="fileSizeIn">file size</param>
		/// <param name="storageItemId">storage item id</param>
		/// <param name="createDateIn">date created</param>
		/// <param name="fileNameIn">file name</param>
		/// <param name="modifyDateIn">modified date</param>
		/// <param name="storageIdIn">storage id</param>
		/// <param name="uploadStatusIn">upload status</param>
		public StorageItemDTO(long crcIn, string fileLocationIn, long fileSizeIn, long storageItemId,
			ref DateTime createDateIn, string fileNameIn, ref DateTime modifyDateIn,
			long storageIdIn, int compressionId, int cryptoId, string cryptoClass, string transactionId,
			int uploadStatusIn, String tmpFileName, long tmpFileSize, long tmpFileCrc,
			int serverId, string securityPassPhrase) 
			: base()
		{
			// Most values go through the virtual setters, so a derived class's overrides run here
			// before its own constructor body; compressionId, cryptoId, cryptoClass and
			// securityPassPhrase are written straight to the fields and bypass any override.
			this.Crc = crcIn;
			// DateTime is a struct, so although it arrives by ref, this assignment copies the
			// value and later changes to the caller's variable do not reach this object; the ref
			// modifier still requires callers to pass assignable variables.
			this.CreateDate = createDateIn;
			this.FileLocation = fileLocationIn;
			this.FileName = fileNameIn;
			this.FileSize = fileSizeIn;
			this.ModifyDate = modifyDateIn;
			this.StorageId = storageIdIn;
			this.StorageItemId = storageItemId;
			this.compressionId = compressionId;
			this.cryptoId = cryptoId;
			this.cryptoClass = cryptoClass;
			this.TransactionId = transactionId;
			this.UploadStatus = uploadStatusIn;
			this.TmpFileName = tmpFileName;
			this.TmpFileSize = tmpFileSize;
			this.TmpFileCrc = tmpFileCrc;
			this.ServerId = serverId;
			this.securityPassPhrase = securityPassPhrase;
		}

		/// <summary>
		/// toString method
		/// </summary>
		/// <returns>string representation of storage item dto</returns>
		public override string ToString()
		{
			// Every entry starts with a newline, so the result begins with a line break and holds
			// one name=value pair per line; temp-file, crypto, transaction, server and display
			// fields are omitted.
			string result = "\ncrc=" + crc;
			result += "\nfileLocation=" + fileLocation;
			result += "\nfileSize=" + fileSize;
			result += "\nstorageItemId=" + storageItemId;
			// The "r" format prints RFC 1123 text labelled GMT without converting from local time;
			// an unset date prints as Mon, 01 Jan 0001 00:00:00 GMT.
			result += "\ncreateDate=" + createDate.ToString("r");
			result += "\nfileName=" + fileName;
			result += "\nmodifyDate=" + modifyDate.ToString("r");
			result += "\nstorageId=" + storageId;
			result += "\nuploadStatus=" + uploadStatus;
 
			return result;
		}
 
		private long storageItemId;
		private long storageId;
		private string displayName;
		private string fileName;
		private string fileLocation;
		private long fileSize;
		private long crc;
		private string tmpFileName;
		private long tmpFileSize;
		private long tmpFileCrc;
		private DateTime createDate;
		private DateTime modifyDate;
		private int compressionId;
		private int cryptoId;
		private string cryptoClass;
		private string transactionId;
		private int uploadStatus;
		private int serverId;
		private DateTime uploadSuccessDate;
 
		/// <summary>
		/// With no access modifier this field is private like the others; it stays null until
		/// TransferItemDTO is assigned.
		/// </summary>
		StorageTransferItemDTO transferItemDTO;
	}
}
