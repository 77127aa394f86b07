/*
 * Carries a collaboration's identity, owner, participants and discussion threads as a serializable
 * bag of values. Every property reads or writes its backing field directly, with no checks, so any
 * value, including null, is accepted.
 */
namespace com.zenrivex.common.entity.collab.dto
{
	using System;
	using System.Collections;
	
	[Serializable]
	public class CollabDTO
	{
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
		public virtual System.String Owner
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
		/// <summary>
		/// The getter hands out the stored list itself, so adding to or removing from it changes
		/// this object, and the setter keeps the caller's list by reference.
		/// </summary>
		public virtual System.Collections.ArrayList Collaborators
		{
			get
			{
				return collaborators;
			}
			set
			{
				this.collaborators = value;
			}
		}
		public virtual System.Collections.ArrayList DiscussionThreads
		{
			get
			{
				return discussionThreads;
			}
			set
			{
				this.discussionThreads = value;
			}
		}
		public virtual long ActiveParticipantId
		{
			get
			{
				return activeParticipantId;
			}
			
			set
			{
				this.activeParticipantId = value;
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
				this.ownerId = value;
			}
		}
		public CollabDTO()
		{
			// required no arg constructor
		}
		
		/// <summary>
		/// Fills only the identity and owner fields; Collaborators and DiscussionThreads stay null
		/// and ActiveParticipantId stays 0 until they are set.
		/// </summary>
		public CollabDTO(long collabId, System.String name, System.String owner, long ownerId)
		{
			this.collabId = collabId;
			this.name = name;
			this.owner = owner;
			this.ownerId = ownerId;
		}
		private const long serialVersionUID = 1L;
		private long collabId;
		private System.String name;
		private System.String owner;
		private long ownerId;
		private System.Collections.ArrayList collaborators;
		private System.Collections.ArrayList discussionThreads;
		private long activeParticipantId;
	}
}
