/*
 * Exception that can carry a URL beside its message; only the two-argument constructor or the Url
 * setter fills it, otherwise Url stays null.
 */
namespace com.zenrivex.api.transfer.exception
{
	
	public class LCInactiveProductException:System.Exception
	{
		public virtual System.String Url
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
		
		public LCInactiveProductException()
		{
		}

		public LCInactiveProductException(System.String msg):base(msg)
		{
		}
		
		public LCInactiveProductException(System.String msg, System.String url):base(msg)
		{
			this.url = url;
		}
		
		private System.String url;
	}
}
