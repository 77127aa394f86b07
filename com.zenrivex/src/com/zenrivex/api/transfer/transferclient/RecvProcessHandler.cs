/*
 * Forwards receive progress to an LCRecvHandler. Each call takes the latest chunk size from
 * BytesProcessed and adds it to the per-file and overall counters on the shared event DTO. It then
 * asks the handler whether the transfer should go on.
 */
using com.zenrivex.common.transfer;
using com.zenrivex.common.transfer.exception;
using com.zenrivex.api.transfer.dto;

namespace com.zenrivex.api.transfer.transferclient
{
	public class RecvProcessHandler:FileProcessHandler
	{
		public RecvProcessHandler(LCRecvHandler recvHandler, LCRecvEventDTO lcRecvEventDTO)
		{
			this.recvHandler = recvHandler;
			this.lcRecvEventDTO = lcRecvEventDTO;
		}
		
		public override void  bytesProcessed()
		{
			long bytes = BytesProcessed;
			long totFileSize = lcRecvEventDTO.LCRecvFileDTO.FileSize;
			long totalBytesReadPerFile = lcRecvEventDTO.BytesRead;
			long totalBytesRead;
			long totBytes;
			
			if ((totalBytesReadPerFile + bytes) > totFileSize)
			{
				lcRecvEventDTO.BytesRead = totFileSize;
			}
			else
			{
				lcRecvEventDTO.incrementBytesRead(bytes);
			}
			//---total received bytes -----
			totBytes = lcRecvEventDTO.TotalBytes;
			totalBytesRead = lcRecvEventDTO.TotalBytesRead;
			if ((totalBytesRead + bytes) > totBytes)
			{
				lcRecvEventDTO.TotalBytesRead = totBytes;
			}
			else
			{
				lcRecvEventDTO.incrementTotalBytesRead(bytes);
			}
			
			// A cancel reply becomes TransferCancelledException, which
			// ListenerClient.fileProcessCallback rethrows instead of logging.
			if (recvHandler.receiveFileStatus(lcRecvEventDTO) == LCRecvHandler_Fields.RESPONSE_CANCEL)
			{
				throw new TransferCancelledException();
			}
		}
		
		private LCRecvHandler recvHandler;
		private LCRecvEventDTO lcRecvEventDTO;
	}
}
