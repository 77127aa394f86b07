/*
 * Integer codes for send-side responses: continue (0) or cancel (1).
 */
namespace com.zenrivex.api.transfer
{
	public struct LCSendHandler_Fields
	{
		public static readonly int RESPONSE_CONTINUE = 0;
		public static readonly int RESPONSE_CANCEL = 1;
	}
}
