/*
 * A mutable description of a share: owner details, a writeable flag, a last-modified time and an
 * untyped ArrayList of participants, each behind a plain field accessor.
 */
namespace com.zenrivex.common.entity.share.dto
{
	using System;
	using System.Collections;

	using CookComputing.XmlRpc;
	public class ShareDTO
	{
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Codes 0 to 2 for a participant's response to a share; no field of this class holds one.
		/// </summary>
		public const int SHARE_USER_STATUS_CREATED = 0;
		public const int SHARE_USER_STATUS_ACCEPTED = 1;
		public const int SHARE_USER_STATUS_REJECTED = 2;

		private long shareId;
		private string name;
		private string owner;
		private long ownerId;
		private ArrayList shareParticipants;
		private bool writeable;
		private DateTime lastModified;
		private string ownerEmail;
		private int ownerWSId;


        public virtual long ShareId
		{
            get
			{
				return shareId;
			}
			set
			{
				shareId = value;
			}
		}
        public virtual string Name
		{
            get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
        public virtual string Owner
		{
            get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}
        public virtual long OwnerId
		{
            get
			{
				return ownerId;
			}
			set
			{
				ownerId = value;
			}
		}
        public virtual ArrayList ShareParticipants
		{
            get
			{
				return shareParticipants;
			}
			set
			{
				shareParticipants = value;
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
				writeable = value;
			}
		}
        public virtual DateTime LastModified
		{
            get
			{
				return lastModified;
			}
			set
			{
				lastModified = value;
			}
		}
        public virtual string OwnerEmail
		{
            get
			{
				return ownerEmail;
			}
			set
			{
				ownerEmail = value;
			}
		}
        public virtual int OwnerWSId
		{
            get
			{
				return ownerWSId;
			}
			set
			{
				ownerWSId = value;
			}
		}

		public ShareDTO()
		{
		}

		/// <summary>
		/// Sets the five core fields; ShareParticipants and OwnerEmail stay null, OwnerWSId 0, and
		/// LastModified DateTime.MinValue.
		/// </summary>
		public ShareDTO(long shareId, string name, string owner, long ownerId, bool writeable)
		{
			this.shareId = shareId;
			this.name = name;
			this.owner = owner;
			this.ownerId = ownerId;
			this.writeable = writeable;
		}
	}
}
