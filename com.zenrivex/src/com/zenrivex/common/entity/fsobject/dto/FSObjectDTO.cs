/*
 * Base DTO for entries in the file-system object tree, holding ids, a type code, the branch the
 * entry belongs to, ownership and write flags, and a set of share ids. FOLDER through
 * SHARED_FOLDER are values for objectType, while STORAGE, SHARES and COLLAB are values for
 * branchType. The two sets overlap in value, so a number means nothing without knowing which field
 * it came from. The constructor creates the share table, which addShare and addShares then fill.
 */
using System.Collections;

namespace com.zenrivex.common.entity.fsobject.dto
{
	public class FSObjectDTO
	{
		private const long serialVersionUID = 1L;

		public const int FOLDER = 0;
		public const int FILE = 1;
		public const int VIRTUAL_SHARE_ROOT = 2;
		public const int VIRTUAL_COLLAB_FOLDER = 3;
		public const int SCHEDULED_FOLDER = 4;
		public const int VIRTUAL_SCHEDULED_FOLDER = 5;
		public const int VIRTUAL_SHARE_FOLDER = 6;
		public const int STORAGE_ITEM = 7;
		public const int SHARED_FOLDER = 8;

		public const int STORAGE = 0;
		public const int SHARES = 1;
		public const int COLLAB = 2;

		protected internal long fsoId = 0;
		protected internal long parentFolderId = 0;
		protected internal long pId = 0;
		protected internal int objectType = 0;

		protected internal long shareId = 0;
		/// <summary>
		/// Used as a set: keys are share ids, and addShare stores null as each value.
		/// </summary>
		protected internal Hashtable shareMembership;

		protected internal long collabId = 0;
		protected internal int branchType = STORAGE;
		protected internal bool owner = false;

		/// <summary>
		/// Objects are writable by default, and branchType starts as STORAGE.
		/// </summary>
		protected internal bool writeable = true;
		protected internal int ownerWsId;


		public FSObjectDTO()  
		{
			shareMembership = new Hashtable();
		}

		public virtual long FsoId
		{
			get
			{
				return fsoId;
			}
			set
			{
				this.fsoId = value;
			}
		}

		public virtual long ParentFolderId
		{
			get
			{
				return parentFolderId;
			}
			set
			{
				this.parentFolderId = value;
			}
		}

		public virtual int ObjectType
		{
			get
			{
				return objectType;
			}
			set
			{
				this.objectType = value;
			}
		}

		public virtual long ShareId
		{
			get
			{
				return shareId;
			}
			set
			{
				this.shareId = value;
			}
		}

		public virtual long CollabId
		{
			get
			{
				return collabId;
			}
			set
			{
				this.collabId = value;
			}
		}

		public virtual int BranchType
		{
			get
			{
				return branchType;
			}
			set
			{
				this.branchType = value;
			}
		}

		public virtual bool Owner
		{
			get
			{
				return owner;
			}
			set
			{
				this.owner = value;
			}
		}

		public virtual bool Writeable
		{
			get
			{
				return writeable;
			}
			set
			{
				this.writeable = value;
			}
		}

		public virtual long PId
		{
			get
			{
				return pId;
			}
			set
			{
				this.pId = value;
			}
		}

		public virtual Hashtable ShareMembership
		{
			get
			{
				return shareMembership;
			}
		}

		public virtual int OwnerWsId
		{
			get
			{
				return ownerWsId;
			}
			set
			{
				this.ownerWsId = value;
			}
		}


		/// <summary>
		/// Adds the id only when it is absent, so repeated calls with the same id leave a single
		/// key.
		/// </summary>
		public virtual void addShare(long shareId)
		{
			long share = (long)shareId;
			if(!shareMembership.ContainsKey(share))
			{
				shareMembership[share] = null;
			}
		}

		/// <summary>
		/// Null or empty tables are ignored; otherwise their entries are copied into the membership
		/// table via SupportClass.
		/// </summary>
		public virtual void addShares(Hashtable shares)
		{
			if(shares != null && shares.Count > 0)
			{
				SupportClass.MapSupport.PutAll( shareMembership, shares );
			}
		}

		/// <summary>
		/// Two objects count as equal here when their FsoId values match, whatever their type or
		/// name.
		/// </summary>
		public bool equals(FSObjectDTO obj)
		{
			if(obj == null)
				return this == null;

			return (FsoId == obj.FsoId);
		}
	}
}
