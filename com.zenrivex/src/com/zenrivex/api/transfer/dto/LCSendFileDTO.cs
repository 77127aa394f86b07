/*
 * Describes one file queued for sending and computes CRC32 checksums of it, or of a companion temp
 * file, while reporting progress. Both constructors fix the byte size and whole-kilobyte size
 * once, so FileSize and FileSizeKB have no setters and do not follow later changes to the file.
 * calcFileCRC and calcTempFileCRC share the private calcCRC, which streams the file in chunks and
 * fires start, per-chunk status and end callbacks on an LCSendHandler. Each public method stores
 * the result in FileCrc or TempFileCrc and returns it.
 */
namespace com.zenrivex.api.transfer.dto
{
	
	using LCException = com.zenrivex.api.transfer.exception.LCException;
	using LCFileNotFoundException = com.zenrivex.api.transfer.exception.LCFileNotFoundException;
    using CRC32 = com.zenrivex.common.application.util.CRC32;
	
	using CookComputing.XmlRpc;
	public class LCSendFileDTO
	{
		public const int STATUS_NOTSENT = 0;
		public const int STATUS_PARTIAL = 1;
		public const int STATUS_COMPLETED = 2;
		/// <summary>
		/// Selector passed to calcCRC that picks which callbacks fire, the file ones or the
		/// temp-file ones.
		/// </summary>
		private const int CRC_TYPE_FILE = 1;
		private const int CRC_TYPE_TEMPFILE = 2;
		
