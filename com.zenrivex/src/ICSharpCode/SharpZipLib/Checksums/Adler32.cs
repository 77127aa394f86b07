namespace ICSharpCode.SharpZipLib.Checksums
{
	using System;

	/// <summary> 
	/// Computes Adler32 checksum for a stream of data. An Adler32
	/// checksum is not as reliable as a CRC32 checksum, but a lot faster to
	/// compute.
	/// 
	/// The specification for Adler32 may be found in RFC 1950.
	/// ZLIB Compressed Data Format Specification version 3.3)
	/// 
	/// 
	/// From that document: 
	/// "ADLER32 (Adler-32 checksum)
	/// This contains a checksum value of the uncompressed data
	/// (excluding any dictionary data) computed according to Adler-32
	/// algorithm. This algorithm is a 32-bit extension and improvement
	/// of the Fletcher algorithm, used in the ITU-T X.224 / ISO 8073
	/// standard.
	/// 
	/// Adler-32 is composed of two sums accumulated per byte: s1 is
	/// the sum of all bytes, s2 is the sum of all s1 values. Both sums
	/// are done modulo 65521. s1 is initialized to 1, s2 to zero.  The
	/// Adler-32 checksum is stored as s2*65536 + s1 in most-
	/// significant-byte first (network) order."
	/// 
	/// "8.2. The Adler-32 algorithm
	/// 
	/// The Adler-32 algorithm is much faster than the CRC32 algorithm yet
	/// still provides an extremely low probability of undetected errors.
	/// 
	/// The modulo on unsigned long accumulators can be delayed for 5552
	/// bytes, so the modulo operation time is negligible.  If the bytes
	/// are a, b, c, the second sum is 3a + 2b + c + 3, and so is a good
	/// checksum.  It is expected that Adler32 is slightly weaker than CRC32.
	/// 
	/// </summary>
	public sealed class Adler32 : IChecksum
	{
		/// <returns> the Adler32 checksum computed so far.
		/// </returns>
		public long Value
		{
			// Widened to long, so the value is never negative: s2 sits in the high 16 bits and s1
			// in the low 16.
			get
			{
				return checksum;
			}
		}
		
		// largest prime smaller than 65536
		private static readonly uint BASE = 65521;
		
		private uint checksum;
		
		/// <summary>
		/// Creates an Adler32 object.
		/// </summary>
		public Adler32()
		{
			Reset();
		}

		/// <summary> Resets an Adler32 checksum to initial value.</summary>
		public void Reset()
		{
			// Starts with s1 = 1 and s2 = 0, so a checksum over no bytes is 1.
			checksum = 1;
		}
		
		/// <summary> Updates the checksum with the byte b.</summary>
		/// <param name="bval">the data value to add. The high byte of the int is ignored
		/// </param>
		public void Update(int bval)
		{
			uint s1 = checksum & 0xFFFF;
			uint s2 = checksum >> 16;
			
			// Only the low byte counts, so 0x1FF adds the same as 0xFF. For the single byte 97
			// from a fresh start, s1 = 98, s2 = 98 and the value is 98 * 65536 + 98 = 6422626.
			s1 = (s1 + ((uint)bval & 0xFF)) % BASE;
			
			s2 = (s1 + s2) % BASE;
			
			checksum = (s2 << 16) + s1;
		}
		
		
		/// <summary> Updates the checksum with the bytes taken from the array.
		/// 
		/// </summary>
		/// <param name="buffer">buffer an array of bytes
		/// </param>
		public void Update(byte[] buffer)
		{
			Update(buffer, 0, buffer.Length);
		}
		
		
		/// <summary> 
		/// Updates the checksum with the bytes taken from the array.
		/// </summary>
		/// <param name="buf">
		/// an array of bytes
		/// </param>
		/// <param name="off">
		/// the start of the data used for this update
		/// </param>
		/// <param name="len">
		/// the number of bytes to use for this update
		/// </param>
		public void Update(byte[] buf, int off, int len)
		{
			if (buf == null)
			{
				throw new System.ArgumentNullException("buf");
			}
			
			// The range must lie inside the buffer. A length of zero leaves the checksum
			// unchanged.
			if (off < 0 || len < 0 || off + len > buf.Length)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			
			uint s1 = checksum & 0xFFFF;
			uint s2 = checksum >> 16;
			
			while (len > 0)
			{
				// We can defer the modulo operation:
				// s1 maximally grows from 65521 to 65521 + 255 * 3800
				// s2 maximally grows by 3800 * median(s1) = 2090079800 < 2^31
				int n = 3800;
				if (n > len)
				{
					n = len;
				}
				// Chunks of at most 3800 bytes keep both sums within uint before they are reduced.
				len -= n;
				while ((--n >= 0))
				{
					s1 = s1 + (uint)(buf[off++] & 0xFF);
					s2 = s2 + s1;
				}
				// Reducing once per chunk gives the same result as reducing after every byte.
				s1 %= BASE;
				s2 %= BASE;
			}
			
			// OR works like addition here because s1 is below 65536.
			checksum = (s2 << 16) | s1;
		}
	}
}
