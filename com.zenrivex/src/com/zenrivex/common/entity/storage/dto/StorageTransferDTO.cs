/*
 * Records one storage transfer: its id, kind, owning user, location, date and status, an untyped
 * ArrayList of items, and counters for items transferred and total items. Type takes a TYPE_* code
 * and Status one of CREATED, RESUMABLE or COMPLETE, and nothing here checks either range.
 */
namespace com.zenrivex.common.entity.storage.dto
{

    using System;
    using System.Collections;
	using CookComputing.XmlRpc;
	
	public class StorageTransferDTO
	{
		private const long serialVersionUID = 1L;

        /// <summary>
        /// Type codes 0 to 3; because 0 is TYPE_UPLOAD, an instance from the parameterless
        /// constructor reads as an upload until Type is set.
        /// </summary>
        public const int TYPE_UPLOAD = 0;
        public const int TYPE_DOWNLOAD = 1;
		public const int TYPE_COPY = 2;
		public const int TYPE_SCHEDULED_TRANSFER = 3;
		
		// Transfer status
		public const int CREATED = 0;
		/// <summary>
		/// Status codes 0 to 2, where 0, the int default, is CREATED. StorageTransferItemDTO
		/// numbers its CREATED as 1, so the two sets of codes are not interchangeable.
		/// </summary>
		public const int RESUMABLE = 1;
		public const int COMPLETE = 2;

        private long transferId;
        private int type;
        private long userId;
        private string location;
        private DateTime date;
        /// <summary>
        /// These counters are stored apart from transferItems, and assigning the list does not
        /// update them, so callers keep them in step.
        /// </summary>
        private int itemsTransfered;
        private int totalItemCount;
        private System.Collections.ArrayList transferItems;
        private int status;

        public virtual DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        public virtual string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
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

        public virtual long TransferId
        {
            get
            {
                return transferId;
            }
            set
            {
                transferId = value;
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
                userId = value;
            }
        }

        public virtual int Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public virtual ArrayList TransferItems
        {
            get
            {
                return transferItems;
            }
            set
            {
                transferItems = value;
            }
        }
        public virtual int ItemsTransfered
        {
            get
            {
                return itemsTransfered;
            }
            set
            {
                itemsTransfered = value;
            }
        }
        public virtual int TotalItemCount
        {
            get
            {
                return totalItemCount;
            }
            set
            {
                totalItemCount = value;
            }
        }

        public StorageTransferDTO()
        {
        }

        /// <summary>
        /// The date is taken by ref but only read into a copy. TransferItems stays null and both
        /// counters stay 0.
        /// </summary>
        public StorageTransferDTO(long transferId, int type, long userId, string location, ref DateTime date, int status)
        {
            this.transferId = transferId;
            this.type = type;
            this.userId = userId;
            this.location = location;
            this.date = date;
            this.status = status;
        }
	}
}
