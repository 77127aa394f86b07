/*
 * Records one item of a storage transfer: its own id, the parent TransferId, a storage item id, a
 * local file name, a location, a date and a status. All properties are plain field accessors, and
 * the status codes at the top run from NOT_CREATED (0) to FAILED (4).
 */
namespace com.zenrivex.common.entity.storage.dto
{

    using System;
    using CookComputing.XmlRpc;

    public class StorageTransferItemDTO
    {
        private const long serialVersionUID = 1L;

        // Transfer item status
        public const int NOT_CREATED = 0;

        /// <summary>
        /// NOT_CREATED is 0, the int default, so an item built without a status reads as not
        /// created; StorageTransferDTO uses 0 for its own CREATED.
        /// </summary>
        public const int CREATED = 1;

        public const int TRANSFERRING = 2;

        public const int COMPLETE = 3;

        public const int FAILED = 4;
        private long itemId;
        private long transferId;
        private long storageItemId;
        private string localFileName;
        private string location;
        private DateTime date;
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
        public virtual long ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                itemId = value;
            }
        }
        public virtual string LocalFileName
        {
            get
            {
                return localFileName;
            }
            set
            {
                localFileName = value;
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
        public virtual long StorageItemId
        {
            get
            {
                return storageItemId;
            }
            set
            {
                storageItemId = value;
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

        public StorageTransferItemDTO()
        {
        }

        /// <summary>
        /// Sets only the storage item id, location and status; ItemId and TransferId stay 0,
        /// LocalFileName null and Date default(DateTime).
        /// </summary>
        public StorageTransferItemDTO(long storageItemId, string location, int status)
        {
            this.storageItemId = storageItemId;
            this.location = location;
            this.status = status;
        }

        /// <summary>
        /// localFileName comes before location, both strings, so swapped arguments compile without
        /// error. The date is passed by ref but only copied into the field.
        /// </summary>
        public StorageTransferItemDTO(long itemId, long transferId, long storageItemId, String localFileName, string location, ref DateTime date, int status)
        {
            this.itemId = itemId;
            this.transferId = transferId;
            this.storageItemId = storageItemId;
            this.location = location;
            this.localFileName = localFileName;
            this.date = date;
            this.status = status;
        }
    }
}
