/*
 * Sends requests and files to a remote listener and downloads files from it, opening a fresh
 * connection for each public call and closing it before returning. Every request becomes a query
 * string, is passed through SecurityHelper.DES_encrypt and encodeURL, and is framed as a marker, a
 * four-digit length and the payload. sendRequestToListener reads one ListenerResponseDTO back on
 * the same socket. sendFileToListener streams the file after a POST frame and then demands an
 * HTTP/1.1 200 line. getFileFromListener writes an HTTP response body to disk, resuming from the
 * local length, and checks its CRC. Progress goes through fileProcessCallback.
 */
using System;

using Listener = com.zenrivex.common.entity.listener.dto.ListenerDTO;
using FileProcessHandler = com.zenrivex.common.transfer.FileProcessHandler;
using ListenerUnavailableException = com.zenrivex.common.transfer.exception.ListenerUnavailableException;
using TransferFailedException = com.zenrivex.common.transfer.exception.TransferFailedException;
using CRCMismatchException = com.zenrivex.common.transfer.exception.CRCMismatchException;
using ListenerResponseDTO = com.zenrivex.listener.dto.ListenerResponseDTO;
using ClientRequestDTO = com.zenrivex.listener.dto.ClientRequestDTO;
using SecurityHelper = com.zenrivex.common.application.util.SecurityHelper;
using System.IO;
using System.Net;

namespace com.zenrivex.listener.client
{
	/// <summary> This class represents a client instance capable of sending requests and files
	/// to the listener.  It uses NIO sockets and channels to connect to a listening
	/// socket and transmit requests and/or files which it reads from client.  It
	/// represents the client when utilized by the ZenriVex platform.  No business
	/// logic is contained in this class, instead it should send all required information
	/// to the listener which will proceed with the transfer.
	/// 
	/// </summary>
	public class NIOClient:ListenerClient
	{
		/// <summary> Retrieves the host:port information for the listener we are connecting to from
		/// listenerDTO
		/// 
		/// </summary>
		protected internal Listener listenerDTO;
		/// <summary> Object with which to interact with the upper context of our program when
		/// certain events take place, such as a the sending of a received file chunk
		/// by the listener.  Ran in a separate thread.
		/// 
		/// </summary>
		protected internal FileProcessHandler fileProcessHandler;
		/// <summary>
		/// Only stores the two references; nothing connects until a send or get call runs.
		/// </summary>
		public NIOClient(Listener listenerDTO, FileProcessHandler fileProcessHandler)
		{
			this.listenerDTO = listenerDTO;
			this.fileProcessHandler = fileProcessHandler;
		}
		
		/// <summary> Writes a request to the listener on the specified connection and
		/// block waits for a response, which if received and parsed correctly is
		/// returned.  Exceptions which may occur are thrown to the calling function.
		/// 
		/// </summary>
		/// <param name="request">A ClientRequestDTO object that delineates the properties of the
		/// request, such as fileName, fileSize etc.  Look in ClientRequestDTO for
		/// more setter methods which are not used in this example and may not be
		/// necessary for your implementation
		/// </param>
		/// <returns> A ListenerResponseDTO containing the response info from the listener
		/// such as filePosition, status etc
		/// 
		/// 
		/// </returns>
		public override ListenerResponseDTO sendRequestToListener(ClientRequestDTO request)
		{
			// The socket is opened for each call and closed in the finally block, whether writing,
			// parsing or closing the stream fails.
			System.Net.Sockets.TcpClient listenerSocket = null;
			ListenerResponseDTO response = null;
			try
			{
				// The parameterless overload passes timeout 0, so no receive timeout is set and
				// the read below can block indefinitely.
				listenerSocket = openTcpClient();
				// writeRequest returns the socket's own stream, so the response is read on the
				// same connection that carried the request.
				System.IO.Stream msgIn = writeRequest(request, listenerSocket);
				response = com.zenrivex.listener.dto.ListenerResponseDTO.fromInputStream(msgIn);
				msgIn.Close();
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeTcpClient(listenerSocket);
			}
			return response;
		}
		
