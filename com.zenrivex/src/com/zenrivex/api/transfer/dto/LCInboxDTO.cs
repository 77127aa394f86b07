/*
 * Holds one inbox package's details in a mostly read-only object: the constructor takes every
 * value at once and the getters hand them back. Compression, encryption and recipient address are
 * the only values that can change later. The files list is kept as the caller's ArrayList
 * reference, not a copy.
 */
using System;
using System.Collections;

namespace com.zenrivex.api.transfer.dto
{
	/// <summary>
	/// API-side copy of a package in the user's inbox (PackageInboxDTO).
	/// </summary>
	public class LCInboxDTO
	{
		private string packageName;
		private string sender;
		private string recipientEmail;
		private DateTime sentDate;
		private DateTime expirationDate;
		private long packageSize;
		private int percentComplete;
		private string transactionId;
		private string message;
		private bool resumeable;
		private bool securityEnabled;
		private string securityPhrase;
		private bool compressed;
		private bool encrypted;
		/// <summary>
		/// This is the same list object the caller passed in, so adding to or clearing either one
		/// changes the other, and a null argument makes Files return null.
		/// </summary>
		private ArrayList files;

		public virtual string PackageName
		{
			get { return packageName; }
		}

		public virtual string Sender
		{
			get { return sender; }
		}

		public virtual DateTime SentDate
		{
			get { return sentDate; }
		}

		public virtual DateTime ExpirationDate
		{
			get { return expirationDate; }
		}

		public virtual long PackageSize
		{
			get { return packageSize; }
		}

		public virtual int PercentComplete
		{
			get { return percentComplete; }
		}

		public virtual string TransactionId
		{
			get { return transactionId; }
		}

		public virtual string Message
		{
			get { return message; }
		}

		public virtual bool Resumeable
		{
			get { return resumeable; }
		}

		public virtual bool SecurityEnabled
		{
			get { return securityEnabled; }
		}

		public virtual string SecurityPhrase
		{
			get { return securityPhrase; }
		}

		public virtual ArrayList Files
		{
			get { return files; }
		}

		/// <summary>
		/// The constructor does not set these, so Compressed, Encrypted and RecipientEmail stay
		/// false, false and null until their setters are called.
		/// </summary>
		public virtual bool Compressed
		{
			get { return compressed; }
			set { compressed = value; }
		}

		public virtual bool Encrypted
		{
			get { return encrypted; }
			set { encrypted = value; }
		}

		public virtual string RecipientEmail
		{
			get { return recipientEmail; }
			set { recipientEmail = value; }
		}

		/// <summary>
		/// The dates are passed by ref but only read; the fields get their own copies.
		/// </summary>
		public LCInboxDTO(string packageName, string sender, ref DateTime sentDate, ref DateTime expirationDate, long packageSize, int percentComplete, string transactionId, string message, bool resumeable, bool securityEnabled, string securityPhrase, ArrayList files)
		{
			// Each argument goes straight to its field with no checks, so null strings and
			// negative sizes or percentages are kept as given.
			this.packageName = packageName;
			this.sender = sender;
			this.sentDate = sentDate;
			this.expirationDate = expirationDate;
			this.packageSize = packageSize;
			this.percentComplete = percentComplete;
			this.transactionId = transactionId;
			this.message = message;
			this.resumeable = resumeable;
			this.securityEnabled = securityEnabled;
			this.securityPhrase = securityPhrase;
			this.files = files;
		}
	}
}
