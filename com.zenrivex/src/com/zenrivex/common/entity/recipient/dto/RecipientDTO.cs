/*
 * Holds one package recipient: record and package ids, a confirmation id, an email address,
 * delivery, invoice and cancel dates and an integer status, each behind a virtual property with no
 * checks.
 */
using System;

namespace com.zenrivex.common.entity.recipient.dto
{
	/// <summary>
	/// Contains recipient data.
	/// </summary>
	public class RecipientDTO
	{		
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Named status codes 0, 1 and 2; these are static fields rather than constants, so any
		/// code can reassign them.
		/// </summary>
		public static int STATUS_NOT_STARTED = 0;
		public static int STATUS_DOWNLOADED = 1;
		public static int STATUS_DELETED = 2;
		
		private long recordId;		
		private long packageId;		
		private string confirmationId;		
		private string emailAddress;		
		private DateTime deliveryDate;		
		private DateTime invoiceDate;		
		private DateTime cancelDate;		
		/// <summary>
		/// Not checked against the named codes; a default-constructed recipient has 0, which equals
		/// STATUS_NOT_STARTED.
		/// </summary>
		private int status;		
		
		public virtual long RecordId
		{
			get
			{
				return recordId;
			}
			
			set
			{
				recordId = value;
			}
		}

		
		public virtual long PackageId
		{
			get
			{
				return packageId;
			}
			
			set
			{
				packageId = value;
			}
		}

		
		public virtual string ConfirmationId
		{
			get
			{
				return confirmationId;
			}
			
			set
			{
				confirmationId = value;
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

		
		public virtual DateTime DeliveryDate
		{
			get
			{
				return deliveryDate;
			}
			
			set
			{
				deliveryDate = value;
			}
		}

		
		public virtual DateTime InvoiceDate
		{
			get
			{
				return invoiceDate;
			}
			
			set
			{
				invoiceDate = value;
			}
		}

		
		public virtual DateTime CancelDate
		{
			get
			{
				return cancelDate;
			}
			
			set
			{
				cancelDate = value;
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
				status = value;
			}
		}

				
		/// <summary>
		/// All three dates start at DateTime.MinValue until set.
		/// </summary>
		public RecipientDTO()
		{}

		/// <summary>
		/// The dates are passed by ref but only read, and each value is copied into its field.
		/// </summary>
		public RecipientDTO(long recordIdIn, long packageIdIn, string confirmationIdIn, string emailAddressIn, 
						 ref DateTime deliveryDateIn, ref DateTime invoiceDateIn,
						 ref DateTime cancelDateIn, int statusIn)
		{
			recordId = recordIdIn;
			packageId = packageIdIn;
			confirmationId = confirmationIdIn;
			emailAddress = emailAddressIn;
			deliveryDate = deliveryDateIn;
			invoiceDate = invoiceDateIn;	
			cancelDate = cancelDateIn;
			status = statusIn;					
		}
	}
}
