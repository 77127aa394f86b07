namespace com.zenrivex.api.transfer.dto
{
    /// <summary>
    /// Progress snapshot for a receive: per-file and overall byte counts plus the file position.
    /// Fields are internal, so code in the same assembly can change them without going through the
    /// property logic.
    /// </summary>
    public class LCRecvEventDTO
    {
        /// <summary> Returns the lcRecvFileDTO.
        /// 
        /// </summary>
        /// <returns> LCRecvFileDTO
        /// </returns>
        /// <summary> Sets the lcRecvFileDTO.
        /// 
        /// </summary>
        /// <param name="lcRecvFileDTO">The lcRecvFileDTO to set
        /// </param>
        virtual public LCRecvFileDTO LCRecvFileDTO
        {
            get
            {
                return lcRecvFileDTO;
            }

            set
            {
                lcRecvFileDTO = value;
            }
        }

        /// <summary> Returns the bytesRead.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        /// <summary> Sets the bytesRead.
        /// 
        /// </summary>
        /// <param name="bytesRead">The bytesRead to set
        /// </param>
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

        /// <summary> Returns the totalFiles.
        /// 
        /// </summary>
        /// <returns> int
        /// </returns>
        /// <summary> Sets the totalFiles.
        /// 
        /// </summary>
        /// <param name="totalFiles">The totalFiles to set
        /// </param>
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

        /// <summary> Returns the currentFile.
        /// 
        /// </summary>
        /// <returns> int
        /// </returns>
        /// <summary> Sets the currentFile.
        /// 
        /// </summary>
        /// <param name="currentFile">The currentFile to set
        /// </param>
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

        /// <summary> Returns the totalBytes.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        /// <summary> Sets the totalBytes.
        /// 
        /// </summary>
        /// <param name="totalBytes">The totalBytes to set
        /// </param>
        virtual public long TotalBytes
        {
            get
            {
                return totalBytes;
            }

            set
            {
                // Also recomputes TotalKB by truncation. For example, 1,536 bytes gives 1 and
                // 1,023 gives 0. Zero or negative totals give 0.
                totalBytes = value;
                if (value > 0)
                {
                    totalKB = (long) (value / 1024.0);
                }
                else
                    totalKB = 0;
            }
        }

        /// <summary> Returns the totalKB.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        virtual public long TotalKB
        {
            // No setter. Only the TotalBytes setter updates it, so assigning the totalBytes field
            // directly leaves it unchanged.
            get
            {
                return totalKB;
            }

        }

        /// <summary> Returns the totalBytesRead.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        /// <summary> Sets the totalBytesRead.
        /// 
        /// </summary>
        /// <param name="totalBytesRead">The totalBytesRead to set
        /// </param>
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

        /// <summary> Returns the unpackagingBytesProcessed.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        /// <summary> Sets the unpackagingBytesProcessed.
        /// 
        /// </summary>
        /// <param name="unpackagingBytesProcessed">The unpackagingBytesProcessed to set
        /// </param>
        virtual public long UnpackagingBytesProcessed
        {
            get
            {
                return unpackagingBytesProcessed;
            }

            set
            {
                // Replaces the per-step value. It is not added to the total, which moves only
                // through incrementTotalUnpackagingBytesProcessed.
                unpackagingBytesProcessed = value;
            }
        }

        /// <summary> Returns the totalUnpackagingBytesProcessed.
        /// 
        /// </summary>
        /// <returns> long
        /// </returns>
        virtual public long TotalUnpackagingBytesProcessed
        {
            // No setter. Only incrementTotalUnpackagingBytesProcessed changes it.
            get
            {
                return totalUnpackagingBytesProcessed;
            }

        }

        internal LCRecvFileDTO lcRecvFileDTO;
        internal int currentFile;
        internal long bytesRead;
        internal long unpackagingBytesProcessed;
        internal long totalUnpackagingBytesProcessed;
        internal int totalFiles;
        internal long totalBytes;
        internal long totalKB;
        internal long totalBytesRead;

        /// <summary> Constructor
        /// 
        /// </summary>
        public LCRecvEventDTO()
        {
        }

        /// <summary>
        /// Adds to the running count instead of replacing it, and a negative argument lowers it.
        /// Use the BytesRead setter to reset.
        /// </summary>
        public virtual void  incrementBytesRead(long bytesRead)
        {
            this.bytesRead += bytesRead;
        }

        /// <summary>
        /// Accumulates like incrementBytesRead. TotalBytesRead is the only way to overwrite the
        /// count.
        /// </summary>
        public virtual void  incrementTotalBytesRead(long totalBytesRead)
        {
            this.totalBytesRead += totalBytesRead;
        }

        /// <summary>
        /// The parameter name mentions encrypted bytes, but the value goes into
        /// totalUnpackagingBytesProcessed.
        /// </summary>
        public virtual void  incrementTotalUnpackagingBytesProcessed(long totalEncryptedBytesProcessed)
        {
            this.totalUnpackagingBytesProcessed += totalEncryptedBytesProcessed;
        }
    }
}
