/*
 * Records one storage upload: which item, which user, when, and a status code. The three-argument
 * constructor sets item, user and status, but not uploadId or date, which stay 0 and
 * DateTime.MinValue until assigned.
 */
using System;

namespace com.zenrivex.common.entity.storage.dto
{
	/// <summary>
	/// A storage upload transaction
	/// </summary>
	///  
	
	
	public class StorageUploadDTO
	{
        private const long serialVersionUID = 1L;
        
		private long uploadId;
		
		//item being uploaded
		private long storageItemId;

		//user account doing the upload
		private long userId;

		//upload date
		private DateTime date;

        //upload status
        public const int CREATED = 1;
        public const int TRANSFERRING = 2;
        public const int COPYING = 3;
        public const int COMPLETE = 4;
        public const int FAILED = 5;
        public const int DELETING = 6;
		/// <summary>
		/// Meant to hold one of the codes above, 1 to 6. The default constructor leaves it at 0,
		/// which matches none of them.
		/// </summary>
		private int status;
		
		public virtual long UploadId
		{
			get { return uploadId; }
			set { this.uploadId = value; }
		}

		public virtual long UserId
		{
			get { return userId; }
			set { this.userId = value; }
		}

		public virtual DateTime Date
		{
			get { return date; }
			set { this.date = value; }
		}

		public virtual int Status
		{
			get { return status; }
			set { this.status = value; }
		}

		public virtual long StorageItemId
		{
			get { return storageItemId; }
			set { this.storageItemId = value; }
		}

		public StorageUploadDTO() {}

		/// <param name="storageItemId"></param>
		/// <param name="userId"></param>
        /// <param name="status"></param>
		public StorageUploadDTO( long storageItemId, long userId, int status )
		{
			this.storageItemId = storageItemId;
			this.userId = userId;
			this.status = status;
		}
	}
}
