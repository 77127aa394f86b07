/*
 * Talks to a listener over HTTP 1.0. Every call turns a ClientRequestDTO into a query string and
 * passes it through SecurityHelper.DES_encrypt and encodeURL. It then puts a four-digit length and
 * the result into the URL path: GET requests under /LCGT return a response stream, and POST
 * requests under /LCP carry file blocks in their bodies. An upload sends one POST per block and
 * checks a handshake after each one. A download reads one GET stream into the local file,
 * appending to a partial file if one exists, and then compares a CRC.
 */
namespace com.zenrivex.listener.client
{
	using com.zenrivex.common.entity.listener.dto;
	using com.zenrivex.common.transfer.exception;
	using SecurityHelper = com.zenrivex.common.application.util.SecurityHelper;
	using FileProcessHandler = com.zenrivex.common.transfer.FileProcessHandler;
	using ClientRequestDTO = com.zenrivex.listener.dto.ClientRequestDTO;
	using ListenerResponseDTO = com.zenrivex.listener.dto.ListenerResponseDTO;
	
	public class HTTPClient : ListenerClient
	{
		
		protected internal ListenerDTO listenerDTO;
		
		/// <summary>
		/// Milliseconds, copied onto HttpWebRequest.Timeout in writeRequest. Only GET requests read
		/// it, and POST requests keep the platform default.
		/// </summary>
		private int timeout = 50000; // 50 seconds
		
		public HTTPClient(ListenerDTO listenerDTO, FileProcessHandler fileProcessHandler)
		{
			this.listenerDTO = listenerDTO;
			this.fileProcessHandler = fileProcessHandler;
		}
		
		public override ListenerResponseDTO sendRequestToListener(ClientRequestDTO request)
		{
			ListenerResponseDTO response;
			// writeRequest has already sent the GET and received the response, so only parsing is
			// left.
			System.IO.Stream inputStream = writeRequest(request);
			response = ListenerResponseDTO.fromInputStream(inputStream);
			inputStream.Close();
			return response;
		}
		
		public override ListenerResponseDTO sendRequestToListener(ClientRequestDTO request, int timeout)
		{
			ListenerResponseDTO response;
			int origTimeout = Timeout;
			// The timeout only matters while writeRequest copies it onto the request, so it is
			// swapped in just for that call and put back before the response is parsed.
			Timeout = timeout;
			System.IO.Stream inputStream = writeRequest(request);
			// Restore the previous timeout
			Timeout = origTimeout;
			response = ListenerResponseDTO.fromInputStream(inputStream);
			inputStream.Close();
			return response;
		}
		
