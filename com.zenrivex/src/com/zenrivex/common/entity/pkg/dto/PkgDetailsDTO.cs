using System;
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto{
		
	/// <summary>
	/// This class is a simple DTO to store PkgDetails content.
	/// </summary>
	public class PkgDetailsDTO
	{	
		#region Field Declarations
		private const long serialVersionUID = 1L;

		private long recordId; 

		private string transactionId;

		private string name;
	
		private string comment;
	
		private DateTime createDate;
	
		private DateTime sentTimeStamp;
	
		private DateTime expirationDate;

		private int status;

		private string statusKey;
	
		private bool compressed;
	
		private bool encrypted;
	
		private string securityPhrase;
		
		private ArrayList recipients;

		private ArrayList packageItems;

		private bool copyToStorage;
		#endregion

		#region Properties

		///<summary>
		/// Gets and sets the comment
		///</summary>
		public virtual string Comment
		{
			set
			{
				comment=value;
			}
			get
			{
				return comment;
			}
		}


		///<summary>
		/// Gets and sets the create date
		///</summary>
		public virtual DateTime CreateDate
		{
			set
			{
				createDate=value;
			}
			get
			{
				return createDate;
			}
		}

		///<summary>
		/// Gets and sets the expiration date
		///</summary>
		public virtual DateTime ExpirationDate
		{
			set
			{
				expirationDate=value;
			}
			get
			{
				return expirationDate;
			}
		}

		///<summary>
		/// Gets and sets the name
		///</summary>
		public virtual string Name
		{
			set
			{
				name=value;
			}
			get
			{
				return name;
			}
		}

		///<summary>
		/// Gets and sets the package items
		///</summary>
		public virtual ArrayList PackageItems
		{
			set
			{
				packageItems=value;
			}
			get
			{
				return packageItems;
			}
		}

		///<summary>
		/// Gets and sets the recipients
		///</summary>
		public virtual ArrayList Recipients
		{
			set
			{
				recipients=value;
			}
			get
			{
				return recipients;
			}
		}

		///<summary>
		/// Gets and sets the record ID
		///</summary>
		public virtual long RecordId
		{
			set
			{
				recordId=value;
			}
			get
			{
				return recordId;
			}
		}

		///<summary>
		/// Gets and sets the sent time stamp
		///</summary>
		public virtual DateTime SentTimeStamp
		{
			set
			{
				sentTimeStamp=value;
			}
			get
			{
				return sentTimeStamp;
			}
		}

		///<summary>
		/// Gets and sets the status
		///</summary>
		public virtual int Status
		{
			set
			{
				status=value;
			}
			get
			{
				return status;
			}
		}

		///<summary>
		/// Gets and sets the status key
		///</summary>
		public virtual string StatusKey
		{
			set
			{
				statusKey=value;
			}
			get
			{
				return statusKey;
			}
		}

		///<summary>
		/// Gets and sets the transaction id
		///</summary>
		public virtual string TransactionId
		{
			set
			{
				transactionId=value;
			}
			get
			{
				return transactionId;
			}
		}

		///<summary>
		/// Gets and sets the compressed flag
		///</summary>
		public virtual bool Compressed
		{
			set
			{
				compressed=value;
			}
			get
			{
				return compressed;
			}
		}

		///<summary>
		/// Gets and sets the encrypted flag
		///</summary>
		public virtual bool Encrypted
		{
			set
			{
				encrypted=value;
			}
			get
			{
				return encrypted;
			}
		}

		///<summary>
		/// Gets and sets the security phrase
		///</summary>
		public virtual string SecurityPhrase
		{
			set
			{
				securityPhrase=value;
			}
			get
			{
				return securityPhrase;
			}
		}

		///<summary>
		/// Gets and sets the copy to storage flag
		///</summary>
		public virtual bool CopyToStorage
		{
			set
			{
				copyToStorage=value;
			}
			get
			{
				return copyToStorage;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves all three DateTime fields at DateTime.MinValue, the flags false, and the strings
		/// and lists null.
		/// </summary>
		public PkgDetailsDTO()
		{
		}

		/// <summary>
		/// The dates are passed by ref but only read. Callers must pass assignable variables with
		/// the ref keyword, not expressions. DateTime is a value type, so the fields hold copies,
		/// and later changes to the caller's variables do not reach this object.
		/// </summary>
		public PkgDetailsDTO(long recordId, string transactionId, string name, string comment,
			ref DateTime createDate, ref DateTime sentTimeStamp, ref DateTime expirationDate, int status, string statusKey,
			bool copyToStorage,
			ArrayList recipients,
			ArrayList packageItems)
		{

			this.recordId = recordId;
			this.transactionId = transactionId;
			this.name = name;
			this.comment = comment;
			this.createDate = createDate;
			this.sentTimeStamp = sentTimeStamp;
			this.expirationDate = expirationDate;
			this.status = status;
			this.statusKey = statusKey;
			this.copyToStorage = copyToStorage; 
			// Both lists are stored by reference, not copied. Changes made through the caller's
			// lists show up in this object.
			this.recipients = recipients;
			this.packageItems = packageItems;
		}
		#endregion
	}
}
