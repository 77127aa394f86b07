/*
 * Integer codes for receive-side responses: continue, cancel, overwrite the file, or rename.
 */
namespace com.zenrivex.api.transfer
{
	public struct LCRecvHandler_Fields
	{
		public static readonly int RESPONSE_CONTINUE = 0;
		public static readonly int RESPONSE_CANCEL = 1;
		public static readonly int RESPONSE_OVERWRITE_FILE = 0;
		public static readonly int RESPONSE_OVERWRITE_RENAME = 3;
	}
}
