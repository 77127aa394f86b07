/*
 * Records one sent item as a transaction id, an email address, a package name and a receipt date,
 * each behind a virtual property that stores the value unchanged.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Contains sent item data.
	/// </summary>
	public class SentItemDTO
	{	
		private const long serialVersionUID = 1L;
		private string transactionId;
		private string emailAddress;
		private string pkgName;
		private DateTime receiptDate;
		
		
		public virtual string TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				transactionId = value;
			}
		}

		
		public virtual string PkgName
		{
			get
			{
				return pkgName;
			}
			
			set
			{
				pkgName = value;
			}
		}

		
		public virtual DateTime ReceiptDate
		{
			get
			{
				return receiptDate;
			}
			
			set
			{
				receiptDate = value;
			}
		}

		
		public virtual string EmailAddress
		{
			get
			{
				return emailAddress;
			}
			
			set
			{
				emailAddress = value;
			}
		}

		public SentItemDTO()
		{}

		/// <summary>
		/// Parameters share the field names, so this. selects the fields; receiptDate is taken by
		/// ref but only read, and its value is copied into the field.
		/// </summary>
		public SentItemDTO(string transactionId, string emailAddress,
						   string pkgName, ref DateTime receiptDate)
		{
			this.transactionId = transactionId;
			this.emailAddress = emailAddress;
			this.pkgName = pkgName;
			this.receiptDate = receiptDate;
		}
	}
}
