using System;
namespace org.bouncycastle.crypto.parameters
{
	/// <summary> Cipher parameters with a fixed length initialisation vector. This can be used for things
	/// such as the chaining variable for CBC mode.
	/// </summary>
	public class ParametersWithIV : CipherParameters
	{
		/// <summary> Basic constructor.
		/// 
		/// </summary>
		/// <param name="iv">the initialisation vector.
		/// </param>
		public ParametersWithIV(CipherParameters parameters, byte[] iv):this(parameters, iv, 0, iv.Length)
		{
		}
		
		
		/// <summary> Basic constructor.
		/// 
		/// </summary>
		/// <param name="iv">the initialisation vector.
		/// </param>
		/// <param name="ivOff">the offset into the iv array where the IV starts.
		/// </param>
		/// <param name="ivLen">the length of the IV.
		/// </param>
		public ParametersWithIV(CipherParameters parameters, byte[] iv, int ivOff, int ivLen)
		{
			// A private copy is taken, so later changes to the caller's array do not affect the
			// IV. The wrapped parameters are held by reference.
			this.iv = new byte[ivLen];
            this.parameters = parameters;

			// Throws when ivOff + ivLen goes past the end of iv, for example offset 8 with length
			// 16 on a 16-byte array.
			System.Array.Copy(iv, ivOff, this.iv, 0, ivLen);
		}
		
		public byte[] getIV()
		{
			// Returns a fresh copy each time, so callers cannot change the stored IV.
			byte[] tempVar = new byte[iv.Length];
			iv.CopyTo(tempVar, 0); return tempVar;
		}
		
		public CipherParameters getParameters()
		{
			return this.parameters;
		}

		private byte[] iv;
        private CipherParameters parameters;
	}
}
