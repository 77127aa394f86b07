using System;

namespace com.zenrivex.api.transfer.dto
{
	/// <summary>
	/// Model class (DTO) holding information associated with a package in the ZenriVex client's outbox queue.
	/// </summary>
	public class LCOutboxDTO
	{
		private const long serialVersionUID = -3850988946925511914L;

		/// <summary>
		/// The default constructor leaves strings null and numbers at zero.
		/// </summary>
		private long packageId;
		private string packageName;
		private System.DateTime createDate;
		private long packageSize;
		/// <summary>
		/// This is stored as given, with no 0–100 range check.
		/// </summary>
		private int percentComplete;
		private string transactionId;

		public virtual string PackageName
		{
			get { return packageName; }
			set { packageName = value; }
		}

		public virtual System.DateTime CreateDate
		{
			get { return createDate; }
			set { createDate = value; }
		}

		public virtual long PackageSize
		{
			get { return packageSize; }
			set { packageSize = value; }
		}

		public virtual int PercentComplete
		{
			get { return percentComplete; }
			set { percentComplete = value; }
		}

		public virtual string TransactionId
		{
			get { return transactionId; }
			set { transactionId = value; }
		}

		public virtual long PackageId
		{
			get { return packageId; }
			set { packageId = value; }
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LCOutboxDTO()
		{
		}

		/// <summary>
		/// Creates a new <c>LCOutboxDTO</c> with the specified parameters.
		/// </summary>
		/// <param name="packageIdIn">Package ID.</param>
		/// <param name="packageNameIn">Package name composed of outbox type and package identifier.</param>
		/// <param name="createDateIn">Package creation date.</param>
		/// <param name="packageSizeIn">Total number of bytes in the package.</param>
		/// <param name="percentCompleteIn">Percent of the package that's been consumed.</param>
		/// <param name="transactionIdIn">Transaction identifier of the active transaction(s).</param>
		public LCOutboxDTO(long packageIdIn, string packageNameIn, ref System.DateTime createDateIn, long packageSizeIn, int percentCompleteIn, string transactionIdIn)
		{
			// createDateIn is passed by ref and only read, so callers must pass a variable rather
			// than an expression. DateTime is a value type, so the field gets its own copy.
			packageId = packageIdIn;
			packageName = packageNameIn;
			createDate = createDateIn;
			packageSize = packageSizeIn;
			percentComplete = percentCompleteIn;
			transactionId = transactionIdIn;
		}
	}
}
