namespace com.zenrivex.listener.client
{
	using System;
	using System.Net;
	using com.zenrivex.common.entity.listener.dto;
	using ClientRequestDTO = com.zenrivex.listener.dto.ClientRequestDTO;
	using ListenerResponseDTO = com.zenrivex.listener.dto.ListenerResponseDTO;
	using FileProcessHandler = com.zenrivex.common.transfer.FileProcessHandler;
	using CRCMismatchException = com.zenrivex.common.transfer.exception.CRCMismatchException;
	using FileNotFoundOnServerException = com.zenrivex.common.transfer.exception.FileNotFoundOnServerException;
	using ListenerUnavailableException = com.zenrivex.common.transfer.exception.ListenerUnavailableException;
	using TransferCancelledException = com.zenrivex.common.transfer.exception.TransferCancelledException;
	using TransferFailedException = com.zenrivex.common.transfer.exception.TransferFailedException;

	/// <summary>  A client for interacting with a listener.
	/// 
	/// </summary>
	public class TransferClient
	{
		/// <summary>
		/// Each operation that retries is tried once and then up to this many more times, sleeping
		/// one second before each retry. That is at most 6 attempts and about 5 seconds of waiting.
		/// </summary>
		private const int MAX_RETRY_COUNT = 5;
		/// <summary>
		/// When this is not null, getListenerClient uses HTTPClient for every request, whatever the
		/// listener's FirewallSafe flag says.
		/// </summary>
		private System.String proxyHost;
		/// <summary>
		/// This only records which constructor was used. getListenerClient checks proxyHost, not
		/// this flag, so setting it alone does not change the transport.
		/// </summary>
		public bool ProxyDetected
		{
			get
			{
				return proxyDetected;
			}
			
			set
			{
				this.proxyDetected = value;
			}
			
		}
		private bool proxyDetected;

		/// <summary>
		/// Creates a new <code>TransferClient</code> for interacting with a
		/// listener
		/// </summary>
		public TransferClient()
		{
			// no proxy detected - connect natively
			this.proxyDetected = false;
		}
		
		public TransferClient(System.String proxyHost, int proxyPort) : this()
		{
			this.proxyHost = proxyHost;
			// This is set after this() has run, so it overrides the false set there.
			proxyDetected = true;
		}
		
		/// <summary> Sends a file to a listener.
		/// 
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="fileHandle">the file to send
		/// </param>
		/// <param name="transactionId">the session id on the listener
		/// </param>
		/// <param name="fileProcessHandler">event handler to the processing of the file
		/// </param>
		/// <param name="crc">crc value for the file
		/// </param>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		public virtual void  sendFile(ListenerDTO listenerDTO, System.IO.FileInfo fileHandle, System.String transactionId, long crc, FileProcessHandler fileProcessHandler)
		{
			sendFile(listenerDTO, fileHandle, transactionId, crc, fileProcessHandler, 0);
		}
		
