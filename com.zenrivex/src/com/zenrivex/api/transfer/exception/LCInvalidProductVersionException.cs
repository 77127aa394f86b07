using System;

namespace com.zenrivex.api.transfer.exception
{
	
	public class LCInvalidProductVersionException:System.Exception
	{
		/// <summary> Returns the URL to send the client to for the new version</summary>
		/// <returns> String
		/// </returns>
		virtual public System.String Url
		{
			get
			{
				return url;
			}
			
			set
			{
				url = value;
			}
			
		}
		/// <summary>
		/// This stays null unless the two-argument constructor or the Url setter supplies it.
		/// Callers must allow for a missing URL.
		/// </summary>
		private System.String url;
		
		public LCInvalidProductVersionException():base()
		{
		}
		
		public LCInvalidProductVersionException(System.String msg):base(msg)
		{
		}
		
		public LCInvalidProductVersionException(System.String msg, System.String url):base(msg)
		{
			this.url = url;
		}
	}
}
