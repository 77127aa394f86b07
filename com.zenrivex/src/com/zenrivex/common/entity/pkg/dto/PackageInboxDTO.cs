/*
 * Describes one package as seen in a recipient's inbox: sender, dates, size, progress, security
 * and compression flags, message and file list. Every property reads and writes its field directly
 * with no validation, so no range is enforced on PackageSize or PercentComplete.
 */
using System;
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto
{

	public class PackageInboxDTO
	{
		virtual public DateTime ExpirationDate
		{
			get
			{
				return expirationDate;
			}
			
			set
			{
				expirationDate = value;
			}
			
		}
		virtual public ArrayList Files
		{
			get
			{
				return files;
			}
			
			set
			{
				files = value;
			}
			
		}
		virtual public string Message
		{
			get
			{
				return message;
			}
			
			set
			{
				message = value;
			}
			
		}
		virtual public string PackageName
		{
			get
			{
				return packageName;
			}
			
			set
			{
				packageName = value;
			}
			
		}
		virtual public long PackageSize
		{
			get
			{
				return packageSize;
			}
			
			set
			{
				packageSize = value;
			}
			
		}
		virtual public int PercentComplete
		{
			get
			{
				return percentComplete;
			}
			
			set
			{
				percentComplete = value;
			}
			
		}
		virtual public bool Resumeable
		{
			get
			{
				return resumeable;
			}
			
			set
			{
				resumeable = value;
			}
			
		}
		virtual public string Sender
		{
			get
			{
				return sender;
			}
			
			set
			{
				sender = value;
			}
			
		}
		virtual public DateTime SentDate
		{
			get
			{
				return sentDate;
			}
			
			set
			{
				sentDate = value;
			}
			
		}
		virtual public string TransactionId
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
		virtual public bool SecurityEnabled
		{
			get
			{
				return securityEnabled;
			}
			set
			{
				securityEnabled = value;
			}
		}
		virtual public string SecurityPhrase
		{
			get
			{
				return securityPhrase;
			}
			set
			{
				securityPhrase = value;
			}
		}
		virtual public bool Compressed
		{
			get
			{
				return compressed;
			}
			set
			{
				compressed = value;
			}
		}
		
		virtual public bool Encrypted
		{
			get
			{
				return encrypted;
			}
			set
			{
				encrypted = value;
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

		private const long serialVersionUID = 1L;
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
		private ArrayList files;
			
		/// <summary>
		/// Leaves every field at its default: null strings and list, zero size and percent, false
		/// flags, and DateTime.MinValue for both dates.
		/// </summary>
		public PackageInboxDTO()
		{
		}

		/// <summary>
		/// Sets ten of the fields. RecipientEmail, securityEnabled, securityPhrase, compressed and
		/// encrypted keep their defaults and must be set through their properties. The dates come
		/// in by ref but are only read; DateTime is a value type, so the stored copies are
		/// independent of the caller's variables.
		/// </summary>
		public PackageInboxDTO(string packageName, string sender, ref DateTime sentDate, ref DateTime expirationDate, long packageSize, int percentComplete, string transactionId, string message, bool resumeable, ArrayList files)
		{
			this.packageName = packageName;
			this.sender = sender;
			this.sentDate = sentDate;
			this.expirationDate = expirationDate;
			this.packageSize = packageSize;
			this.percentComplete = percentComplete;
			this.transactionId = transactionId;
			this.message = message;
			this.resumeable = resumeable;
			// The list reference is kept, not copied, so the caller and this object share one
			// ArrayList.
			this.files = files;
		}
	}
}
