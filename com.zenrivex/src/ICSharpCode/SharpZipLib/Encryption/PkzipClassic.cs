using System;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Checksums;

namespace ICSharpCode.SharpZipLib.Encryption
{
	/// <summary>
	/// PkzipClassic embodies the classic or original encryption facilities used in Pkzip archives.
	/// It is an abstract class; <see cref="PkzipClassicCryptoBase"/> provides the fundamental implementation for
	/// pkzip encryption.
	/// </summary>
	public abstract class PkzipClassic : SymmetricAlgorithm
	{
		/// <summary>
		/// Generate key material from a seed.
		/// </summary>
		/// <param name="seed">The seed key to use.</param>
		/// <returns>Returns the key.</returns>
		public static byte[] GenerateKeys( byte[] seed )
		{
			// A null or empty seed yields no key material and is rejected.
			if (seed == null) {
				throw new ArgumentNullException("seed");
			}

			if (seed.Length == 0) {
				throw new ArgumentException("seed");
			}

			// Every seed starts from these fixed values, so the same seed always produces the same
			// 12 bytes.
			uint[] keys = new uint[]{ 0x12345678, 0x23456789, 0x34567890 };

			for( int i = 0; i < seed.Length; ++i ) {
				// The order matters: keys[1] mixes in the low byte of the new keys[0], and keys[2]
				// then takes the top byte of the new keys[1].
				keys[0] = Crc32.ComputeCrc32( keys[0], seed[i] );
				keys[1] = keys[1] + (byte)keys[0];
				keys[1] = keys[1] * 134775813 + 1;
				keys[2] = Crc32.ComputeCrc32( keys[2], (byte)(keys[1] >> 24) );
			}

			// Each key is packed low byte first, four bytes per key. For example, keys[0] =
			// 0x11223344 gives bytes 44 33 22 11.
			byte[] result = new byte[12];
			result[0] = (byte)keys[0];
			result[1] = (byte)(keys[0] >> 8);
			result[2] = (byte)(keys[0] >> 16);
			result[3] = (byte)(keys[0] >> 24);
			result[4] = (byte)keys[1];
			result[5] = (byte)(keys[1] >> 8);
			result[6] = (byte)(keys[1] >> 16);
			result[7] = (byte)(keys[1] >> 24);
			result[8] = (byte)keys[2];
			result[9] = (byte)(keys[2] >> 8);
			result[10] = (byte)(keys[2] >> 16);
			result[11] = (byte)(keys[2] >> 24);

			return result;
		}

		/// <summary>
		/// Construct an instance of PkzipClassic
		/// </summary>
		protected PkzipClassic()
		{
		}

	}
}
