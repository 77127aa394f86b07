/*
 * Carries one package record (name, creation and expiration dates, size, status, cost and
 * transaction id) through virtual properties that read and write private fields with no checks,
 * and is marked serializable. Nothing is validated or defaulted, so null strings and
 * DateTime.MinValue pass through as given.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{
	
	/// <summary> This is a Data Transfer Object that is used to represent a Credits Purchase History</summary>
	[Serializable]
	public class PackageTransactionsDTO
	{
		virtual public System.String PackageName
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
		
		virtual public System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				createDate = value;
			}
			
		}
		
		virtual public System.DateTime ExpirationDate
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
		
		virtual public System.String Status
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
		/// Cost is stored as text, so no numeric parsing or format check happens here.
		/// </summary>
		virtual public System.String Cost
		{
			get
			{
				return cost;
			}
			
			set
			{
				cost = value;
			}
			
		}
		
		virtual public System.String TransactionId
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
		private System.String packageName;
		private System.DateTime createDate;
		private System.DateTime expirationDate;
		private long packageSize;
		private System.String status;
		private System.String cost;
		private System.String transactionId;
		
		public PackageTransactionsDTO()
		{
		}
		
		/// <summary>
		/// Both dates are passed by ref, so callers need assignable variables; they are only read
		/// and copied into the fields, never written back.
		/// </summary>
		public PackageTransactionsDTO(System.String packageNameIn, ref System.DateTime createDateIn, ref System.DateTime expirationDateIn, long packageSizeIn, System.String statusIn, System.String costIn, System.String transactionIdIn)
		{
			packageName = packageNameIn;
			createDate = createDateIn;
			expirationDate = expirationDateIn;
			packageSize = packageSizeIn;
			status = statusIn;
			cost = costIn;
			transactionId = transactionIdIn;
		}
	}
}
