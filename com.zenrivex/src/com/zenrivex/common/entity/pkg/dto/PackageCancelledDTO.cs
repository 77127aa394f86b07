/*
 * A plain record pairing a package id with a recipient email; both start at their defaults, 0 and
 * null, and are filled through setters.
 */
namespace com.zenrivex.common.entity.pkg.dto
{
	
	public class PackageCancelledDTO
	{
		public virtual long PackageID
		{
			get
			{
				return packageID;
			}
			
			set
			{
				packageID = value;
			}
			
		}
		public virtual System.String RecipientEmail
		{
			get
			{
				return recipientEmail;
			}
			
			set
			{
				recipientEmail = value;
			}
			
		}
		private long packageID;
		private System.String recipientEmail;
		
		public PackageCancelledDTO()
		{
		}
	}
}
