/*
 * Holds one incomplete package's id, name, creation date, size, percent complete and transaction
 * id as plain fields behind virtual properties that store and return values unchanged.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Contains data for incomplete packages.
	/// </summary>
	public class PackagesIncompleteDTO
	{		
		private const long serialVersionUID = 1L;
		private	long packageId;
		private	string packageName;
		private	DateTime createDate;
		private	long packageSize;
		/// <summary>
		/// No range is enforced, so any int, including values outside 0 to 100, is stored as given.
		/// </summary>
		private int percentComplete;
		private string transactionId;
			
		public virtual string PackageName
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

		
		public virtual DateTime CreateDate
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

		
		public virtual long PackageSize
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

		
		public virtual int PercentComplete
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

		
		/// <summary>
		/// Leaves every field at its default: zero numbers, null strings and DateTime.MinValue.
		/// </summary>
		public PackagesIncompleteDTO()
		{}

		/// <summary>
		/// createDateIn is passed by ref but only read; the DateTime is copied, so later changes to
		/// the caller's variable do not reach this object.
		/// </summary>
		public PackagesIncompleteDTO(long packageIdIn, string packageNameIn, 
						 ref DateTime createDateIn, long packageSizeIn,
						 int percentCompleteIn, string transactionIdIn)
		{
			packageId = packageIdIn;
			packageName = packageNameIn;
			createDate = createDateIn;
			packageSize = packageSizeIn;
			percentComplete = percentCompleteIn;
			transactionId = transactionIdIn;
		}
	}
}
