/*
 * Carries one package's stored record between layers as a set of read-write properties with no
 * validation. It is filled either field by field after the empty constructor, or all at once by
 * one of two long constructors. Those two differ only in whether they also take the crypto id and
 * class. Neither sets CompressionId, ItemCount, StatusKey or PackageItems, so those must be
 * assigned afterwards when needed.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{    
	public class PkgDTO
	{
		private System.String comment;
		private System.DateTime createDate;
		private System.DateTime expirationDate;
		private System.DateTime invoiceDate;
		/// <summary>
		/// No code here links LifeSpan to ExpirationDate; each is stored as given, so keeping them
		/// consistent is up to the caller.
		/// </summary>
		private int lifeSpan;
		private System.String name;
		private long userId;
		/// <summary>
		/// Stored as float, so fractional amounts are kept only to single precision.
		/// </summary>
		private float packageCost;
		private long recordId;
		private System.String securityPhrase;
		private System.DateTime sentTimeStamp;
		/// <summary>
		/// Status, StatusKey and StatusDesc are separate fields; the long constructors fill Status
		/// and StatusDesc but leave StatusKey null.
		/// </summary>
		private int status;
		private System.String statusKey;
		private System.String statusDesc;
		private System.String transactionId;
		/// <summary>
		/// Untyped list of package items; it is null until assigned, and no constructor fills it.
		/// </summary>
		private System.Collections.ArrayList packageItems;
		private System.String confirmationNumber;
        /// <summary>
        /// Read together with CryptoClass; only the longer constructor sets both.
        /// </summary>
        private int cryptoId;
		private System.String cryptoClass;
		/// <summary>
		/// No constructor sets this, so it stays zero unless CompressionId is assigned.
		/// </summary>
		private int compressionId;
		private bool copyToStorage;
		/// <summary>
		/// Set only through its setter; no constructor derives it from PackageItems, so the two can
		/// disagree.
		/// </summary>
		private int itemCount;
		/// <summary>
		/// The size is taken as a constructor argument or through the setter, not summed from
		/// PackageItems, so it is only what the caller says.
		/// </summary>
		private long packageSize;
		public virtual System.String Comment
		{
			get
			{
				return comment;
			}
			
			set
			{
				this.comment = value;
			}
		}
		public virtual int CompressionId
		{
			get
			{
				return compressionId;
			}
			
			set
			{
				this.compressionId = value;
			}
		}
		public virtual System.String ConfirmationNumber
		{
			get
			{
				return confirmationNumber;
			}
			
			set
			{
				this.confirmationNumber = value;
			}
		}
		public virtual System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				this.createDate = value;
			}
		}
		public virtual System.String CryptoClass
		{
			get
			{
				return cryptoClass;
			}
			
			set
			{
				this.cryptoClass = value;
			}
		}
		public virtual int CryptoId
		{
			get
			{
				return cryptoId;
			}
			
			set
			{
				this.cryptoId = value;
			}
		}
		public virtual System.DateTime ExpirationDate
		{
			get
			{
				return expirationDate;
			}
			
			set
			{
				this.expirationDate = value;
			}
		}
		public virtual System.DateTime InvoiceDate
		{
			get
			{
				return invoiceDate;
			}
			
			set
			{
				this.invoiceDate = value;
			}
		}
		public virtual int LifeSpan
		{
			get
			{
				return lifeSpan;
			}
			
			set
			{
				this.lifeSpan = value;
			}
		}
		public virtual System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				this.name = value;
			}
		}
		public virtual float PackageCost
		{
			get
			{
				return packageCost;
			}
			
			set
			{
				this.packageCost = value;
			}
		}
		public virtual System.Collections.ArrayList PackageItems
		{
			get
			{
				return packageItems;
			}
			
			set
			{
				this.packageItems = value;
			}
		}
		public virtual long RecordId
		{
			get
			{
				return recordId;
			}
			
			set
			{
				this.recordId = value;
			}
		}
		public virtual System.String SecurityPhrase
		{
			get
			{
				return securityPhrase;
			}
			
			set
			{
				this.securityPhrase = value;
			}
		}
		public virtual System.DateTime SentTimeStamp
		{
			get
			{
				return sentTimeStamp;
			}
			
			set
			{
				this.sentTimeStamp = value;
			}
		}
		public virtual int Status
		{
			get
			{
				return status;
			}
			
			set
			{
				this.status = value;
			}
		}
		public virtual System.String StatusDesc
		{
			get
			{
				return statusDesc;
			}
			
			set
			{
				this.statusDesc = value;
			}
		}
		public virtual System.String StatusKey
		{
			get
			{
				return statusKey;
			}
			
			set
			{
				this.statusKey = value;
			}
		}
		public virtual System.String TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				this.transactionId = value;
			}
		}
		public virtual long UserId
		{
			get
			{
				return userId;
			}
			
			set
			{
				this.userId = value;
			}
		}
        public virtual bool CopyToStorage
        {
            get
            {
                return copyToStorage;
            }

            set
            {
                this.copyToStorage = value;
            }
        }
        public virtual int ItemCount
        {
            get
            {
                return itemCount;
            }

            set
            {
                this.itemCount = value;
            }
        }
        public virtual long PackageSize
        {
            get
            {
                return packageSize;
            }

            set
            {
                this.packageSize = value;
            }
        }

		/// <summary>
		/// Leaves every date at DateTime.MinValue, every string and PackageItems null and every
		/// number zero, for callers that fill properties one by one.
		/// </summary>
		public PkgDTO()
		{
		}
		//must use ref keyword with Date parameters
        public PkgDTO(System.String commentIn, ref DateTime createDateIn, ref DateTime expirationDateIn, ref DateTime invoiceDateIn, int lifeSpanIn, System.String nameIn, long userIdIn, float packageCostIn, long recordIdIn, System.String securityPhraseIn, ref DateTime sentTimeStampIn, int statusIn, System.String statusDescIn, System.String transactionIdIn, System.String confirmationNumberIn, bool copyToStorage, long packageSize)
		{
			// These assignments go through the virtual properties, so a subclass that overrides a
			// setter has its override run during construction, before the subclass's own
			// constructor body.
			Comment = commentIn;
			// DateTime is a value type, so storing it copies the value, and later changes to the
			// caller's variable do not reach this object.
			CreateDate = createDateIn;
			ExpirationDate = expirationDateIn;
			InvoiceDate = invoiceDateIn;
			LifeSpan = lifeSpanIn;
			Name = nameIn;
			UserId = userIdIn;
			PackageCost = packageCostIn;
			RecordId = recordIdIn;
			SecurityPhrase = securityPhraseIn;
			SentTimeStamp = sentTimeStampIn;
			Status = statusIn;
			StatusDesc = statusDescIn;
			TransactionId = transactionIdIn;
			ConfirmationNumber = confirmationNumberIn;
		    // The bool and size parameters share their field names, so "this." is needed to reach
		    // the fields.
		    this.copyToStorage = copyToStorage;
		    this.packageSize = packageSize;
		}

        /// <summary>
        /// Same as the overload above but also takes the crypto id and class; CompressionId,
        /// ItemCount and PackageItems still keep their defaults.
        /// </summary>
        public PkgDTO(System.String commentIn, ref DateTime createDateIn, ref DateTime expirationDateIn, ref DateTime invoiceDateIn, int lifeSpanIn, System.String nameIn, long userIdIn, float packageCostIn, long recordIdIn, System.String securityPhraseIn, ref DateTime sentTimeStampIn, int statusIn, System.String statusDescIn, System.String transactionIdIn, System.String confirmationNumberIn, bool copyToStorage, int cryptoId, System.String cryptoClass, long packageSize)
		{
			// This repeats the property-by-property assignment of the shorter overload, so a
			// change to one constructor's list of fields has to be made here too.
			Comment = commentIn;
			CreateDate = createDateIn;
			ExpirationDate = expirationDateIn;
			InvoiceDate = invoiceDateIn;
			LifeSpan = lifeSpanIn;
			Name = nameIn;
			UserId = userIdIn;
			PackageCost = packageCostIn;
			RecordId = recordIdIn;
			SecurityPhrase = securityPhraseIn;
			SentTimeStamp = sentTimeStampIn;
			Status = statusIn;
			StatusDesc = statusDescIn;
			TransactionId = transactionIdIn;
			ConfirmationNumber = confirmationNumberIn;
            // From here on the fields are written directly, so an overriding setter for these four
            // values is not called, unlike for the values above.
            this.copyToStorage = copyToStorage;
            this.cryptoId = cryptoId;
            this.cryptoClass = cryptoClass;
            this.packageSize = packageSize;
		}
	}
}