		public override void  sendFileToListener(ClientRequestDTO request, System.IO.FileInfo fileHandle, long filePosition)
		{
			System.IO.FileStream fileChannel = null;
			
			try
			{
				fileChannel = new System.IO.FileStream(fileHandle.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				long fileSize = fileChannel.Length;
				// A positive filePosition resumes the upload partway through. Zero or less starts
				// from the beginning.
				if (filePosition > 0)
				{
					fileChannel.Position = filePosition;
				}
				// The check uses the whole file length, so it fires even when filePosition is set.
				if (fileChannel.Length == 0L)
				{
					throw new TransferFailedException("Cannot transfer zero length file");
				}
				// Files of 1024 bytes or less go in one block. Larger files use a tenth of their
				// length plus one, then halve plus one until the block is at most 102400, all with
				// integer division. For example, 50000 bytes gives 5001, and 5000000 bytes gives
				// 500001, 250001, 125001 and finally 62501.
				long blockSize = fileChannel.Length;
				if (blockSize > 1024)
				{
					blockSize = (int) System.Math.Round((double) (blockSize / 10)) + 1;
					while (blockSize > 102400)
					{
						blockSize = (int) System.Math.Round((double) (blockSize / 2)) + 1;
					}
				}
				// Each pass sends one block, and the inner overload's read moves Position forward.
				// FileWritePosition is set first, so each POST URL carries that block's offset.
				while (fileChannel.Position < fileSize)
				{
					request.FileWritePosition = fileChannel.Position;
					this.sendFileToListener(request, fileChannel, (int) blockSize);
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				// The file is released on both success and failure.
				closeFileChannel(fileChannel);
			}
		}
		
		
		/// <summary>
		/// Sends one block as a single POST. It reads up to blockSize bytes at the current
		/// position, writes them as the body, checks the handshake in the response, and then
		/// reports the byte count to fileProcessCallback.
		/// </summary>
		private void  sendFileToListener(ClientRequestDTO request, System.IO.FileStream fileChannel, int blockSize)
		{
			
			int nRecvBytesCount = 0;
			
			long sentPositionSize = fileChannel.Position;
			
			System.Net.HttpWebRequest req = writePostRequest(request);
			
			System.IO.Stream requestStream = req.GetRequestStream();
			
			System.IO.Stream responseStream = null;
			
			byte[] byteArr = new byte[blockSize];
			
			// Read can return fewer than blockSize bytes at the end of the file, and only that
			// many bytes are written.
			nRecvBytesCount = fileChannel.Read(byteArr, 0, blockSize);
			
			requestStream.Write(byteArr, 0, nRecvBytesCount);
			requestStream.Flush();
			// The body stream is closed before GetResponse, which completes the request.
			requestStream.Close();
			
			sentPositionSize += nRecvBytesCount;
			
			System.Net.WebResponse resp = req.GetResponse();
			
			responseStream = resp.GetResponseStream();
			
			// This throws if the handshake is missing, so a rejected block ends the upload loop.
			// Its return value is not used.
			getHandshakeResponse(responseStream);
			responseStream.Close();
			fileProcessCallback(fileProcessHandler, nRecvBytesCount);
		}
		
		public override void  getFileFromListener(ClientRequestDTO request, System.IO.FileInfo fileHandle, long fileSize, long fileCRC)
		{
			System.IO.FileStream fileChannel = null;
			System.IO.Stream inputStream = null;
			System.IO.FileStream existingFileChannel = null;
			
			try
			{
				// The GET is sent before the local file is opened, so a failed request leaves an
				// existing partial file untouched.
				inputStream = writeRequest(request);
				long alreadyWritten = 0;
				
				if (fileHandle.Exists)
				{
					alreadyWritten = fileHandle.Length;
				}
				// A non-empty existing file is treated as already partly received. It is opened
				// for append, and its length counts toward the total.
				if (alreadyWritten > 0)
				{
					fileChannel = new System.IO.FileStream(fileHandle.FullName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
				}
				else
				{
					fileChannel = new System.IO.FileStream(fileHandle.FullName, System.IO.FileMode.Create);
				}
				if (alreadyWritten > 0)
				{
					fileChannel.Position = alreadyWritten;
					// The bytes already on disk are reported once, so progress covers the whole
					// file.
					fileProcessCallback(fileProcessHandler, alreadyWritten);
				}
				// Up to 1000 bytes the buffer is the whole file. Above that it is a hundredth of
				// the file, capped at 81660. For example, 50000 gives 500, and 20000000 gives
				// 200000, which is capped to 81660.
				long bufferSize = fileSize;
				if (fileSize > 1000)
				{
					bufferSize = System.Math.Min((long) (int) System.Math.Round((double) (fileSize / 100)), 81660);
				}
				int nRecvBytes = - 1;
				long nWrittenTotalBytes = alreadyWritten;
				// The loop stops at the expected size or when Read returns 0 because the stream
				// has ended.
				while (fileChannel.Position < fileSize && nRecvBytes != 0)
				{
					// Transfer data
					byte[] b = new byte[bufferSize];
					nRecvBytes = inputStream.Read(b, 0, (int) bufferSize);
					fileChannel.Write(b, 0, nRecvBytes);
					nWrittenTotalBytes += nRecvBytes;
					fileProcessCallback(fileProcessHandler, nRecvBytes);
				}
				// The CRC is checked only on an exact size match. The file is closed and reopened
				// for reading so calcCRC sees every written byte.
				if (fileChannel.Position == fileSize && fileSize > 0)
				{
					fileChannel.Close();
					existingFileChannel = new System.IO.FileStream(fileHandle.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					long crc = com.zenrivex.listener.client.ListenerClient.calcCRC(existingFileChannel);
					if (!(crc == fileCRC))
					{
						throw new CRCMismatchException("CRC check failed for file " + fileHandle.Name);
					}
					else
					{
						existingFileChannel.Close();
					}
				}
				else
				{
					// A partial count is reported when some bytes but not all arrived. Otherwise
					// the size-mismatch message is used, which also covers a file longer than
					// expected and a fileSize of 0.
					if (fileChannel.Position < fileSize && fileChannel.Position > 0)
					{
						throw new TransferFailedException("ERROR: Partial file transfered. " + (fileChannel.Position).ToString() + "bytes out of " + fileSize.ToString() + "bytes received.");
					}
					else
					{
						throw new TransferFailedException("ERROR: Size of received file (" + (fileChannel.Position).ToString() + "bytes) does not match the expected size (" + fileSize.ToString() + "bytes).");
					}
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			finally
			{
				// Every path, including the CRC exception, releases all three streams here.
				closeFileChannel(fileChannel);
				closeFileChannel(existingFileChannel);
				closeInputStream(inputStream);
			}
		}
		
		private System.IO.Stream writeRequest(ClientRequestDTO request)
		{
			System.IO.Stream inputStream = null;
			// Both request builders mark the request as HTTP before turning it into a query
			// string.
			request.IsHttp = true;
			string requestSpec = request.ToQueryString();
			
			string encryptedRequest = SecurityHelper.DES_encrypt(requestSpec);
			
			string encodedEncryptedRequest = this.encodeURL(encryptedRequest);
			
			// The length is zero-padded to four digits, so 87 becomes "0087". Lengths above 9999
			// print with more digits.
			string requestLength = encodedEncryptedRequest.Length.ToString("0000");
			string url;
			
			// When clay is set, claysIP and claysPort replace the listener's own address.
			if (clay)
			{
				url = "http://" + claysIP + ":" + claysPort + "/LCGT" + requestLength + encodedEncryptedRequest.ToString();
			}
			else
			{
				url = "http://" + listenerDTO.Ip + ":" + listenerDTO.Port + "/LCGT" + requestLength + encodedEncryptedRequest.ToString();
			}
			
			System.Uri uri = new System.Uri(url);
			System.Net.HttpWebRequest conn = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(uri);
			conn.Timeout = Timeout;
			// With KeepAlive off and HTTP 1.0, each GET uses its own connection.
			conn.KeepAlive = false;
			conn.Method = "GET";
			conn.ProtocolVersion = System.Net.HttpVersion.Version10;
			
			// GetResponse sends the request and blocks for up to Timeout. The caller owns the
			// returned stream and must close it.
			System.Net.WebResponse resp = conn.GetResponse();
			inputStream = resp.GetResponseStream();
			
			return inputStream;
		}
		
		/// <summary>
		/// Builds the POST but does not send it. The caller writes the body and then calls
		/// GetResponse.
		/// </summary>
		private System.Net.HttpWebRequest writePostRequest(ClientRequestDTO request)
		{
			System.Net.HttpWebRequest conn = null;
			request.IsHttp = true;
			string requestSpec = request.ToQueryString();
			string encryptedRequest = SecurityHelper.DES_encrypt(requestSpec);
			string encodedEncryptedRequest = this.encodeURL(encryptedRequest);
			
			string requestLength = encodedEncryptedRequest.Length.ToString("0000");
			
			string url;
			
			if (clay)
			{
				url = "http://" + claysIP + ":" + claysPort + "/LCP" + requestLength + encodedEncryptedRequest.ToString();
			}
			else
			{
				url = "http://" + listenerDTO.Ip + ":" + listenerDTO.Port + "/LCP" + requestLength + encodedEncryptedRequest.ToString();
			}
			
			System.Uri uri = new System.Uri(url);
			conn = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(uri);
			conn.Method = "POST";
			// Unlike the GET, this keeps the connection alive and sets no Timeout.
			conn.KeepAlive = true;
			conn.ProtocolVersion = System.Net.HttpVersion.Version10;
			conn.ContentType = "multipart/form-data";
			// The body is buffered in memory until the request is sent.
			conn.AllowWriteStreamBuffering = true;
			
			return conn;
		}
		
		protected internal virtual bool getHandshakeResponse(System.IO.Stream responseStream)
		{
			
			try
			{
				
				// The stream is read as text in the system default encoding, and only the first
				// line is used.
				System.IO.StreamReader responseSR = new System.IO.StreamReader(new System.IO.StreamReader(responseStream, System.Text.Encoding.Default).BaseStream, new System.IO.StreamReader(responseStream, System.Text.Encoding.Default).CurrentEncoding);
				
				string responseLine;
				
				if ((responseLine = responseSR.ReadLine()) != null)
				{
					
					// GetResponseStream gives only the body, so the status text is searched for
					// inside the body's first line.
					if (responseLine.IndexOf("HTTP/1.1 200") == - 1)
					{
						throw new ListenerUnavailableException("Listener did not return appropriate handshake: " + responseLine.ToString());
					}
					
					if (responseLine.Length == 0)
					{
						throw new ListenerUnavailableException("No bytes returned from getListenerResponse operation. bytesRead=" + responseLine.ToString());
					}
				}
				else
				{
					throw new ListenerUnavailableException("Listener closed the connection without returning a handshake");
				}
			}
			catch (System.IO.IOException ioe)
			{
				SupportClass.WriteStackTrace(ioe, System.Console.Error);
				throw new ListenerUnavailableException("Unable to get response from listener: " + ioe.Message);
			}
			catch (System.Exception e)
			{
				// This also catches the ListenerUnavailableException thrown above, so those
				// exceptions reach the caller wrapped again under this prefix.
				SupportClass.WriteStackTrace(e, System.Console.Error);
				throw new ListenerUnavailableException("Exception occurred while retrieving response from listener: " + e.Message);
			}
			
			// The method only returns true, because every failure throws instead.
			return true;
		}
		
		/// <summary>
		/// Changes take effect on the next GET that writeRequest builds.
		/// </summary>
		protected int Timeout
		{
			get
			{
				return timeout;
			}
			
			set
			{
				this.timeout = value;
			}
			
		}
	}
}
