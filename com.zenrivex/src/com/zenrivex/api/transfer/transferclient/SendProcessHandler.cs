/*
 * Reports the progress of one file in a send to the LCSendHandler and lets that handler stop the
 * send. On each processed block, the block's byte count is added to two running totals on the
 * shared send event, one for the current file and one for the whole package. Each total is capped
 * at its known size. The event is then handed to sendFileStatus.
 */
using com.zenrivex.api.transfer.dto;
using com.zenrivex.common.transfer;
using com.zenrivex.common.transfer.exception;

namespace com.zenrivex.api.transfer.transferclient
{
	/// <summary>
	/// Provides a concrete implementation for FileProcessHandler that is used with LCSendHandler.
	/// </summary>
	public class SendProcessHandler : FileProcessHandler
	{

		LCSendHandler sendHandler;
		LCSendEventDTO lcSendEventDTO;

		public SendProcessHandler(LCSendHandler sendHandler, LCSendEventDTO lcSendEventDTO)
		{
			this.sendHandler = sendHandler;
			this.lcSendEventDTO = lcSendEventDTO;
		}

		#region FileProcessHandler
		/// <summary>
		/// Called each time a block of data has been encrypted or decrypted.
		/// </summary>
		public override void bytesProcessed()
		{
			long bytesRead = this.BytesProcessed;
			long totalFileBytes = lcSendEventDTO.LCSendFileDTO.FileSize;
			long currentFileBytesRead = lcSendEventDTO.BytesRead;
			// Caps the total at the file size rather than letting it run over. For example, with a
			// FileSize of 100, a BytesRead of 90 and a block of 20, the sum is 110, so BytesRead
			// becomes exactly 100.
			if ((currentFileBytesRead + bytesRead) > totalFileBytes)
			{
				lcSendEventDTO.BytesRead = totalFileBytes;
			}
			else
			{ 
				lcSendEventDTO.incrementBytesRead(bytesRead);
			}
				
			
			long totalPkgBytes = lcSendEventDTO.TotalBytes;
			long currentPkgBytesRead = lcSendEventDTO.TotalBytesRead;
			// Same cap for the package-wide counter, using TotalBytes as the ceiling.
			if ((currentPkgBytesRead + bytesRead) > totalPkgBytes)
			{
				lcSendEventDTO.TotalBytesRead = totalPkgBytes;
			}
			else
			{
				lcSendEventDTO.incrementTotalBytesRead(bytesRead);
			}
				
			// A RESPONSE_CANCEL reply is turned into a TransferCancelledException, which leaves
			// this callback and ends the processing loop that called it.
			int result = sendHandler.sendFileStatus(lcSendEventDTO);
			if (result == LCSendHandler_Fields.RESPONSE_CANCEL) throw new TransferCancelledException();
		}
		#endregion

		
		
		

		
	}
}