		/// <summary>
		/// There are three steps: ask how much of the file already arrived, upload from that
		/// offset, then have the listener check the CRC. An IOException from any step reaches the
		/// outer catch and restarts all three steps, so a retry resumes from the listener's new
		/// size and not from zero.
		/// </summary>
		private void  sendFile(ListenerDTO listenerDTO, System.IO.FileInfo fileHandle, System.String transactionId, long crc, FileProcessHandler fileProcessHandler, int retryCount)
		{
			long fileSize = 0;
			ClientRequestDTO requestDTO;
			ListenerResponseDTO responseDTO;
			
			
			try
			{
				try
				{
					requestDTO = new ClientRequestDTO();
					// Asking for the size first lets an interrupted upload resume. For example, if
					// the listener holds 4096 bytes of a 10000-byte file, the upload starts
					// writing at 4096.
					requestDTO.Operation = ClientRequestDTO.GET_FILESIZE_ON_SERVER;
					requestDTO.TransactionId = transactionId;
					requestDTO.FileName = fileHandle.Name;
					
					// A new client is built for every request, so no connection state carries over
					// between steps or retries.
					responseDTO = getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
					fileSize = responseDTO.FileSizeOnServer;
					//for firewall safe, do an immediate inform to writer
					if (fileSize > 0)
					{
						getListenerClient(listenerDTO, null).fileProcessCallback(fileProcessHandler, fileSize);
					}
				}
				catch (TransferCancelledException e)
				{
					// These are rethrown unchanged so the System.Exception catch below does not
					// wrap them. Since they are not IOExceptions, they are not retried.
					throw e;
				}
				catch (ListenerUnavailableException e)
				{
					throw e;
				}
				catch (System.IO.IOException e)
				{
					// This is wrapped as an IOException again so it still reaches the outer retry
					// catch.
					System.IO.IOException ioException = new System.IO.IOException("Unable to retrieve file size from listener", e);
					throw ioException;
				}
				catch (System.Exception e)
				{
					// Anything else becomes TransferFailedException, which the outer catch does
					// not handle, so it ends the transfer without a retry.
					TransferFailedException transferFailedException = new TransferFailedException(e.Message, e);
					throw transferFailedException;
				}
				
				// send file to listener
				try
				{
					requestDTO = new ClientRequestDTO();
					requestDTO.Operation = ClientRequestDTO.UPLOAD_FILE;
					// The write offset is the listener's current size, while FileSize below is the
					// full local length, so the listener knows how much is still to come.
					requestDTO.FileWritePosition = fileSize;
					requestDTO.TransactionId = transactionId;
					requestDTO.FileName = fileHandle.Name;
					requestDTO.FileSize = SupportClass.FileLength(fileHandle);
					requestDTO.Crc = crc;
					
				
					getListenerClient(listenerDTO, fileProcessHandler).sendFileToListener(requestDTO, fileHandle, fileSize);
				}
				catch (TransferCancelledException e)
				{
					throw e;
				}
				catch (ListenerUnavailableException e)
				{
					throw e;
				}
				catch (CRCMismatchException e)
				{
					throw e;
				}
				catch (System.IO.IOException e)
				{
					System.IO.IOException ioException = new System.IO.IOException("Unable to write to listener", e);
					throw ioException;
				}
				catch (System.Exception e)
				{
					throw new TransferFailedException(e.Message);
				}
				try
				{
					// The return value is not used. A mismatch arrives as CRCMismatchException and
					// is rethrown below without a retry.
					crcCheck(listenerDTO, fileHandle.Name, transactionId, crc);
				}
				catch (System.IO.IOException e)
				{
					System.IO.IOException ioException = new System.IO.IOException("Unable to retrieve file size from listener", e);
					throw ioException;
				}
				catch (ListenerUnavailableException e)
				{
					throw e;
				}
				catch (CRCMismatchException e)
				{
					throw e;
				}
				catch (System.Exception e)
				{
					TransferFailedException transferFailedException = new TransferFailedException(e.Message, e);
					throw transferFailedException;
				}
			}
			catch (System.IO.IOException e)
			{
				if (retryCount < MAX_RETRY_COUNT)
				{
					// Each retry recurses with retryCount + 1 and adds a stack frame. Because the
					// size query is repeated, the retry continues from whatever the listener kept.
					System.Threading.Thread.Sleep(1000);
					System.Console.Out.WriteLine("**************RETRYING LISTENER SEND*******************");
					sendFile(listenerDTO, fileHandle, transactionId, crc, fileProcessHandler, ++retryCount);
				}
				else
				{
					System.Console.Out.WriteLine("**************TOO MANY RETRIES*******************");
					SupportClass.WriteStackTrace(e, System.Console.Error);
					
					// After MAX_RETRY_COUNT retries the last IOException is kept as the cause.
					TransferFailedException transferFailedException = new TransferFailedException("Transfer failed - exceeded retry attempts", e);
					throw transferFailedException;
				}
			}
		}
		
