/*
 * Encrypts bytes with the classic Pkzip stream cipher. Each byte is XORed with a key-stream byte,
 * and then the keys are advanced by the plain byte. The key state sits in the base class and lasts
 * across calls, so successive TransformBlock calls form one continuous stream and must receive the
 * data in order. Dispose resets that state.
 */
using System.Security.Cryptography;


namespace ICSharpCode.SharpZipLib.Encryption
{
	internal class PkzipClassicEncryptCryptoTransform : PkzipClassicCryptoBase, ICryptoTransform
	{
		#region Constructors
		internal PkzipClassicEncryptCryptoTransform( byte[] keyBlock )
		{
			SetKeys( keyBlock );
		}

		#endregion

		#region ICryptoTransform Members
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			byte[] result = new byte[inputCount];
			TransformBlock(inputBuffer, inputOffset, inputCount, result, 0);
			return result;
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for( int i = inputOffset; i < inputOffset + inputCount; ++i ) {
				byte oldbyte = inputBuffer[i];
				outputBuffer[outputOffset++] = (byte)(inputBuffer[i] ^ TransformByte());
				// The keys advance from the plain byte saved before the write, so encryption still
				// works when the output overwrites the input in place.
				UpdateKeys(oldbyte);
			}
			return inputCount;
		}

		public bool CanReuseTransform
		{
			get
			{
				return true;
			}
		}

		public int InputBlockSize
		{
			get
			{
				return 1;
			}
		}

		public int OutputBlockSize
		{
			get
			{
				return 1;
			}
		}

		public bool CanTransformMultipleBlocks
		{
			get
			{
				return true;
			}
		}
		#endregion

		public void Dispose()
		{
			Reset();
		}
	}
}
