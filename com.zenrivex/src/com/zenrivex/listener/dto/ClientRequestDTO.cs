/*
 * Describes one client request to the file listener: an operation code, transaction and file
 * identifiers, read and write offsets, size, checksum and an HTTP flag. Properties expose each
 * field. ToQueryString flattens every field except the delete list into one delimited line. The
 * fields are internal, so code in the same assembly can set them directly without going through
 * the properties.
 */
using System;
using System.Collections;
using System.Text;


namespace com.zenrivex.listener.dto
{	
	public class ClientRequestDTO
	{
		/*operation codes - client and server daemon must match*/
		public static int UPLOAD_FILE = 1;
		public static int DOWNLOAD_FILE = 2;
		public static int GET_FILESIZE_ON_SERVER = 3;
		public static int CRC_CHECK = 4;
		public static int FILE_EXISTS_CHECK = 5;
		public static int PING = 6;
		public static int GET_OPEN_SOCKETS = 7;
		public static int COPY_FILE = 8;
        public static int DELETE_FILES = 9;

		/*the attributes set on the specific request*/
		internal int operation;
		internal System.String transactionId;
		internal System.String fileName;
		internal long fileReadPosition;
		internal long fileWritePosition;
		internal long fileSize;
		internal long crc;
		internal bool isHttp_Renamed_Field;
		internal System.Collections.ArrayList filesToDelete;

		public virtual int Operation
		{
			get
			{
				return this.operation;
			}
			
			set
			{
				this.operation = value;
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
		
		public virtual long FileWritePosition
		{
			get
			{
				return fileWritePosition;
			}
			
			set
			{
				this.fileWritePosition = value;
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
		public virtual long FileReadPosition
		{
			get
			{
				return fileReadPosition;
			}
			
			set
			{
				this.fileReadPosition = value;
			}
		}
        public virtual System.Collections.ArrayList FilesToDelete
        {
            get
            {
                return filesToDelete;
            }

            set
            {
                this.filesToDelete = value;
            }
        }
        /// <summary>
        /// Http and IsHttp split one flag into two properties: read it through Http and write it
        /// through IsHttp.
        /// </summary>
        public virtual bool Http
        {
            get
            {
                return isHttp_Renamed_Field;
            }
        }
        public virtual bool IsHttp
        {
            set
            {
                this.isHttp_Renamed_Field = value;
            }
        }


        /// <summary>
        /// Writes the fields in a fixed order: operation, transactionId, fileName, read position,
        /// write position, size, crc, HTTP flag. They are joined by the three-character delimiter,
        /// and filesToDelete is left out. A null string becomes the literal text null. For example,
        /// a PING with transaction t1, no file and zeros gives
        /// 6|:&gt;t1|:&gt;null|:&gt;0|:&gt;0|:&gt;0|:&gt;0|:&gt;false.
        /// </summary>
        public System.String ToQueryString()
        {
            StringBuilder result = new StringBuilder();

            String delim = "|:>";
            result.Append(this.operation);
            result.Append(delim);
            result.Append((transactionId == null ? "null" : transactionId));
            result.Append(delim);
            result.Append((fileName == null ? "null" : fileName));
            result.Append(delim);
            result.Append(this.fileReadPosition);
            result.Append(delim);
            result.Append(this.fileWritePosition);
            result.Append(delim);
            result.Append(this.fileSize);
            result.Append(delim);
            result.Append(this.crc);
            result.Append(delim);
            // Writes lowercase true or false explicitly, because appending the bool directly would
            // give True or False.
            result.Append(isHttp_Renamed_Field ? "true" : "false");

            return result.ToString();
        }
	}
}