		public virtual System.IO.FileInfo File
		{
			get
			{
				return file;
			}
			
			set
			{
				file = value;
			}
			
		}
		public virtual System.IO.FileInfo TempFile
		{
			get
			{
				return tempFile;
			}
			
			set
			{
				tempFile = value;
			}
			
		}
		public virtual long FileSize
		{
			get
			{
				return this.fileSize;
			}
			
		}
		public virtual long FileSizeKB
		{
			get
			{
				return this.fileSizeKB;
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
		public virtual long TempFileCrc
		{
			get
			{
				return tempFileCrc;
			}
			
			set
			{
				tempFileCrc = value;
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
		public virtual System.String RelativeLocation
		{
			get
			{
				return this.relativeLocation;
			}
			
			set
			{
				this.relativeLocation = value;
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
		public virtual long TransferItemId
		{
			get
			{
				return transferItemId;
			}
			
			set
			{
				transferItemId = value;
			}
			
		}
		private long pkgItemId; // PackageItemId
		private long transferItemId; // TransferItemId
		private System.IO.FileInfo file;
		private long fileSize; // in bytes
		private long fileSizeKB; // in KB
		private System.IO.FileInfo tempFile;
		private System.String relativeLocation;
		private long fileCrc;
		private long tempFileCrc;
		private int status;
        private int serverId;
		
		public LCSendFileDTO(System.IO.FileInfo file)
		{
			// Null is rejected with LCFileNotFoundException before anything reads the size.
			if (file == null)
				throw new com.zenrivex.api.transfer.exception.LCFileNotFoundException("Invalid file object \"null\" passed to LCFileDTO() constructor");
			
			this.file = file;
			this.fileSize = SupportClass.FileLength(file); // in bytes
			if (this.fileSize > 0)
			{
				// Whole kilobytes, truncated: 1536 bytes give 1.5, stored as 1, and 1000 bytes
				// give 0. A size of 0 skips this, leaving the default 0.
				this.fileSizeKB = (long) ((double) this.fileSize / 1024); // in KB
			}
			this.tempFile = null;
			this.status = STATUS_NOTSENT;
		}
		
		public LCSendFileDTO(System.String filePath)
		{
			this.file = new System.IO.FileInfo(filePath);
			// Accepts an existing file or an existing directory; a missing path throws
			// LCFileNotFoundException naming the path.
			if (!(System.IO.File.Exists(this.file.FullName) || System.IO.Directory.Exists(this.file.FullName)))
			{
				throw new com.zenrivex.api.transfer.exception.LCFileNotFoundException("Unable to locate file \"" + filePath + "\"");
			}
			this.fileSize = SupportClass.FileLength(file);
			if (this.fileSize > 0)
			{
				this.fileSizeKB = (long) ((double) this.fileSize / 1024); // in KB
			}
			this.tempFile = null;
			this.status = STATUS_NOTSENT;
		}
		
		public virtual long calcFileCRC(LCSendEventDTO lcSendEventDTO, LCSendHandler eventHandler)
		{
			if (this.file == null)
				return 0;
			this.fileCrc = calcCRC(this.file, CRC_TYPE_FILE, lcSendEventDTO, eventHandler);
			return this.fileCrc;
		}
		
		/// <summary>
		/// TempFile is null after construction, so this returns 0 and leaves TempFileCrc unchanged
		/// until a caller assigns TempFile.
		/// </summary>
		public virtual long calcTempFileCRC(LCSendEventDTO lcSendEventDTO, LCSendHandler eventHandler)
		{
			if (this.tempFile == null)
				return 0;
			this.tempFileCrc = calcCRC(this.tempFile, CRC_TYPE_TEMPFILE, lcSendEventDTO, eventHandler);
			return this.tempFileCrc;
		}
		
		private long calcCRC(System.IO.FileInfo f, int type, LCSendEventDTO lcSendEventDTO, LCSendHandler eventHandler)
		{
			System.IO.FileStream raf = null;
			CRC32 crc32 = new CRC32();
			
			if (f == null)
				return 0;
			
			// lcSendEventDTO must be non-null even when eventHandler is null, because BytesRead is
			// reset here, outside the try block.
			lcSendEventDTO.BytesRead = 0;
			
			try
			{
				// call startFileCRC event
				if (eventHandler != null)
				{
					if (type == CRC_TYPE_FILE)
						eventHandler.startFileCRC(lcSendEventDTO);
					else
						eventHandler.startTempFileCRC(lcSendEventDTO);
				}
				
				// create file reader
				raf = new System.IO.FileStream(f.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				
				// With reads that fill the buffer, a 100000-byte file reports cumulative BytesRead
				// of 48128, 96256 and 100000.
				byte[] b = new byte[48128];
				long totalBytesRead = 0;
				int bytesRead = 0;
				
				// calc CRC of file & call fileCRCStatus event
				while ((bytesRead = SupportClass.ReadInput(raf, b, 0, b.Length)) >= 0)
				{
					crc32.Update(b, 0, bytesRead);
					
					totalBytesRead += bytesRead;
					
					if (eventHandler != null)
					{
						lcSendEventDTO.BytesRead = totalBytesRead;
						
						if (type == CRC_TYPE_FILE)
							eventHandler.fileCRCStatus(lcSendEventDTO);
						else
							eventHandler.tempFileCRCStatus(lcSendEventDTO);
					}
				}
				
				// call endFileCRC event
				if (eventHandler != null)
				{
					if (type == CRC_TYPE_FILE)
						eventHandler.endFileCRC(lcSendEventDTO);
					else
						eventHandler.endTempFileCRC(lcSendEventDTO);
				}
			}
			catch (System.IO.FileNotFoundException fnex)
			{
				// Caught before the general handler so file-not-found keeps its own exception
				// type.
				throw new com.zenrivex.api.transfer.exception.LCFileNotFoundException(fnex.Message);
			}
			catch (System.Exception ex)
			{
				// Any other failure, including one thrown by a handler callback, becomes
				// LCException carrying only the message.
				throw new com.zenrivex.api.transfer.exception.LCException(ex.Message);
			}
			finally
			{
				// Close errors are swallowed so they cannot replace an exception already leaving
				// the try block.
				try
				{
					if (raf != null)
						raf.Close();
				}
				catch (System.Exception)
				{
				}
			}

			return crc32.GetValue();
		}
	}
}
