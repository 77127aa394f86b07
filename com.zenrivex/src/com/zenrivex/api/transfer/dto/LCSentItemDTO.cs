/*
 * Holds a sent item's transaction id, recipient address, package name and receipt date. Every
 * property is a plain read-write field with no checks.
 */
using System;

namespace com.zenrivex.api.transfer.dto
{
	/// <summary>
	/// API-side copy of a sent item (SentItemDTO).
	/// </summary>
	public class LCSentItemDTO
	{
		private string transactionId;
		private string emailAddress;
		private string pkgName;
		/// <summary>
		/// Stays DateTime.MinValue until ReceiptDate is set.
		/// </summary>
		private DateTime receiptDate;

		public virtual string TransactionId
		{
			get { return transactionId; }
			set { transactionId = value; }
		}

		public virtual string PkgName
		{
			get { return pkgName; }
			set { pkgName = value; }
		}

		public virtual DateTime ReceiptDate
		{
			get { return receiptDate; }
			set { receiptDate = value; }
		}

		public virtual string EmailAddress
		{
			get { return emailAddress; }
			set { emailAddress = value; }
		}
	}
}