		/// <summary> Writes a request to the listener on the specified connection and
		/// block waits for a response, which if received and parsed correctly is
		/// returned.  Exceptions which may occur are thrown to the calling function.
		/// 
		/// </summary>
		/// <param name="request">A ClientRequestDTO object that delineates the properties of the
		/// request, such as fileName, fileSize etc.  Look in ClientRequestDTO for
		/// more setter methods which are not used in this example and may not be
		/// necessary for your implementation
		/// </param>
		/// <returns> A ListenerResponseDTO containing the response info from the listener
		/// such as filePosition, status etc
		/// 
		/// 
		/// </returns>
		public override ListenerResponseDTO sendRequestToListener(ClientRequestDTO request, int timeout)
		{
            // Works like the overload above, except that timeout, in milliseconds, becomes the
            // socket's send and receive timeout; 0 or less leaves both unset.
            System.Net.Sockets.TcpClient listenerSocket = null;
			ListenerResponseDTO response = null;
			try
			{
				listenerSocket = openTcpClient(timeout);
				System.IO.Stream msgIn = writeRequest(request, listenerSocket);
				response = com.zenrivex.listener.dto.ListenerResponseDTO.fromInputStream(msgIn);
				msgIn.Close();
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeTcpClient(listenerSocket);
			}
			return response;
		}
		
		/// <summary> This function initializes two channels, a sockChannel (used for communication
		/// with the listener) and a file channel (used for communication with the file
		/// at hand).  As the file is read into the buffer, it will be simultaneously
		/// postRequested to the listener on the listeningPort until it is complete.
		/// 
		/// </summary>
		/// <param name="request">A ClientRequestDTO that details the properties of the file as
		/// well as instructions for the listener (overwrite, continue, etc.)
		/// </param>
		/// <param name="fileHandle">The file to transmit.
		/// </param>
		/// <param name="filePosition">Indicates the integer position in the file to begin parsing,
		/// used with those requests that contain already existing files on the
		/// listener server.
		/// </param>
		public override void  sendFileToListener(ClientRequestDTO request, System.IO.FileInfo fileHandle, long filePosition)
		{
			// The steps run in a fixed order: connect, open the file, seek to the resume offset,
			// send the POST frame, stream the remaining bytes, then read the handshake line.
			System.Net.Sockets.TcpClient listenerSocket = null;
			System.IO.FileStream fileChannel = null;

			try
			{
                listenerSocket = openTcpClient();
                fileChannel = new System.IO.FileStream(fileHandle.FullName, FileMode.Open, FileAccess.Read);
			    long fileSize = fileChannel.Length;
			    int bytesRead = 0; 
			    long totalBytesWritten = filePosition; 
			    // Resuming skips the bytes the listener already has: for a 10,000-byte file with
			    // filePosition 4,000, only the last 6,000 bytes are sent.
			    if (filePosition > 0)
			    {
			        fileChannel.Position = filePosition;
			    }

				// The frame goes out before any file bytes, so the listener receives the request
				// details first.
				writePostRequest(request, listenerSocket);

				if (fileChannel.Length == 0)
				{
					throw new TransferFailedException("Cannot transfer zero length file");
				}

                // The chunk is the whole file up to 1000 bytes, and otherwise about a hundredth of
                // it. A 250,000-byte file gives 2,500-byte chunks and about 100 callbacks, while a
                // 600-byte file goes in one read. The size comes from the full length even when
                // resuming.
                long updateTransferBlockSize = fileChannel.Length;
				if (updateTransferBlockSize > 1000) // don't want to have to update more than 100 times
				{
					updateTransferBlockSize = (long) (System.Math.Min(System.Math.Round(fileChannel.Length / 100d), (double) updateTransferBlockSize));
				}
				//create file buffer, assigning it a size equal to 1 hundredth of the file size updateTransferBlockSize
          		byte[] buffer = new byte[updateTransferBlockSize];
				while (fileChannel.Position < fileSize)
				{
                    System.Net.Sockets.NetworkStream outStream = listenerSocket.GetStream(); 
				    // Read may return fewer bytes than requested, so only bytesRead bytes are
				    // forwarded and counted.
				    bytesRead = fileChannel.Read(buffer, 0, (int)(updateTransferBlockSize));
                   
                	outStream.Write(buffer, 0, bytesRead);
                    totalBytesWritten += bytesRead;
                	// The handler receives this chunk's size, not the running total.
                	fileProcessCallback(fileProcessHandler, (int) bytesRead);
				}

				// Reads the reply line on the same socket. A missing or non-200 reply throws
				// ListenerUnavailableException, so the returned value adds nothing.
				getHandshakeResponse(listenerSocket);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeFileChannel(fileChannel);
				closeTcpClient(listenerSocket);
			}
		}
		
