/*
 * Describes one file within a package through independent properties with no validation: the
 * file's name, location, size and CRC, a temporary file's name, size and CRC, crypto and
 * compression ids, timestamps and a numeric UploadStatus. UploadStatus uses the PACKAGE_ITEM_*
 * codes, which run from 0 for failed to 5 for sent. Two constructors fill the core fields, and the
 * second also fills the temp-file fields and the passphrase; the remaining fields can be set only
 * through setters. ToString renders a subset of the fields as text.
 */
using System;
using CookComputing.XmlRpc;

namespace com.zenrivex.common.entity.pkg.dto
{
	
	public class PackageItemDTO
	{
		public virtual long Crc
		{
			get
			{
				return crc;
			}
			
			set
			{
				crc = value;
			}
			
		}
		public virtual System.String FileLocation
		{
			get
			{
				return fileLocation;
			}
			
			set
			{
				fileLocation = value;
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
				fileSize = value;
			}
			
		}
		public virtual long RecordId
		{
			get
			{
				return recordId;
			}
			
			set
			{
				recordId = value;
			}
			
		}
		public virtual System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				createDate = value;
			}
			
		}
		public virtual System.String FileName
		{
			get
			{
				return fileName;
			}
			
			set
			{
				fileName = value;
			}
			
		}
		public virtual System.DateTime ModifyDate
		{
			get
			{
				return modifyDate;
			}
			
			set
			{
				modifyDate = value;
			}
			
		}
		public virtual long PackageId
		{
			get
			{
				return packageId;
			}
			
			set
			{
				packageId = value;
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
				uploadStatus = value;
			}
			
		}
		public virtual System.String TmpFileName
		{
			get
			{
				return tmpFileName;
			}
			
			set
			{
				tmpFileName = value;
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
				tmpFileSize = value;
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
				tmpFileCrc = value;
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
		public virtual System.String Location
		{
			get
			{
				return location;
			}
			
			set
			{
				location = value;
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
		
		private const long serialVersionUID = 1L;
		
		// constants for uploadStatus
		public const int PACKAGE_ITEM_FAILED = 0;
		public const int PACKAGE_ITEM_CREATED = 1;
		public const int PACKAGE_ITEM_ENCRYPTING = 2;
		public const int PACKAGE_ITEM_ENCRYPTED = 3;
		public const int PACKAGE_ITEM_SENDING = 4;
		public const int PACKAGE_ITEM_SENT = 5;
		
		private long crc;
		private System.String fileLocation;
		private System.String relativeLocation;
		private long fileSize;
		private long recordId;
		private System.DateTime createDate;
		private System.String fileName;
		private System.DateTime modifyDate;
		private long packageId;
		private int uploadStatus;
		private int serverId;
		private System.String tmpFileName;
		private long tmpFileSize;
		private long tmpFileCrc;
		private int compressionId;
		private int cryptoId;
		private System.String cryptoClass;
		private System.String transactionId;
		private System.String location;
		private System.String securityPassPhrase = null;
		
		/// <summary>
		/// Leaves UploadStatus at 0, which equals PACKAGE_ITEM_FAILED, so a fresh item reads as
		/// failed until a status is assigned.
		/// </summary>
		public PackageItemDTO()
		{ }


        /// <summary>
        /// Leaves the temp-file, crypto, compression, transaction, location and passphrase fields
        /// at their defaults. The dates are taken by ref but only read, and because DateTime is a
        /// value type, later changes to the caller's variables do not reach this object.
        /// </summary>
        public PackageItemDTO(long crcIn, System.String fileLocationIn, long fileSizeIn, long recordIdIn, ref System.DateTime createDateIn, System.String fileNameIn, ref System.DateTime modifyDateIn, long packageIdIn, int uploadStatusIn, int serverIdIn)
		{
			Crc = crcIn;
			CreateDate = createDateIn;
			FileLocation = fileLocationIn;
			FileName = fileNameIn;
			FileSize = fileSizeIn;
			this.recordId = recordIdIn;
			ModifyDate = modifyDateIn;
			PackageId = packageIdIn;
			this.RecordId = recordId;
			UploadStatus = uploadStatusIn;
			this.ServerId = serverIdIn;
		}


        /// <summary>
        /// Parameters tmpFileName, tmpFileSize, tmpFileCrc and securityPassPhrase share names with
        /// fields, and unqualified names mean the parameters, so values are stored through the
        /// properties or a this.-qualified field. Compression, crypto, transaction and location
        /// fields still keep their defaults.
        /// </summary>
        public PackageItemDTO(long crcIn, System.String fileLocationIn, long fileSizeIn, long recordIdIn, ref System.DateTime createDateIn, System.String fileNameIn, ref System.DateTime modifyDateIn, long packageIdIn, int uploadStatusIn, System.String tmpFileName, long tmpFileSize, long tmpFileCrc, int serverIdIn, System.String securityPassPhrase)
		{
			Crc = crcIn;
			CreateDate = createDateIn;
			FileLocation = fileLocationIn;
			FileName = fileNameIn;
			FileSize = fileSizeIn;
			ModifyDate = modifyDateIn;
			PackageId = packageIdIn;
			RecordId = recordIdIn;
			UploadStatus = uploadStatusIn;
			TmpFileName = tmpFileName;
			TmpFileSize = tmpFileSize;
            TmpFileCrc = tmpFileCrc;
			ServerId = serverIdIn;
			this.securityPassPhrase = securityPassPhrase;
		}

		
		/// <summary>
		/// Each entry begins with a newline, so output starts with a line break; crc 5 and fileSize
		/// 10 yield lines crc=5 and fileSize=10. Dates use the "r" format pattern, and temp-file,
		/// crypto and passphrase fields are left out.
		/// </summary>
		public override System.String ToString()
		{
			System.String returnString = "\ncrc=" + crc;
			returnString += "\nfileLocation=" + fileLocation;
			returnString += "\nfileSize=" + fileSize;
			returnString += "\nrecordId=" + recordId;
			returnString += "\ncreateDate=" + createDate.ToString("r");
			returnString += "\nfileName=" + fileName;
			returnString += "\nmodifyDate=" + modifyDate.ToString("r");
			returnString += "\npackageId=" + packageId;
			returnString += "\nuploadStatus=" + uploadStatus;

			return returnString;
		}
	}
}
