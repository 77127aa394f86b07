/*
 * Holds a folder's ids, name, location, kind and password in a plain mutable object with no
 * validation. The three value constructors differ in which fields they fill. Any field a
 * constructor leaves out keeps its default: zero for ids and null for strings.
 */
using System;

namespace com.zenrivex.common.entity.folder.dto
{
	/// <summary>
	/// Folder Data Transfer Object
	/// </summary>
	public class FolderDTO
	{
		/// <summary>
		/// These are values for Type. No value 2 is declared here, and the setter and constructors
		/// accept any int.
		/// </summary>
		public const int ROOT = 0;
		public const int CHILD = 1;
        public const int SCHEDULED = 3;
        
		private long folderId;
		private long storageId;
		private System.String name;
        private System.String location;
        private int type;
        private System.String password;
		public virtual long FolderId
		{
			get
			{
				return folderId;
			}
			set
			{
				this.folderId = value;
			}
		}
		public virtual long StorageId
		{
			get
			{
				return storageId;
			}
			set
			{
				this.storageId = value;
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
		public virtual int Type
		{
			get
			{
				return type;
			}
			set
			{
				this.type = value;
			}
		}
		public virtual System.String Location
		{
			get
			{
				return location;
			}
			set
			{
				this.location = value;
			}
		}
        public virtual System.String Password
        {
            get
            {
                return password;
            }
            set
            {
                this.password = value;
            }
        }
		public FolderDTO()
		{
		}
		/// <summary>
		/// Leaves folderId at 0, and location and password null.
		/// </summary>
		public FolderDTO(long storageId, System.String name, int type)
		{
			this.storageId = storageId;
			this.name = name;
			this.type = type;
		}
		
		public FolderDTO(long storageId, System.String name, System.String location, int type)
		{
			this.storageId = storageId;
			this.name = name;
			this.location = location;
			this.type = type;
		}
		
		/// <summary>
		/// The only constructor that sets folderId; location and password stay null.
		/// </summary>
		public FolderDTO(long folderId, long storageId, System.String name, int type)
		{
			this.folderId = folderId;
			this.storageId = storageId;
			this.name = name;
			this.type = type;
		}
	}
}