		/// <summary> This function requests a file from the listener and writes the received
		/// bytes to the file at fileHandle until the transfer is complete.
		/// 
		/// </summary>
		/// <param name="request">A ClientRequestDTO that details the properties of the file as
		/// well as instructions for the listener (overwrite, continue, etc.)
		/// </param>
		/// <param name="fileHandle">The file where the transferred data will reside
		/// </param>
		/// <param name="fileSize">A long with the size of the file for tracking progress and checking
		/// success/failure
		/// </param>
		/// <param name="fileCRC">The crc  for the file on the listener for comparison to
		/// the file saved on the client side
        /// 
		/// </param>
		public override void  getFileFromListener(ClientRequestDTO request, System.IO.FileInfo fileHandle, long fileSize, long fileCRC)
		{
			System.IO.FileStream dstwrit = null;
			System.IO.Stream msgIn = null;
			System.IO.FileStream dstread = null;
            try
			{
				// The HTTP request goes out before the local file is touched, so an unreachable
				// listener fails without creating or truncating anything. The returned stream is
				// the file body.
				msgIn = writeRequest(request); // Use msgIn Stream  to read response from socket

            long filePosition = 0;
            if (fileHandle.Exists)
            {
                filePosition = fileHandle.Length;
            }
            if (filePosition > 0)
            {
                // Append keeps the bytes already on disk; Create, used for a new or empty file,
                // starts from zero.
                dstwrit = fileHandle.Open(FileMode.Append, FileAccess.Write);
            }
            else
            {
                dstwrit = fileHandle.Open(FileMode.Create);
            }
			if (filePosition > 0)
			{
				dstwrit.Position = filePosition;
				// Reports the bytes already present once, so the handler's progress includes them
				// before any new chunk arrives.
				fileProcessCallback(fileProcessHandler, filePosition);
			}

            // fileSize / 100 is integer division done before Math.Round, and the result is capped
            // at 81,660. A 5,000,050-byte file gives 50,000, and a 20,000,000-byte file gives
            // 81,660.
            long updateTransferBlockSize = fileSize;
			if (fileSize > 1000)
			{
                updateTransferBlockSize = (int)(System.Math.Min(System.Math.Round((double)(fileSize / 100)), 81660));
			}

			// Starting at -1 lets the zero-read test pass before the first read.
			int bytesRead = - 1;
			long totalBytesWritten = filePosition; // not used
			byte[] buffer = new byte[(int) (updateTransferBlockSize)];
			// The loop also ends once the local position reaches fileSize, so a resumed file that
			// is already complete reads nothing from the listener.
			while (dstwrit.Position < fileSize && bytesRead != 0)
			{    
				// You must check bytesRead != 0 because if the listener prematurely 
				//  closes  the connection our websocket will read an empty (0 bytes) 
				//  buffer then loop continuosly while overwriting the original 
				//  destination file.
              	bytesRead = msgIn.Read(buffer, 0, (int)(updateTransferBlockSize));
				
				dstwrit.Write(buffer, 0, (int) (bytesRead));
				totalBytesWritten += bytesRead;
				fileProcessCallback(fileProcessHandler, bytesRead);
			}
			// Success requires the local file to be exactly fileSize bytes and non-empty; only
			// then is the CRC checked.
			if (dstwrit.Position == fileSize && fileSize > 0)
			{
				// Closing first flushes every written byte, so the CRC pass below sees the
				// complete file.
				dstwrit.Close();

				dstread = new System.IO.FileStream(fileHandle.FullName, FileMode.Open, FileAccess.Read);
                // calcCRC gets a new read-only stream that starts at offset 0, so it covers
                // resumed bytes as well as newly received ones.
                long calcedCRC = ListenerClient.calcCRC(dstread);
				
				if (calcedCRC != fileCRC)
				{
					// On a mismatch the downloaded file stays on disk; only the exception reports
					// the failure.
					throw new CRCMismatchException("CRC check failed for file " + fileHandle.Name);
				}
				
				dstread.Close();
			}
			else
			{
				// A file that is partly received gets the partial message. Anything else gets the
				// size-mismatch message, such as fileSize 0 with an empty file (0 and 0 bytes) or
				// a local file longer than fileSize.
				if (dstwrit.Position < fileSize && dstwrit.Position > 0)
				{
					throw new TransferFailedException("ERROR: Partial file transfered. " + dstwrit.Position + "bytes out of " + fileSize + "bytes received.");
				}
				else
				{
					throw new TransferFailedException("ERROR: Size of received file (" + dstwrit.Position + "bytes) does not match the expected size (" + fileSize + "bytes).");
				}
			}
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeFileChannel(dstwrit);
				closeFileChannel(dstread);
				closeInputStream(msgIn);
			}
		}

