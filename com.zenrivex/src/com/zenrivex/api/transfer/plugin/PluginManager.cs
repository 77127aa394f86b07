namespace com.zenrivex.api.transfer.plugin
{
	using System;
	using System.IO;
	using ZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;
	using ZipInputStream = ICSharpCode.SharpZipLib.Zip.ZipInputStream;
	using ZipOutputStream = ICSharpCode.SharpZipLib.Zip.ZipOutputStream;
	using LCSendEventDTO = com.zenrivex.api.transfer.dto.LCSendEventDTO;
	using LCSendFileDTO = com.zenrivex.api.transfer.dto.LCSendFileDTO;
	using LCRecvEventDTO = com.zenrivex.api.transfer.dto.LCRecvEventDTO;
	using LCRecvFileDTO = com.zenrivex.api.transfer.dto.LCRecvFileDTO;
	using LCCryptoClassNotFoundException = com.zenrivex.api.transfer.exception.LCCryptoClassNotFoundException;
	using LCException = com.zenrivex.api.transfer.exception.LCException;
	using LCResourceUnavailableException = com.zenrivex.api.transfer.exception.LCResourceUnavailableException;
	using LCTransferCancelledException = com.zenrivex.api.transfer.exception.LCTransferCancelledException;
	
	/// <summary>  This class handles packaging and unpackaging of custom content
	/// 
	/// </summary>
	public class PluginManager
	{
		/// <summary>
		/// Any positive value turns on zip compression, always at level 9. Zero turns it off.
		/// </summary>
		public virtual int CompressionId
		{
			get
			{
				return compressionId;
			}
			
			set
			{
				this.compressionId = value;
			}
		}
		/// <summary>  Creates instance of a <code>PluginManager</code>
		/// </summary>
		/// <throws>  LCException </throws>
		public PluginManager()
		{
			crypto = null;
			cryptoClass = null;
			securityPhrase = null;
			compressionId = 0;
		}
		
		/// <summary>  Packages file to send </summary>
		public virtual void  pack(LCSendEventDTO lcSendEventDTO, LCSendHandler eventHandler)
		{
			// The file is written to a new temp file, compressed first and then encrypted. unpack
			// must undo these layers in reverse order.
			Stream inStream = null;
			FileStream fis = null;
			FileStream fos = null;
			ZipOutputStream zos = null;
			LCSendFileDTO lcSendFileDTO = null;
			FileInfo tempFile = null;
			
			try
			{
				lcSendFileDTO = lcSendEventDTO.LCSendFileDTO;
				//insert tempFile
				FileInfo tmpFileHandle = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
				// The system temp name is reused with the current ticks added, and the placeholder
				// file that GetTempFileName created is deleted.
				String tmpFilename = tmpFileHandle.FullName;
				//remove .tmp from name
				int i = tmpFilename.LastIndexOf('.');
				tmpFilename = tmpFilename.Substring(0, (i - 1) - (0));
				tmpFilename = tmpFilename + System.DateTime.Now.Ticks + tmpFileHandle.Extension;
				tempFile = new System.IO.FileInfo(tmpFilename);
				tmpFileHandle.Delete();
				//needs to be cleaned up if this is a resend
				lcSendFileDTO.TempFile = tempFile;
				//in in PluginManager is really the output and is confusing!
				fos = new FileStream(tempFile.FullName, FileMode.Create);
				fis = new FileStream(lcSendFileDTO.File.FullName, FileMode.Open, System.IO.FileAccess.Read);
				
				inStream = fos;
				//set up in stream
				if (hasCrypto())
				{
					// The crypto stream writes into fos, and the zip stream below wraps it, so
					// compressed bytes are what get encrypted.
					inStream = crypto.encrypt(fis, fos, securityPhrase);
				}
				
				if (hasCompression())
				{
					zos = new ZipOutputStream(inStream);
					// This is where the compression level settings would be done
					zos.SetLevel(9);
					//compression level
					ZipEntry entry = new ZipEntry(tempFile.Name);
					zos.PutNextEntry(entry);
					inStream = zos;
				}
				
				// process file and send progress event to listener that processing is in progress
				byte[] buffer = new byte[BUF_SIZE];
				int bytesProcessedFromIn = 0;
				int cnt = 0;
				// Progress counts uncompressed source bytes, one buffer of at most BUF_SIZE at a
				// time.
				while ((cnt = fis.Read(buffer, 0, buffer.Length)) > 0)
				{
					inStream.Write(buffer, 0, cnt);
					inStream.Flush();
					bytesProcessedFromIn += cnt;
					lcSendEventDTO.PackagedBytesProcessed = bytesProcessedFromIn;
					lcSendEventDTO.incrementTotalPackagedBytesProcessed(cnt);
					if (eventHandler != null)
					{
						if (eventHandler.packagingStatus(lcSendEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
							throw new LCTransferCancelledException();
					}
				}
				if (zos != null)
				{
					// Writing the zip trailer here lets a write failure reach the caller.
					zos.CloseEntry();
					zos.Finish();
					zos = null;
				}
				inStream.Flush();
			}
			catch (LCTransferCancelledException e)
			{
				throw e;
			}
			catch (System.Exception e)
			{
				throw new LCException(e);
			}
			finally
			{
				// Close resources
				if (zos != null)
				{
					try
					{
						// The entry and archive are closed before the file streams, so the zip
						// trailer is written before fos closes.
						zos.CloseEntry();
						zos.Close();
					}
					catch (System.Exception x)
					{
						Console.WriteLine(x.StackTrace);
					}
				}
				// Each close has its own try, so one failure does not stop the others from
				// running.
				if (fis != null)
				{
					try
					{
						fis.Close();
					}
					catch (System.Exception ignore)
					{
					}
				}
				if (inStream != null)
				{
					try
					{
						inStream.Close();
					}
					catch (System.Exception ignore)
					{
					}
				}
				if (fos != null)
				{
					try
					{
						fos.Close();
					}
					catch (System.Exception ignore)
					{
					}
				}
				//last bit of processed file might not be reported due to the buffering, so check the difference
				//and add it to the total
				if (hasPlugins())
				{
					// TotalBytes is reduced by how much smaller the packed file is. For example, a
					// 10,000-byte source packed to 6,000 bytes lowers it by 4,000. A larger output
					// leaves it unchanged.
					long diffBytesWritten = lcSendFileDTO.FileSize - SupportClass.FileLength(tempFile);
					if (diffBytesWritten > 0)
						lcSendEventDTO.TotalBytes = lcSendEventDTO.TotalBytes - diffBytesWritten;
				}
			}
		}
		
		/// <summary>  Unpackages a received file </summary>
		public virtual void  unpack(LCRecvEventDTO lcRecvEventDTO, LCRecvHandler eventHandler)
		{
			Stream inStream = null;
			FileStream fis = null;
			FileStream fos = null;
			ZipInputStream zin = null;
			
			// check to see if there is anything to process, if not send null
			if (crypto == null && compressionId == 0)
			{
			}
			else
			{
				try
				{
					LCRecvFileDTO lcRecvFileDTO = lcRecvEventDTO.LCRecvFileDTO;
					
					try
					{
						// FileMode.Create truncates any existing ClientFile. A failure to open it
						// is reported with the file's path.
						fos = new FileStream(lcRecvFileDTO.ClientFile.FullName, FileMode.Create);
					}
					catch (System.IO.IOException ignore)
					{
						throw new LCResourceUnavailableException(lcRecvFileDTO.ClientFile.FullName);
					}
					
					fis = new FileStream(lcRecvFileDTO.ClientTempFile.FullName, FileMode.Open, System.IO.FileAccess.Read);
					inStream = fis;
					
					if (hasCrypto())
					{
						// Decryption wraps the raw input, and the zip stream then wraps the
						// decrypted data, mirroring pack.
						inStream = crypto.decrypt(inStream, fos, securityPhrase);
					}
					
					if (hasCompression())
					{
						zin = new ZipInputStream(inStream);
						// Only the first entry is read, which matches the single entry that pack
						// writes.
						zin.GetNextEntry();
						inStream = zin;
					}
					
					// process file and send progress event to listener that processing is in progress
					byte[] buffer = new byte[BUF_SIZE];
					int bytesProcessedFromIn = 0;
					int cnt = 0;
					while ((cnt = inStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						fos.Write(buffer, 0, cnt);
						fos.Flush();
						bytesProcessedFromIn += cnt;
						lcRecvEventDTO.UnpackagingBytesProcessed = bytesProcessedFromIn;
						lcRecvEventDTO.incrementTotalUnpackagingBytesProcessed(cnt);
						// eventHandler is not null-checked here, so callers must supply one.
						if (eventHandler.unpackagingStatus(lcRecvEventDTO) == LCSendHandler_Fields.RESPONSE_CANCEL)
							throw new LCTransferCancelledException();
					}
					fos.Flush();
				}
				catch (LCTransferCancelledException e)
				{
					throw e;
				}
				catch (LCResourceUnavailableException e)
				{
					throw e;
				}
				catch (System.Exception e)
				{
					throw new LCException(e);
				}
				finally
				{
					// Close resources
					if (zin != null)
					{
						try
						{
							zin.CloseEntry();
							zin.Close();
						}
						catch (System.Exception ignore)
						{
						}
					}
					if (fis != null)
					{
						try
						{
							fis.Close();
						}
						catch (System.Exception ignore)
						{
						}
					}
					if (inStream != null)
					{
						try
						{
							inStream.Close();
						}
						catch (System.Exception ignore)
						{
						}
					}
					if (fos != null)
					{
						try
						{
							fos.Close();
						}
						catch (System.Exception ignore)
						{
						}
					}
				}
			}
		}
		
		/// <summary>  Returns the class used for crypto plugin </summary>
		public virtual String getCryptoClass()
		{
			return cryptoClass;
		}
		
		/// <summary>  Sets the class to use for crypto plugin </summary>
		/// <param name="cryptoClass">class to use for crypto</param>
		/// <param name="securityPhrase">phrase used by the crypto class</param>
		public virtual void  setCryptoClass(System.String cryptoClass, System.String securityPhrase)
		{
			// The class name and phrase are stored even if the instance cannot be created below.
			this.cryptoClass = cryptoClass;
			this.securityPhrase = securityPhrase;
			
			// crypto is cleared first, so a null or empty name, or a failed load, leaves
			// encryption off.
			crypto = null;
			if (cryptoClass != null && cryptoClass.Length > 0)
			{
				try
				{
					// Type.GetType needs an assembly-qualified name for types outside this
					// assembly and mscorlib.
					crypto = (LCCryptoPluginInterface) System.Activator.CreateInstance(System.Type.GetType(cryptoClass));
				}
				catch (System.Exception e)
				{
					throw new LCCryptoClassNotFoundException("Unable to instantiate crypto class \"" + cryptoClass + "\"");
				}
			}
		}
		
		/// <summary>  Returns whether to use compression </summary>
		public virtual bool hasCompression()
		{
			return compressionId > 0;
		}
		
		/// <summary>  Returns whether to use cryptography </summary>
		public virtual bool hasCrypto()
		{
			return !(this.crypto == null);
		}
		
		/// <summary>
		/// Returns whether to use any combination of plugin classes
		/// </summary>
		/// <returns></returns>
		public virtual bool hasPlugins()
		{
			return (hasCompression() || hasCrypto());
		}
		
		
		/// <summary>
		/// This also sets how often progress events fire: once per chunk of at most 1024 bytes.
		/// </summary>
		private const int BUF_SIZE = 1024;
		private System.String cryptoClass;
		private System.String securityPhrase;
		private LCCryptoPluginInterface crypto;
		private int compressionId;
	}
}
