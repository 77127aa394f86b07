/*
 * A mutable record for one file being received, where each property is a plain get/set over a
 * private field with no validation or derived values, so callers keep the fields consistent
 * themselves. Status holds one of four integer codes declared at the top, from STATUS_NOTCREATED
 * (-1) to STATUS_DOWNLOADED (2), and the only constructor starts it at STATUS_NOTCREATED. Name,
 * size and CRC are stored twice, under plain and Server-prefixed properties. Properties are
 * virtual, so a subclass can replace their storage.
 */
namespace com.zenrivex.api.transfer.dto
{
	
	using CookComputing.XmlRpc;
	public class LCRecvFileDTO
	{
		public const int STATUS_NOTCREATED = -1;
		public const int STATUS_CREATED = 0;
		public const int STATUS_DOWNLOADING = 1;
		public const int STATUS_DOWNLOADED = 2;
		
		public virtual System.String FileName
		{
			get
			{
				return this.fileName;
			}
			
			set
			{
				this.fileName = value;
			}
			
		}
		public virtual long FileSize
		{
			get
			{
				return this.fileSize;
			}
			
			set
			{
				this.fileSize = value;
			}
			
		}
		public virtual long FileCrc
		{
			get
			{
				return fileCrc;
			}
			
			set
			{
				fileCrc = value;
			}
			
		}
		public virtual int Status
		{
			get
			{
				return status;
			}
			
			set
			{
				status = value;
			}
			
		}
		public virtual long PkgItemId
		{
			get
			{
				return pkgItemId;
			}
			
			set
			{
				pkgItemId = value;
			}
			
		}
		public virtual System.String FilePath
		{
			get
			{
				return this.filePath;
			}
			
			set
			{
				this.filePath = value;
			}
			
		}
		public virtual System.IO.FileInfo ClientTempFile
		{
			get
			{
				return this.clientTempFile;
			}
			
			set
			{
				this.clientTempFile = value;
			}
			
		}
		public virtual System.String ServerFileName
		{
			get
			{
				return serverFileName;
			}
			
			set
			{
				serverFileName = value;
			}
			
		}
		/// <summary>
		/// Stored independently of FileCrc; nothing in this class compares the two or copies one
		/// into the other.
		/// </summary>
		public virtual long ServerFileCrc
		{
			get
			{
				return serverFileCrc;
			}
			
			set
			{
				serverFileCrc = value;
			}
			
		}
		public virtual long ServerFileSize
		{
			get
			{
				return serverFileSize;
			}
			
			set
			{
				serverFileSize = value;
			}
			
		}
		/// <summary>
		/// A FileInfo only describes a path, so assigning one here or to ClientTempFile neither
		/// creates nor opens the file.
		/// </summary>
		public virtual System.IO.FileInfo ClientFile
		{
			get
			{
				return clientFile;
			}
			
			set
			{
				clientFile = value;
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
				cryptoId = value;
			}
			
		}
		public virtual System.String CryptoClass
		{
			get
			{
				return cryptoClass;
			}
			
			set
			{
				cryptoClass = value;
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
				compressionId = value;
			}
			
		}
		public virtual System.String TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				transactionId = value;
			}
			
		}
		public virtual System.String RelativeLocation
		{
			get
			{
				return relativeLocation;
			}
			
			set
			{
				relativeLocation = value;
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
				serverId = value;
			}
			
		}
		public virtual System.String SecurityPassPhrase
		{
			get
			{
				return securityPassPhrase;
			}
			
			set
			{
				securityPassPhrase = value;
			}
			
		}

		private long pkgItemId; // PackageItemId
        private System.String fileName;
		private System.String filePath;
		private long fileSize;
		private long fileCrc;
		private System.String serverFileName;
		private long serverFileCrc;
		private long serverFileSize;
		private System.IO.FileInfo clientFile;
		private System.IO.FileInfo clientTempFile;
		private int cryptoId;
		private System.String cryptoClass = null;
		private int compressionId;
		private System.String transactionId;
		private System.String relativeLocation;
        private int serverId;
        private System.String securityPassPhrase = null;
		private int status;
		
		public LCRecvFileDTO()
		{
			// Without this line a new instance would report status 0, which is STATUS_CREATED;
			// setting -1 makes a fresh object read as not yet created.
			this.status = STATUS_NOTCREATED;
		}
	}
}