        /// <summary>
        /// Write the request via TCP to the computer as specified in the listenerDTO field.
        /// </summary>
		private System.IO.Stream writeRequest(ClientRequestDTO request, System.Net.Sockets.TcpClient listenerSocket)
		{
            System.Net.Sockets.NetworkStream stream = null;
			try
			{
				// Marks the request for raw TCP framing; the caller's object keeps this flag after
				// the call.
				request.IsHttp = false;
				// The order is fixed: serialize to a query string, encrypt, then URL-encode the
				// result.
				string requestString = encodeURL(SecurityHelper.DES_encrypt(request.ToQueryString()));
				// The "0000" format pads to four digits, so a 37-character payload gives "0037";
				// lengths above 9999 print all their digits and widen the prefix.
				string requestStringLength = requestString.Length.ToString("0000");
				stream = listenerSocket.GetStream();
				// Marker, length and payload are written back to back in UTF-8, with no line
				// terminator or headers. The length counts characters, which equals bytes only
				// while the payload is ASCII.
				byte[] polibytes = System.Text.Encoding.UTF8.GetBytes("GET /LCGT" + requestStringLength + requestString);
				
				stream.Write(polibytes, 0, polibytes.Length);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
			// The stream is returned open; the caller reads the reply from it and must close it
			// along with the socket.
			return stream;
			
		}

        /// <summary>
        /// Write a POST request via TCP to the computer as specified in the listenerDTO field.
        /// </summary>
		private void  writePostRequest(ClientRequestDTO request, System.Net.Sockets.TcpClient listenerSocket)
		{
			// Uses the same framing as the TCP writeRequest but with the POST /LCP marker. Nothing
			// is read back, so the socket is left ready for the file bytes that follow.
			try
			{
				request.IsHttp = false;
				string requestString = encodeURL(SecurityHelper.DES_encrypt(request.ToQueryString()));
				string requestStringLength = requestString.Length.ToString("0000");
				byte[] polibytes = System.Text.Encoding.UTF8.GetBytes("POST /LCP" + requestStringLength + requestString);
			    listenerSocket.GetStream().Write(polibytes, 0, polibytes.Length);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// The HTTP method for communicating with the listener for queueing, this actually opens
        /// a connection which queues up to become the listener thread assigned to a call.
        /// </summary>
        /// <param name="request">A request containing information about the upcoming transfer</param>
        /// <returns>The response stream to read the file from</returns>
		private System.IO.Stream writeRequest(ClientRequestDTO request)
		{
			// HTTP variant used for downloads: the framed request becomes the URL path, and the
			// response body is returned as a stream.
			System.IO.Stream stream = null;
			request.IsHttp = true;
			string requestString = encodeURL(SecurityHelper.DES_encrypt(request.ToQueryString()));
			string requestStringLength = requestString.Length.ToString("0000");
			System.Uri listenerURL;
			string listenerURLString;
			listenerURLString = "http://" + listenerDTO.Ip + ":" + listenerDTO.Port + "/LCGT" + requestStringLength + requestString;
			try
			{
				listenerURL = new System.Uri(listenerURLString);
			}
			catch (System.UriFormatException me)
			{
				SupportClass.WriteStackTrace(me, System.Console.Error);
				System.IO.IOException e = new System.IO.IOException("Malformed URL - unable to connect to listener at this URL: " + listenerURLString, me);
				throw e;
			}
            System.Net.HttpWebRequest httpsConnection = null;
			httpsConnection = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(listenerURL);
			// HttpWebRequest uses GET by default. GetResponse throws WebException on connection
			// failures and error status codes, and the caller must close the returned stream.
			stream = httpsConnection.GetResponse().GetResponseStream();
			return stream;
		}
		
		/// <summary> Reads through a socket to look for a 200 response, indicating that the
		/// listener is ready to send/receive a file
		/// 
		/// </summary>
		/// <param name="listenerSocket">The socket whose stream is wrapped in a reader so it can
		/// be compared against the known, expected responses we are awaiting.
		/// </param>
		/// <returns> a boolean indicating the success or failure of the request; true if the
		/// expected response was retrieved, false otherwise.
		/// </returns>
		protected internal virtual bool  getHandshakeResponse(System.Net.Sockets.TcpClient listenerSocket)
		{
			// Only the first line of the reply is inspected, decoded with the system default
			// encoding.
			try
			{
                System.IO.Stream stream = listenerSocket.GetStream();
                System.IO.StreamReader listenerIn = new System.IO.StreamReader(new StreamReader(stream, System.Text.Encoding.Default).BaseStream, new StreamReader(stream, System.Text.Encoding.Default).CurrentEncoding);
				string s_Renamed = null;
				if ((s_Renamed = listenerIn.ReadLine()) != null)
				{
					System.Console.Out.WriteLine(s_Renamed);
					// The check is a substring search, so any line containing HTTP/1.1 200, such
					// as HTTP/1.1 200 OK, passes.
					if (s_Renamed.IndexOf("HTTP/1.1 200") == - 1)
					{
						throw new ListenerUnavailableException("Listener did not return appropriate handshake: " + s_Renamed);
					}
					if (s_Renamed.Length == 0)
					{
						throw new ListenerUnavailableException("No bytes returned from getListenerResponse operation. bytesRead=" + s_Renamed);
					}
				}
				else
				{
					throw new ListenerUnavailableException("Listener closed the connection without returning a handshake");
				}
			}
			catch (System.IO.IOException ex)
			{
				SupportClass.WriteStackTrace(ex, System.Console.Error);
				throw new ListenerUnavailableException("Unable to get response from listener: " + ex.Message);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, System.Console.Error);
				throw new ListenerUnavailableException("Exception occurred while retrieving response from listener: " + ex.Message);
			}
			return true;
		}

        /// <summary>
        /// Creates a TCP client that is connected to the listener with a given timeout.
        /// </summary>
        /// <param name="timeout">The SendTimeout and ReceiveTimeout in milliseconds or zero</param>
        /// <returns>A TCP client that is connected to the listener.</returns>
		protected internal virtual System.Net.Sockets.TcpClient openTcpClient(int timeout)
		{
            System.Net.Sockets.TcpClient client = null;
			try
			{
                // When clay is true, the connection goes to claysIP and claysPort instead of
                // listenerDTO.
                if (clay)
                {
                    client = connectPlain(claysIP, claysPort, timeout);
                }
                else
                {
                    // Port is parsed with int.Parse; a non-numeric port raises FormatException,
                    // which neither catch below handles.
                    client = connectPlain(listenerDTO.Ip, int.Parse(listenerDTO.Port), timeout);
                }
			}
			catch (System.IO.IOException ex)
			{
				SupportClass.WriteStackTrace(ex, System.Console.Error);
				throw new ListenerUnavailableException("Unable to communicate with listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
			}
			catch (System.Net.Sockets.SocketException ex)
			{
				SupportClass.WriteStackTrace(ex, System.Console.Error);
				throw new ListenerUnavailableException("Unable to communicate with listener at " + listenerDTO.Ip + ":" + listenerDTO.Port);
			}
			return client;
		}

        /// <summary>
        /// Creates a TCP client that is connected to the listener.
        /// </summary>
        protected internal virtual System.Net.Sockets.TcpClient openTcpClient()
        {
            return openTcpClient(0);
        }

        /// <summary>
        /// Opens a TCP client to a listener server with a given timeout.
        /// </summary>
        /// <param name="host">The master computer name or an IP address.</param>
        /// <param name="timeout">The SendTimeout and ReceiveTimeout in milliseconds</param>
        protected internal static System.Net.Sockets.TcpClient connectPlain(string host, int port, int timeout)
        {
            System.Net.Sockets.TcpClient client = null;
            try
            {
                client = new System.Net.Sockets.TcpClient();
                // Only a positive timeout is applied, and it limits reads and writes on the
                // connected socket, not Connect itself.
                if (timeout > 0)
                {
                    client.SendTimeout = timeout;
                    client.ReceiveTimeout = timeout;
                }
                client.Client.Blocking = true;
                client.Connect(host, port);
                return client;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Closes the TCP client.
        /// </summary>
        /// <param name="client">The TCP client that is connected to the master.</param>
        protected internal virtual void closeTcpClient(System.Net.Sockets.TcpClient client)
        {
            // A null client is ignored, so finally blocks can call this when opening the socket
            // threw.
            if (client != null)
            {
                try
                {
                    // An IOException from Close is swallowed so it does not replace the exception
                    // already propagating.
                    client.Close();
                }
                catch (System.IO.IOException)
                {
                }
            }
        }
	}
}
