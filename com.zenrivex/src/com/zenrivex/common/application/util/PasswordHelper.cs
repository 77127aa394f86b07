using System;
using System.Security.Cryptography;
using System.Text;

namespace com.zenrivex.common.application.util
{
	public class PasswordHelper
	{
		/// <summary>
		/// The userName parameter is not used. The result is always 8 lowercase hex characters
		/// taken from 4 random bytes, for example bytes 0x1A,0x02,0xFF,0x00 give "1a02ff00".
		/// </summary>
		public static System.String generatePassword(System.String userName)
		{
			StringBuilder startValue = new StringBuilder();

			// Random salt from a cryptographic generator
			byte[] randomBytes = new byte[4];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(randomBytes);
			}
			foreach (byte randomByte in randomBytes)
			{
				startValue.Append(randomByte.ToString("x2"));
			}
					
			// Take first 8 Chars of String - We Are Just Wanting To Use In URL \ Textboxes
			return startValue.ToString(0, (8) - (0));
		}
	}
}
