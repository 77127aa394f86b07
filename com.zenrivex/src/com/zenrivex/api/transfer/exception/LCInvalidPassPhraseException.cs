using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> Raised when the security phrase given for a package is wrong.
	/// </summary>
	public class LCInvalidPassPhraseException:System.Exception
	{
		public LCInvalidPassPhraseException(System.String msg):base(msg)
		{
		}
	}
}
