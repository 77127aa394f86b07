namespace com.zenrivex.common.application.util
{
	/// <summary> Standard CRC-32 (IEEE), the same value as java.util.zip.CRC32, so it can be
	/// compared with the CRCs the listener and server compute.
	/// </summary>
	public class CRC32
	{
		private ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
		
		public virtual void Update(byte[] buf, int off, int len)
		{
			crc.Update(new System.ArraySegment<byte>(buf, off, len));
		}
		
		/// <returns> the CRC as an unsigned 32-bit value</returns>
		public virtual long GetValue()
		{
			return crc.Value;
		}
	}
}
