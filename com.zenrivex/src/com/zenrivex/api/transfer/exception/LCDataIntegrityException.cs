using System;

namespace com.zenrivex.api.transfer.exception
{
	/// <summary> Raised when the web services report a data integrity violation.
	/// </summary>
	public class LCDataIntegrityException:System.Exception
	{
		public LCDataIntegrityException(System.String msg):base(msg)
		{
		}
	}
}
