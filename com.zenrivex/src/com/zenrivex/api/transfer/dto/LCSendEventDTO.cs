/*
 * Mutable holder for transfer progress: per-file and overall byte counts, the current file index
 * and file count, and a kilobyte figure derived from the total size. The fields are internal, so
 * code in the same assembly can write them directly and skip the TotalBytes setter's kilobyte
 * update.
 */
using com.zenrivex.api.transfer.dto;

namespace com.zenrivex.api.transfer.dto
{
	public class LCSendEventDTO
	{
		virtual public LCSendFileDTO LCSendFileDTO
		{
			get
			{
				return lcSendFileDTO;
			}
			
			set
			{
				lcSendFileDTO = value;
			}
			
		}
		virtual public long BytesRead
		{
			get
			{
				return bytesRead;
			}
			
			set
			{
				bytesRead = value;
			}
			
		}
		
		virtual public int TotalFiles
		{
			get
			{
				return totalFiles;
			}
			
			set
			{
				totalFiles = value;
			}
			
		}
		virtual public int CurrentFile
		{
			get
			{
				return currentFile;
			}
			
			set
			{
				currentFile = value;
			}
			
		}
		
		virtual public long TotalBytes
		{
			get
			{
				return totalBytes;
			}
			
			set
			{
				totalBytes = value;
				// TotalKB is recomputed only here, using integer division: 2047 bytes gives 1,
				// 1024 gives 1, and a zero or negative total gives 0.
				if (value > 0)
				{
				    totalKB = (long)(value /1024);
				}
				else totalKB = 0;
			}
			
		}
		
		virtual public long TotalKB
		{
			get
			{
				return totalKB;
			}
			
		}
		
		virtual public long TotalBytesRead
		{
			get
			{
				return totalBytesRead;
			}
			
			set
			{
				totalBytesRead = value;
			}
			
		}
		
		virtual public long PackagedBytesProcessed
		{
			get
			{
				return packagedBytesProcessed;
			}
			
			set
			{
				packagedBytesProcessed = value;
			}
			
		}
		/// <summary>
		/// Read-only: this total changes only through incrementTotalPackagedBytesProcessed or a
		/// direct write to the internal field.
		/// </summary>
		virtual public long TotalPackagedBytesProcessed
		{
			get
			{
				return totalPackagedBytesProcessed;
			}
			
		}
		internal LCSendFileDTO lcSendFileDTO;
		internal int currentFile;
		internal long bytesRead;
		internal long packagedBytesProcessed;
		internal long totalPackagedBytesProcessed;
		internal int totalFiles;
		internal long totalBytes;
		internal long totalKB;
		internal long totalBytesRead;
		
		public LCSendEventDTO()
		{
		}
		
		/// <summary>
		/// Adds the argument to the running value instead of replacing it, so a negative argument
		/// lowers it. The two methods below work the same way for their own totals.
		/// </summary>
		public virtual void  incrementBytesRead(long bytesRead)
		{
			this.bytesRead = this.bytesRead + bytesRead;
		}
		
		public virtual void  incrementTotalBytesRead(long totalBytesRead)
		{
			this.totalBytesRead = this.totalBytesRead + totalBytesRead;
		}
		
		public virtual void  incrementTotalPackagedBytesProcessed(long totalPackagedBytesProcessed)
		{
			this.totalPackagedBytesProcessed = this.totalPackagedBytesProcessed + totalPackagedBytesProcessed;
		}
	}
}
