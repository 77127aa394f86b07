using com.zenrivex.common.webservices.exceptions;


namespace com.zenrivex.common.entity.storage.dto
{
	/// <summary>
	/// Contains storage usage data.
	/// </summary>
	public class StorageMetricsDTO
	{		
		private const long serialVersionUID = 1L;
		private	long spaceUsed = 0; // in bytes
		private	long spaceAvailable = 0; // in bytes
		private	long storageSize = 0; // in bytes
		private	long files = 0;
		private	int folders = 0;
				
		/// <summary>
		/// The setter takes the change in used space off the available space, in either order with
		/// StorageSize. For example, StorageSize 1000 and SpaceUsed 300 leave 700 available.
		/// </summary>
		public virtual long SpaceUsed
		{
			get
			{
				return spaceUsed;
			}
			set
			{
				spaceAvailable = spaceAvailable + spaceUsed - value;
				spaceUsed = value;
			}
		}

		
		public virtual long StorageSize
		{
			get
			{
				return storageSize;
			}
			// Available space is the full size less the space used.
			set
			{
				this.spaceAvailable = value - spaceUsed;
				this.storageSize = value;
			}
		}

		
		public virtual long FileCount
		{
			get
			{
				return files;
			}
			set
			{
				this.files = value;
			}
		}

		
		/// <summary>
		/// There is no setter. Only incrementFolderCount changes this value.
		/// </summary>
		public virtual int FolderCount
		{
			get
			{
				return folders;
			}			
		}

				
		public StorageMetricsDTO()
		{}

		/// <summary>
		/// Both counters change before the check, so when the exception is thrown they already
		/// include the added amount. The size in the message uses integer division by 1048576; for
		/// example, 1572864 bytes shows as "1Mb".
		/// </summary>
		public virtual void addSpaceUsed(long spaceUsedIn)
		{
			spaceUsed += spaceUsedIn;
			spaceAvailable -= spaceUsedIn;
			if (spaceUsed > storageSize)
				throw new InsufficientStorageException("This operation exceeds your available storage space (" + storageSize / 1048576L + "Mb).");
		}


		public virtual long getSpaceAvailable()
		{
			return spaceAvailable;
		}

		/// <summary>
		/// Zero or negative available space returns false.
		/// </summary>
		public virtual bool isSpaceAvailable()
		{
			return (spaceAvailable > 0);	
		}

		public virtual void setSpaceAvailable(long spaceAvailable)
		{
			this.spaceAvailable = spaceAvailable;
		}


		public virtual void addFileCount(long files) 
		{
			this.files += files;
		}


		public virtual void incrementFileCount()
		{
			files++;
		}

		public virtual void incrementFolderCount()
		{
			folders++;
		}
	}
}
