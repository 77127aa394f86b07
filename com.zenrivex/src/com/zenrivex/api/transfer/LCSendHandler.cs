/*
 * Declares the callbacks one handler object receives over a whole send. All fourteen take the same
 * LCSendEventDTO and return an int code.
 */
using LCSendEventDTO = com.zenrivex.api.transfer.dto.LCSendEventDTO;
namespace com.zenrivex.api.transfer
{
	/// <summary>callbacks for the send facility; each returns LCSendHandler_Fields.RESPONSE_CANCEL to abort
	/// or RESPONSE_CONTINUE to go on</summary>
	public interface LCSendHandler
	{
		/// <summary>
		/// By name they group into start, status and end callbacks for packages, files, packaging
		/// and CRC checks. Every one must return a code, even where the handler has nothing to do.
		/// </summary>
		int startSendPackage(LCSendEventDTO lcSendEventDTO);
		int endSendPackage(LCSendEventDTO lcSendEventDTO);
		int startSendFile(LCSendEventDTO lcSendEventDTO);
		int endSendFile(LCSendEventDTO lcSendEventDTO);
		int sendFileStatus(LCSendEventDTO lcSendEventDTO);
		int startPackaging(LCSendEventDTO lcSendEventDTO);
		int packagingStatus(LCSendEventDTO lcSendEventDTO);
		int endPackaging(LCSendEventDTO lcSendEventDTO);
		int startFileCRC(LCSendEventDTO lcSendEventDTO);
		int fileCRCStatus(LCSendEventDTO lcSendEventDTO);
		int endFileCRC(LCSendEventDTO lcSendEventDTO);
		int startTempFileCRC(LCSendEventDTO lcSendEventDTO);
		int tempFileCRCStatus(LCSendEventDTO lcSendEventDTO);
		int endTempFileCRC(LCSendEventDTO lcSendEventDTO);
	}
}
