using LCRecvEventDTO = com.zenrivex.api.transfer.dto.LCRecvEventDTO;
namespace com.zenrivex.api.transfer
{
	/// <summary>callbacks for the receive facility; each returns LCRecvHandler_Fields.RESPONSE_CANCEL to abort
	/// or RESPONSE_CONTINUE to go on. overwriteFile returns RESPONSE_OVERWRITE_FILE to overwrite, RESPONSE_CANCEL
	/// to abort, anything else to try again with the (renamed) file name</summary>
	public interface LCRecvHandler
	{
		int startReceivePackage(LCRecvEventDTO lcRecvEventDTO);
		int endReceivePackage(LCRecvEventDTO lcRecvEventDTO);
		int startReceiveFile(LCRecvEventDTO lcRecvEventDTO);
		int endReceiveFile(LCRecvEventDTO lcRecvEventDTO);
		int receiveFileStatus(LCRecvEventDTO lcRecvEventDTO);
		int startUnpackaging(LCRecvEventDTO lcRecvEventDTO);
		int unpackagingStatus(LCRecvEventDTO lcRecvEventDTO);
		int endUnpackaging(LCRecvEventDTO lcRecvEventDTO);
		int overwriteFile(LCRecvEventDTO lcRecvEventDTO);
	}
}
