/*
 * Pairs a package id with one recipient email address as a mutable holder, starting at 0 and null
 * until set.
 */
namespace com.zenrivex.common.entity.pkg.dto
{
	public class PackageOutgoingDTO
	{
		virtual public long PackageID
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
		virtual public string RecipientEmail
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
		private string recipientEmail;
	}
}
