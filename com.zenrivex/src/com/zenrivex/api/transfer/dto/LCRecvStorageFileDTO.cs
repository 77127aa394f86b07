/*
 * Plain data holder for a received file kept in storage: it backs with its own fields the crypto,
 * compression, transaction and location properties that LCRecvFileDTO leaves overridable, and adds
 * two long identifiers of its own. No property checks or converts its value, so unset ints and
 * longs read as 0 and unset strings as null.
 */
namespace com.zenrivex.api.transfer.dto {
	/// <summary>
	/// Summary description for LCRecvStorageFileDTO.
	/// </summary>
	public class LCRecvStorageFileDTO : LCRecvFileDTO {

		private int cryptoId;
		private string cryptoClass;
		private int compressionId;
		private string transactionId;
		private string relativeLocation;
		private long downloadRecordId;
		private long storagePkgId;

		public LCRecvStorageFileDTO() {
		}

		override public int CryptoId {
			get { return cryptoId; }
			set { cryptoId = value; }
		}

		override public string CryptoClass {
			get { return cryptoClass; }
			set { cryptoClass = value; }
		}	
			
		override public int CompressionId {
			get { return compressionId; }
			set { compressionId = value;}
		}

		
		override public string TransactionId {
			get { return transactionId; }
			set { transactionId = value; }
		}


		override public string RelativeLocation {
			get { return relativeLocation; }
			set {relativeLocation = value; }
		}


		/// <summary>
		/// Declared here rather than inherited, and virtual so that subclasses may override it.
		/// </summary>
		virtual public long DownloadRecordId {
			get { return downloadRecordId; }
			set { downloadRecordId = value; }
		}


		virtual public long StoragePkgId {
			get { return storagePkgId; }
			set { storagePkgId = value; }
		}


		
	}
}
