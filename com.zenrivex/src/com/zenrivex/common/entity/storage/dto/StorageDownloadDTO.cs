using System;

namespace com.zenrivex.common.entity.storage.dto
{
    /// <summary>
    /// Plain data holder for one download of a storage item. Every property reads or writes its
    /// backing field directly, with no checks or conversion.
    /// </summary>
    public class StorageDownloadDTO
    {
        /// <summary> Returns downloadId.
        /// 
        /// </summary>
        /// <returns>downloadId
        /// </returns>
        /// <summary> Sets downloadId
        /// 
        /// </summary>
        /// <param name="downloadId">parameter to be set
        /// </param>
        virtual public long DownloadId
        {
            get
            {
                return downloadId;
            }

            set
            {
                // Neither constructor sets it, so it stays zero until assigned here. Any long is
                // accepted, including negative values.
                this.downloadId = value;
            }
        }

        /// <summary> Returns userId.
        /// 
        /// </summary>
        /// <returns>userId
        /// </returns>
        /// <summary> Sets userId
        /// 
        /// </summary>
        /// <param name="userId">parameter to be set
        /// </param>
        virtual public long UserId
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


        /// <summary> Returns date.
        /// 
        /// </summary>
        /// <returns>date
        /// </returns>
        /// <summary> Sets date
        /// 
        /// </summary>
        /// <param name="date">parameter to be set
        /// </param>
        virtual public DateTime Date
        {
            get
            {
                return date;
            }

            set
            {
                // Neither constructor sets the date, so it reads DateTime.MinValue until assigned.
                this.date = value;
            }
        }

        /// <summary> Returns status.
        /// 
        /// </summary>
        /// <returns>status
        /// </returns>
        /// <summary> Sets status
        /// 
        /// </summary>
        /// <param name="status">parameter to be set
        /// </param>
        virtual public int Status
        {
            get
            {
                return status;
            }

            set
            {
                // Any int is stored. Nothing limits it to the status codes declared below.
                this.status = value;
            }
        }

        /// <summary> Returns storageItemId.
        /// 
        /// </summary>
        /// <returns>storageItemId
        /// </returns>
        /// <summary> Sets storageItemId
        /// 
        /// </summary>
        /// <param name="storageItemId">parameter to be set
        /// </param>
        virtual public long StorageItemId
        {
            get
            {
                return storageItemId;
            }

            set
            {
                this.storageItemId = value;
            }
        }

        /// <summary> Returns location.
        /// 
        /// </summary>
        /// <returns>location
        /// </returns>
        /// <summary> Sets location
        /// 
        /// </summary>
        /// <param name="location">parameter to be set
        /// </param>
        virtual public System.String Location
        {
            get
            {
                return location;
            }

            set
            {
                // Null and empty strings are stored as given, as for every string property in this
                // class.
                this.location = value;
            }
        }

        /// <summary> Returns localFileName.
        /// 
        /// </summary>
        /// <returns>localFileName
        /// </returns>
        /// <summary> Sets localFileName
        /// 
        /// </summary>
        /// <param name="localFileName">parameter to be set
        /// </param>
        virtual public System.String LocalFileName
        {
            get
            {
                return localFileName;
            }

            set
            {
                this.localFileName = value;
            }
        }

        /// <summary> Returns recipientId.
        /// 
        /// </summary>
        /// <returns>recipientId
        /// </returns>
        /// <summary> Sets recipientId
        /// 
        /// </summary>
        /// <param name="recipientId">parameter to be set
        /// </param>
        virtual public long RecipientId
        {
            get
            {
                return recipientId;
            }

            set
            {
                // Not set by either constructor, so it is zero until assigned.
                this.recipientId = value;
            }
        }

        /// <summary> Returns relativeLocation.
        /// 
        /// </summary>
        /// <returns>relativeLocation
        /// </returns>
        /// <summary> Sets relativeLocation
        /// 
        /// </summary>
        /// <param name="relativeLocation">parameter to be set
        /// </param>
        virtual public System.String RelativeLocation
        {
            get
            {
                return relativeLocation;
            }

            set
            {
                // RelativeLocation and Location are independent. Setting one never updates the
                // other.
                this.relativeLocation = value;
            }
        }

        /// <summary>
        /// Status codes run 0 to 4 in order. The parameterless constructor leaves Status at 0,
        /// which is NOT_CREATED.
        /// </summary>
        public const int NOT_CREATED = 0;
        public const int CREATED = 1;
        public const int TRANSFERRING = 2;
        public const int COMPLETE = 3;
        public const int FAILED = 4;
        private const long serialVersionUID = 1L;
        private long downloadId;
        private long userId;
        private long recipientId;
        private long storageItemId;
        private System.String location;
        private System.String relativeLocation;
        private System.String localFileName;
        private System.DateTime date;
        private int status;

        /// <summary> Constructor
        /// 
        /// </summary>
        public StorageDownloadDTO()
        {
            // DO NOTHING
        }

        /// <summary>
        /// Sets five fields only. DownloadId, RecipientId and RelativeLocation keep zero and null,
        /// and Date keeps DateTime.MinValue.
        /// </summary>
        public StorageDownloadDTO(long userId, long storageItemId, System.String location, System.String localFileName, int status)
        {
            this.userId = userId;
            this.storageItemId = storageItemId;
            this.location = location;
            this.localFileName = localFileName;
            this.status = status;
        }
    }
}
