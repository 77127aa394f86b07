/*
 * Forms the base for clients that exchange requests and files with a listener. The transfer
 * methods are left to subclasses. Shared helpers compute a file's CRC, report progress through a
 * FileProcessHandler, close streams while ignoring IO errors, and percent-escape three characters
 * in a request string.
 */
using System;
using System.IO;
using com.zenrivex.common.application.util;
using com.zenrivex.common.transfer;
using com.zenrivex.common.transfer.exception;
using com.zenrivex.listener.dto;

namespace com.zenrivex.listener.client
{
	
	public abstract class ListenerClient
	{
		public abstract ListenerResponseDTO sendRequestToListener(ClientRequestDTO request);
		
		public abstract ListenerResponseDTO sendRequestToListener(ClientRequestDTO request, int timeout);
		
		public abstract void  sendFileToListener(ClientRequestDTO request, FileInfo fileHandle, long filePosition);
		
		public abstract void  getFileFromListener(ClientRequestDTO request, FileInfo fileHandle, long fileSize, long fileCRC);

		public virtual FileProcessHandler FileProcessHandler
		{
			set
			{
				this.fileProcessHandler = value;
			}

			get
			{
				return fileProcessHandler;
			}

		}
		
		protected bool clay = false;
		protected System.String claysIP = "10.1.1.33";
		protected int claysPort = 8002;
		/// <summary>
		/// Stored through the FileProcessHandler property; fileProcessCallback uses its own
		/// parameter rather than this field.
		/// </summary>
		protected internal FileProcessHandler fileProcessHandler;
		
		/// <summary> Calculate the CRC of a file</summary>
		/// <param name="fis">
		/// </param>
		protected internal static long calcCRC(FileStream fis)
		{
			CRC32 crc = null;
			try
			{
				crc = new CRC32();
				// Reads the stream in 47 KB chunks from its current position to the end; the
				// stream is not rewound first.
				byte[] fileBytes = new byte[47 * 1024];
				long fileBytesLen = 0;
				int readBytesLen = 0;
				while ((readBytesLen = fis.Read(fileBytes, 0, fileBytes.Length)) > 0)
				{
					crc.Update(fileBytes, 0, readBytesLen);
					fileBytesLen += readBytesLen;
				}
			}
			catch (System.Exception ex)
			{
				// Any read or CRC error is rethrown as TransferFailedException, carrying only the
				// original message.
				throw new TransferFailedException("Exception while calculating CRC: " + ex.Message);
			}
			return crc.GetValue();
		}
		
		/// <summary>
		/// Does nothing when the handler is null.
		/// </summary>
		public virtual void  fileProcessCallback(FileProcessHandler fileProcessHandler, long bytesTransferred)
		{
			try
			{
				if (fileProcessHandler != null)
				{
					// The count must be stored before the call, because bytesProcessed
					// implementations read it from the property.
					fileProcessHandler.BytesProcessed = bytesTransferred;
					fileProcessHandler.bytesProcessed();
				}
			}
			catch (TransferCancelledException e)
			{
				// Cancellation propagates so the caller stops the transfer.
				throw e;
			}
			catch (System.Exception ex)
			{
				// Other handler errors are printed to standard error and swallowed, so the
				// transfer continues.
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}

		protected internal virtual void  closeFileChannel(FileStream fileChannel)
		{
			if (fileChannel != null)
			{
				try
				{
					// An IOException on close is ignored.
					fileChannel.Close();
				}
				catch (System.IO.IOException)
				{
				}
			}
		}
		
		protected internal virtual void  closeInputStream(Stream is_Renamed)
		{
			if (is_Renamed != null)
			{
				try
				{
					is_Renamed.Close();
					is_Renamed = null;
				}
				catch (System.IO.IOException)
				{
				}
			}
		}

		/// <summary>  fix encoding issues w Chilkat 1.4.9/1.4.8, which double encodes some characters
		/// 
		/// </summary>
		protected System.String encodeURL(System.String request)
		{
			// The plus sign is escaped first, then the equals sign and the slash; for example,
			// "a+b=c/d" becomes "a%2Bb%3Dc%2Fd". Other characters, including "%", are left
			// unchanged.
			System.String encodedRequest = request.Replace("+", "%2B");
			encodedRequest = encodedRequest.Replace("=", "%3D");
			encodedRequest = encodedRequest.Replace("/", "%2F");
			return (encodedRequest);
		}
	}
}
