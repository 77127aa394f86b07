using System;
using LCRecvEventDTO = com.zenrivex.api.transfer.dto.LCRecvEventDTO;
using LCSendEventDTO = com.zenrivex.api.transfer.dto.LCSendEventDTO;
namespace com.zenrivex.api.transfer
{
	
	/// <summary>default implementation of the event-handling methods for the send and receive facilities</summary>
	public class DefaultEventHandler : LCSendHandler, LCRecvHandler
	{
        /// <summary>
        /// Every callback here returns 0, so this handler never asks to abort. Receive and decrypt
        /// events print to the console, as does send progress; the other send events stay silent.
        /// Override the virtual methods to change either behaviour.
        /// </summary>
        public DefaultEventHandler()
		{
		}
		
		/// <summary>callback for unpackaging status events</summary>
		/// <param name="LCRecvEventDTO">contains the LCPackaging instance that this event originated from and calculated bytes to be read
		/// </param>
		public virtual int unpackagingStatus(LCRecvEventDTO lcRecvEventDTO)
		{
			// Silent, unlike the start and end decrypt events around it.
			return 0;
		}
		
		/// <summary>callback to determine bytes read for temp file CRC</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int tempFileCRCStatus(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback for packaging status events</summary>
		/// <param name="LCSendEventDTO">contains the LCPackaging instance that this event originated from and calculated bytes to be read
		/// </param>
		public virtual int packagingStatus(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that decrypt to temp file has ended</summary>
		/// <param name="LCRecvEventDTO">contains the LCPackaging instance that this event originated from
		/// </param>
		public virtual int endUnpackaging(LCRecvEventDTO lcRecvEventDTO)
		{
			System.Console.Out.WriteLine("end decrypt file ...");
			return 0;
		}
		
		/// <summary>callback to indicate that encrypt to temp file has ended</summary>
		/// <param name="LCSendEventDTO">contains the LCPackaging instance that this event originated from
		/// </param>
		public virtual int endPackaging(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that temp file CRC has ended</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int endTempFileCRC(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that file CRC has ended</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int endFileCRC(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that a file has ended during receive</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from</param>
		public virtual int endReceiveFile(LCRecvEventDTO lcRecvEventDTO)
		{
			System.Console.Out.WriteLine("end receive file ...");
			return 0;
		}
		
		/// <summary>callback to indicate that a receive has ended</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from</param>
		public virtual int endReceivePackage(LCRecvEventDTO lcRecvEventDTO)
		{
			System.Console.Out.WriteLine("end receive pkg ...");
			return 0;
		}
		
		/// <summary>callback to indicate that send has ended</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		public virtual int endSendFile(LCSendEventDTO lcSendEventDTO)
		{
			// The send start and end callbacks print nothing; only sendFileStatus reports send
			// progress.
			return 0;
		}
		
		/// <summary>callback to indicate that a file has ended</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		public virtual int endSendPackage(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to determine bytes read for file CRC</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int fileCRCStatus(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to determine bytes read for receive</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from
		/// and bytes read since the last time
		/// </param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int receiveFileStatus(LCRecvEventDTO lcRecvEventDTO)
		{
			// Requires LCRecvFileDTO to be non-null. FileName and FileSize describe the current
			// file, while TotalBytesRead and TotalBytes span the whole package.
			System.Console.Out.WriteLine("recv file: " + lcRecvEventDTO.LCRecvFileDTO.FileName + "  bytes = " + lcRecvEventDTO.BytesRead + " of total = " + lcRecvEventDTO.LCRecvFileDTO.FileSize + "  totalbytes: " + lcRecvEventDTO.TotalBytesRead + " of grandtotal: " + lcRecvEventDTO.TotalBytes);
			return 0;
		}
		
		/// <summary>callback to determine bytes read for send</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from
		/// and bytes sent since the last time
		/// </param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int sendFileStatus(LCSendEventDTO lcSendEventDTO)
		{
			long transSize = lcSendEventDTO.LCSendFileDTO.FileSize;
			// When a temp file exists, the total shown is its length, read through
			// SupportClass.FileLength, in place of FileSize. For example, a 1000-byte file with a
			// 1040-byte temp file prints "of total = 1040".
			if (lcSendEventDTO.LCSendFileDTO.TempFile != null)
				transSize = SupportClass.FileLength(lcSendEventDTO.LCSendFileDTO.TempFile);
			// The name printed is still the original file's, even when the total comes from the
			// temp file. Requires LCSendFileDTO and its File to be non-null.
			System.Console.Out.WriteLine("send file: " + lcSendEventDTO.LCSendFileDTO.File.Name + "  bytes = " + lcSendEventDTO.BytesRead + " of total = " + transSize + "  totalbytes: " + lcSendEventDTO.TotalBytesRead + " of grandtotal: " + lcSendEventDTO.TotalBytes);
			return 0;
		}
		
		/// <summary>callback to indicate that decrypt to temp file is about to begin</summary>
		/// <param name="LCRecvEventDTO">contains the LCPackaging instance that this event originated from
		/// </param>
		public virtual int startUnpackaging(LCRecvEventDTO lcRecvEventDTO)
		{
			// Decrypt start and end print, while encrypt start and end stay silent.
			System.Console.Out.WriteLine("start decrypt file ...");
			return 0;
		}
		
		/// <summary>callback to indicate that encrypt to temp file is about to begin</summary>
		/// <param name="LCSendEventDTO">contains the LCPackaging instance that this event originated from
		/// </param>
		public virtual int startPackaging(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that temp file CRC is about to begin</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int startTempFileCRC(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that file CRC is about to begin</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		/// <returns>0 to continue, -1 to abort</returns>
		public virtual int startFileCRC(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that a file is about to begin during receive</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from</param>
		public virtual int startReceiveFile(LCRecvEventDTO lcRecvEventDTO)
		{
			System.Console.Out.WriteLine("start receive file ...");
			return 0;
		}
		
		/// <summary>callback to indicate that a receive is about to begin</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from</param>
		public virtual int startReceivePackage(LCRecvEventDTO lcRecvEventDTO)
		{
			System.Console.Out.WriteLine("start receive pkg ...");
			return 0;
		}
		
		/// <summary>callback to indicate that send is about to begin</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		public virtual int startSendFile(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}
		
		/// <summary>callback to indicate that a file is about to begin</summary>
		/// <param name="LCSendEventDTO">contains the LCTransfer instance that this event originated from</param>
		public virtual int startSendPackage(LCSendEventDTO lcSendEventDTO)
		{
			return 0;
		}

		/// <summary> callback overwrite file during receive</summary>
		/// <param name="LCRecvEventDTO">contains the LCReceiver instance that this event originated from</param>
        public virtual int overwriteFile(LCRecvEventDTO lcRecvEventDTO)
        {
            // Silent and returns 0 like the rest; the event is not inspected.
            return 0;
        }
	}
}