		/// <summary> Checks for the existence of a file on the listener.
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="fileName">the file to check for crc.
		/// </param>
		/// <param name="transactionId">the transaction Id
		/// </param>
		/// <param name="crc">the crc value to check against
		/// </param>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		/// <throws>  FileNotFoundOnServerException thrown in the file is not found </throws>
		/// <summary> in the specified location.
		/// </summary>
		private bool crcCheck(ListenerDTO listenerDTO, System.String fileName, System.String transactionId, long crc)
		{
			// This returns true or throws. It never returns false, so callers rely on the
			// exceptions.
			bool crcMatch = false;
			ClientRequestDTO requestDTO;
			ListenerResponseDTO responseDTO;
			
			
			// communicate with the listener
			try
			{
				requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.CRC_CHECK;
				requestDTO.TransactionId = transactionId;
				requestDTO.FileName = fileName;
				requestDTO.Crc = crc;
			
				responseDTO = getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
				
				// Existence is checked before the CRC flag, so a missing file is reported as not
				// found rather than as a mismatch.
				if (!responseDTO.FileExists)
				{
					throw new FileNotFoundOnServerException("File ./" + transactionId + "/" + fileName + " not found on " + listenerDTO.Ip + ":" + listenerDTO.Port);
				}
				
				if (responseDTO.CrcMatch)
				{
					crcMatch = true;
				}
				else
				{
					throw new CRCMismatchException("CRC check failed for file " + fileName);
				}
			}
			catch (FileNotFoundOnServerException e)
			{
				throw e;
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (CRCMismatchException e)
			{
				throw e;
			}
			catch (System.IO.IOException e)
			{
				// This is wrapped as an IOException so that sendFile's outer catch treats it as
				// retryable.
				System.IO.IOException ioException = new System.IO.IOException("Unable to write crc check request to listener", e);
				throw ioException;
			}
			catch (System.Exception e)
			{
				throw new TransferFailedException(e.Message);
			}
			return crcMatch;
		}
		
		
		/// <summary>
		/// Does 2 things:
		/// 1. Checks for the existence of the file we are downloading on the listener.
		/// 2. During the check, we open the file which will cause an exception to be
		/// thrown if the file is currently being copied to its final resting place.
		/// </summary>
		/// <param name="listenerDTO"></param>
		/// <param name="fileName"></param>
		/// <param name="transactionId"></param>
		/// <returns></returns>
		private bool fileExistsCheck(ListenerDTO listenerDTO, System.String fileName, System.String transactionId)
		{
			// This returns true or throws, and it never returns false. The listener opening the
			// file is what makes a file still being copied fail here.
			bool existsCheck = false;
			ClientRequestDTO requestDTO;
			ListenerResponseDTO responseDTO;
			// communicate with the listener
			try
			{
				requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.FILE_EXISTS_CHECK;
				requestDTO.TransactionId = transactionId;
				requestDTO.FileName = fileName;
				
				responseDTO = getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
				if (!responseDTO.FileExists)
				{
					throw new FileNotFoundOnServerException("File ./" + transactionId + "/" + fileName + " not found on " + listenerDTO.Ip + ":" + listenerDTO.Port);
				}
				else
				{
					existsCheck = true;
				}
			}
			catch (FileNotFoundOnServerException e)
			{
				throw e;
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (System.IO.IOException e)
			{
				System.IO.IOException ioException = new System.IO.IOException("Unable to write crc check request to listener.", e);
				throw ioException;
			}
			catch (System.Exception e)
			{
				throw new TransferFailedException(e.Message);
			}
			return existsCheck;
		}
		
		/// <summary>
		/// Copies the file to a new temporary file on the listener.
		/// </summary>
		/// <param name="listenerDTO"></param>
		/// <param name="sourceFile"></param>
		/// <param name="transactionId"></param>
		/// <returns></returns>
		/// <throws>  ZenriVexException </throws>
		public virtual System.String copyFile(ListenerDTO listenerDTO, System.String sourceFile, System.String transactionId)
		{
			return copyFile(listenerDTO, sourceFile, transactionId, 0);
		}
		
		/// <summary>  Copies the file to a new temporary file on the listener.
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="sourceFile">the file to copy
		/// </param>
		/// <param name="transactionId">the session id on the listener
		/// </param>
		/// <returns> the folder and file name output
		/// </returns>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		/// <throws>  FileNotFoundOnServerException </throws>
		/// <summary> 
		/// </summary>
		private System.String copyFile(ListenerDTO listenerDTO, System.String sourceFile, System.String transactionId, int retryCount)
		{
			// This retries only on IOException. Not-found and unavailable errors go straight to
			// the caller.
			System.String newFile = null;
			
			ClientRequestDTO requestDTO;
			ListenerResponseDTO responseDTO;
			// communicate with the listener
			try
			{
				requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.COPY_FILE;
				requestDTO.TransactionId = transactionId;
				requestDTO.FileName = sourceFile;
			
				responseDTO = getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
				
				if (!responseDTO.FileExists)
				{
					throw new FileNotFoundOnServerException("File ./" + transactionId + "/" + sourceFile + " not found on " + listenerDTO.Ip + ":" + listenerDTO.Port);
				}
				else
				{
					// This is the name of the copy the listener created, which the caller uses for
					// later requests in the same transaction.
					newFile = responseDTO.NewFileName;
				}
			}
			catch (FileNotFoundOnServerException e)
			{
				throw e;
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (System.IO.IOException e)
			{
				if (retryCount < MAX_RETRY_COUNT)
				{
					System.Threading.Thread.Sleep(1000);
					System.Console.Out.WriteLine("**************RETRYING LISTENER COPYFILE*******************");
					newFile = copyFile(listenerDTO, sourceFile, transactionId, ++retryCount);
				}
				else
				{
					System.Console.Out.WriteLine("**************TOO MANY RETRIES*******************");
					SupportClass.WriteStackTrace(e, System.Console.Error);
					
					TransferFailedException transferFailedException = new TransferFailedException("Unable to write crc check request to listener.", e);
					throw transferFailedException;
				}
			}
			catch (System.Exception e)
			{
				TransferFailedException transferFailedException = new TransferFailedException(e.Message, e);
				throw transferFailedException;
			}
			return newFile;
		}
		
		/// <summary>  Deletes the file on the listener.
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="fileToDelete">the file to delete
		/// </param>
		/// <param name="transactionId">the session id on the listener
		/// </param>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		public virtual void  deleteFile(ListenerDTO listenerDTO, System.String fileToDelete, System.String transactionId)
		{
			deleteFile(listenerDTO, fileToDelete, transactionId, 0);
		}
		
		/// <summary>  Deletes the file on the listener.
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="fileToDelete">the file to delete
		/// </param>
		/// <param name="transactionId">the session id on the listener
		/// </param>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		private void  deleteFile(ListenerDTO listenerDTO, System.String fileToDelete, System.String transactionId, int retryCount)
		{
			// The response is ignored, so only transport failures are reported to the caller.
			ClientRequestDTO requestDTO;
			// communicate with the listener
			try
			{
				requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.DELETE_FILES;
				requestDTO.TransactionId = transactionId;
				requestDTO.FileName = fileToDelete;
			
				getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (System.IO.IOException e)
			{
				if (retryCount < MAX_RETRY_COUNT)
				{
					System.Threading.Thread.Sleep(1000);
					System.Console.Out.WriteLine("**************RETRYING LISTENER DELETEFILE*******************");
					deleteFile(listenerDTO, fileToDelete, transactionId, ++retryCount);
				}
				else
				{
					System.Console.Out.WriteLine("**************TOO MANY RETRIES*******************");
					SupportClass.WriteStackTrace(e, System.Console.Error);
					
					TransferFailedException transferFailedException = new TransferFailedException("Unable to write crc check request to listener.", e);
					throw transferFailedException;
				}
			}
			catch (System.Exception e)
			{
				TransferFailedException transferFailedException = new TransferFailedException(e.Message, e);
				throw transferFailedException;
			}
		}
		
		/// <summary>  Gets a file from the listener.
		/// 
		/// </summary>
		/// <param name="listenerDTO">the <code>ListenerDTO</code> object which contains information
		/// about the receiving listener
		/// </param>
		/// <param name="fileHandle">the file to write in to
		/// </param>
		/// <param name="tmpFileNameOnServer">the file to obtain
		/// </param>
		/// <param name="transactionId">the transaction id on the listener
		/// </param>
		/// <param name="fileSize">the size of the file on the listener
		/// </param>
		/// <param name="fileCRC">crc value for the file
		/// </param>
		/// <throws>  ZenriVexException thrown if an error occur that is either </throws>
		/// <summary>        not recoverable or retries are exhausted
		/// </summary>
		/// <param name="fileProcessHandler">handler for processing file
		/// </param>
		/// <throws>  IOException </throws>
		public virtual void  getFile(ListenerDTO listenerDTO, System.IO.FileInfo fileHandle, System.String tmpFileNameOnServer, System.String transactionId, long fileSize, long fileCRC, FileProcessHandler fileProcessHandler)
		{
			
			getFile(listenerDTO, fileHandle, tmpFileNameOnServer, transactionId, fileSize, fileCRC, fileProcessHandler, 0);
		}
		
		/// <summary>
		/// The download resumes where the local file ends. Each retry reads the local length again,
		/// so bytes written before a failure are not fetched twice.
		/// </summary>
		private void  getFile(ListenerDTO listenerDTO, System.IO.FileInfo fileHandle, System.String tmpFileNameOnServer, System.String transactionId, long fileSize, long fileCRC, FileProcessHandler fileProcessHandler, int retryCount)
		{
			ClientRequestDTO requestDTO;
			// communicate with the listener
			try
			{
				// confirm the file is there to get
				fileExistsCheck(listenerDTO, tmpFileNameOnServer, transactionId);
				
				requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.DOWNLOAD_FILE;
				// For example, if 2048 bytes are already on disk, the listener is asked to send
				// from offset 2048.
				requestDTO.FileReadPosition = SupportClass.FileLength(fileHandle);
				requestDTO.TransactionId = transactionId;
				requestDTO.FileName = tmpFileNameOnServer;
			
				getListenerClient(listenerDTO, fileProcessHandler).getFileFromListener(requestDTO, fileHandle, fileSize, fileCRC);
			}
			catch (TransferCancelledException e)
			{
				throw e;
			}
			catch (TransferFailedException e)
			{
				// This is rethrown directly so the System.Exception catch below does not wrap it
				// in a second TransferFailedException.
				throw e;
			}
			catch (FileNotFoundOnServerException e)
			{
				throw e;
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (CRCMismatchException e)
			{
				throw e;
			}
			catch (System.IO.IOException e)
			{
				if (retryCount < MAX_RETRY_COUNT)
				{
					
					System.Threading.Thread.Sleep(1000);
					System.Console.Out.WriteLine("**************RETRYING LISTENER GET*******************");
					getFile(listenerDTO, fileHandle, tmpFileNameOnServer, transactionId, fileSize, fileCRC, fileProcessHandler, ++retryCount);
				}
				else
				{
					System.Console.Out.WriteLine("**************TOO MANY RETRIES*******************");
					SupportClass.WriteStackTrace(e, System.Console.Error);
					
					TransferFailedException transferFailedException = new TransferFailedException("Transfer failed - exceeded retry attempts", e);
					
					throw transferFailedException;
				}
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, System.Console.Error);
				TransferFailedException transferFailedException = new TransferFailedException(e.Message, e);
				throw transferFailedException;
			}
		}
		
		
		/// <summary>
		/// Pings a <code>ListenerDTO</code> object
		/// </summary>
		/// <param name="listenerDTO"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		/// <throws>  ZenriVexException </throws>
		public virtual long ping(ListenerDTO listenerDTO, int timeout)
		{
			// The result is the elapsed time in DateTime ticks of 100 ns. For example, a 250 ms
			// round trip returns 2,500,000. Every failure becomes ListenerUnavailableException and
			// nothing is retried.
			long pingTime = 0;
			try
			{
				long startTime = System.DateTime.Now.Ticks;

				// communicate with the listener
				ClientRequestDTO requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.PING;
				
				// The timeout is applied only to this request.
				getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO, timeout);

				long endTime = System.DateTime.Now.Ticks;

				pingTime = endTime - startTime;
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (System.IO.IOException)
			{
				throw new ListenerUnavailableException("Unable to write ping request to listener.\nPlease check your internet connection and try again.");
			}
			catch (System.Net.WebException e)
			{
				Console.WriteLine(e.Status);
				Console.WriteLine(e.Response);
				Console.WriteLine(e.ToString());
				throw new ListenerUnavailableException("Unable to write ping request to listener.");
			}
			catch (System.Exception e)
			{
				throw new ListenerUnavailableException(e.Message);
			}
			return pingTime;
		}

		/// <summary>
		/// Checks whether there are any open sockets on the listener. If there are, it will
		/// throw the appropriate exception
		/// </summary>
		/// <param name="listenerDTO"></param>
		/// <throws>  ZenriVexException </throws>
		public virtual void  checkOpenSockets(ListenerDTO listenerDTO)
		{
			// The response is ignored. Open sockets can only be reported by sendRequestToListener
			// throwing, and every failure is mapped to ListenerUnavailableException.
			try
			{
				// communicate with the listener
				ClientRequestDTO requestDTO = new ClientRequestDTO();
				requestDTO.Operation = ClientRequestDTO.GET_OPEN_SOCKETS;
				
				getListenerClient(listenerDTO, null).sendRequestToListener(requestDTO);
			}
			catch (ListenerUnavailableException e)
			{
				throw e;
			}
			catch (System.IO.IOException)
			{
				throw new ListenerUnavailableException("Unable to write ping request to listener.");
			}
			catch (System.Exception e)
			{
				throw new ListenerUnavailableException(e.Message);
			}
		}
		
		/// <summary>
		/// HTTPClient is used when the listener is marked firewall-safe or a proxy host is set.
		/// Otherwise NIOClient connects directly.
		/// </summary>
		private ListenerClient getListenerClient(ListenerDTO listenerDTO, FileProcessHandler fileProcessHandler)
		{
			ListenerClient client = null;
			
			// The cast to object makes this a plain reference check against null.
			if (listenerDTO.FirewallSafe || (System.Object) proxyHost != null)
			{
				client = new HTTPClient(listenerDTO, fileProcessHandler);
			}
			else
			{
				client = new NIOClient(listenerDTO, fileProcessHandler);
			}
			
			return client;
		}
	}
}
