/*
 * Converts a string to Base64 text of its password-based DES-CBC encryption and back again. The
 * passphrase, salt and iteration count are held in static fields that both directions must share.
 * Each call builds fresh cipher parameters and a new engine, so no cipher state carries over
 * between calls. Main wraps both operations for use from the command line.
 */
using System;
using System.Text;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Security;

namespace com.zenrivex.common.application.util
{
	/// <summary> Static core security class</summary>
	public class SecurityHelper
	{
		
		/// <summary>
		/// DES_decrypt derives its key from pass, salt and algorithmName. Changing any of them
		/// leaves every earlier ciphertext undecryptable.
		/// </summary>
		private static char[] pass = "PLACEHOLDER_PASSPHRASE".ToCharArray();
		private static byte[] salt = new byte[]{(byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00, (byte) 0x00};
		private static System.String algorithmName = "PBEWithMD5AndDES-CBC";
		
		public static System.String DES_encrypt(System.String inName)
		{
			System.String toReturn;
			
			// create parameters for encryption.
			ICipherParameters parameters = PbeUtilities.GenerateCipherParameters(algorithmName, pass, new PbeParameter(salt, 20));

            // initialize the cipher engine.  This is what will encrypt the string
			PaddedBufferedBlockCipher engine = (PaddedBufferedBlockCipher) PbeUtilities.CreateEngine(algorithmName);
			// true selects encryption; DES_decrypt passes false with identical parameters to
			// reverse it.
			engine.Init(true, parameters);

            //
            // encrypt our string
            //

            // get bytes of the string we wish to encrypt
			UTF8Encoding utf8Encoder = new UTF8Encoding();
			byte[] inBuffer = utf8Encoder.GetBytes(inName);
			
			// figure out how large the output buffer should be for the crypted byte array
            int outBufferSize = engine.GetOutputSize(inBuffer.Length);
            // For a padded cipher, GetOutputSize already includes the padding, so this buffer
            // holds the whole ciphertext; for example, 3 input bytes need one 8-byte block.
            byte[] outBuffer = new byte[outBufferSize];
			
			// encrypt the inbuffer, and place the encrypted data in the out buffer
			int encryptionLength = engine.ProcessBytes(inBuffer, 0, inBuffer.Length, outBuffer, 0);

            // complete the encryption and get the rest of the outbuffer starting at the last partial buffer
			int finalLength = engine.DoFinal(outBuffer, encryptionLength);
			
			// DES works in 8-byte blocks, so any ciphertext length that is not a multiple of 8
			// raises an exception here.
			if ((outBuffer.Length % 8) != 0)
			{
				throw new System.Exception("Invalid size: " + inName);
			}

            // return as a base-64 string so it can be passed throughout HTTP requests
			toReturn = Convert.ToBase64String(outBuffer);
			
			return toReturn;
		}

		public static System.String DES_decrypt(System.String inName)
		{
			System.String toReturn;
			
			// same parameters
			ICipherParameters parameters = PbeUtilities.GenerateCipherParameters(algorithmName, pass, new PbeParameter(salt, 20));

            // same encryption
            PaddedBufferedBlockCipher engine = (PaddedBufferedBlockCipher) PbeUtilities.CreateEngine(algorithmName);
			engine.Init(false, parameters);

            // get the base-64 data
			byte[] cipherData = Convert.FromBase64String(inName);
			
			// figure out how much memory we need in the outbuffer - should be same as encypted data size since we
            // are just decrypting with a padded block buffer
			byte[] outBuffer = new byte[cipherData.Length];

            // decrypt the data into the out byte array starting at byte 0
            int encryptionLength = engine.ProcessBytes(cipherData, 0, cipherData.Length, outBuffer, 0);

            // complete the decryption
            int finalLength = engine.DoFinal(outBuffer, encryptionLength);

            // cull just the bytes decrypted, this is now the decrypted data (uses our computed length after the
            // decryption process)
			byte[] finalOutBuffer = new byte[encryptionLength + finalLength];
			// When decrypting, ProcessBytes holds back the last block so the padding can be
			// stripped. For the 8 cipher bytes of "abc", ProcessBytes returns 0 and DoFinal
			// returns 3, so only 3 bytes are copied.
			Array.Copy(outBuffer, finalOutBuffer, finalOutBuffer.Length);			
			
			toReturn = Encoding.UTF8.GetString(finalOutBuffer, 0, finalOutBuffer.Length);
			
			return toReturn;
		}
		
		/* Provided so that we can test decrypting and encryption outside of C# - this is a utility to
         * encypt/decrypt values for use in properties files.
         */
        [STAThread]
        public static void Main(System.String[] args)
		{
			System.String inName;
			System.String outName;
			
			// Needs at least two arguments, with the first exactly "encrypt" or "decrypt"
			// (case-sensitive); anything else prints the usage line.
			if (args.Length >= 2 && args[0].Equals("encrypt"))
			{
				inName = args[1];
				outName = DES_encrypt(inName);
				
				// Prints the input and the result as name = "value".
				System.Console.Out.WriteLine(inName + " = \"" + outName + "\"");
			}
			else if (args.Length >= 2 && args[0].Equals("decrypt"))
			{
				inName = args[1];
				outName = DES_decrypt(inName);
				
				System.Console.Out.WriteLine(inName + " = \"" + outName + "\"");
			}
			else
				System.Console.Out.WriteLine("USAGE: java class {encrypt|decrypt} value");
        }
    } // class SecurityHelper
}
