/*
 * Extends the collaboration record with a local file, a storage item and an FsoId value. The copy
 * constructor lifts a plain CollabDTO into this form, and the three added fields start unset.
 */
namespace com.zenrivex.common.entity.collab.dto
{
	using System;
	using System.IO;
	using StorageItemDTO = com.zenrivex.common.entity.storage.dto.StorageItemDTO;
	
	[Serializable]
	public class CollabFileDTO:CollabDTO
	{
		public virtual System.IO.FileInfo CollabFile
		{
			get
			{
				return collabFile;
			}
			set
			{
				this.collabFile = value;
			}
		}
		public virtual StorageItemDTO StorageItemDTO
		{
			get
			{
				return storageItemDTO;
			}
			set
			{
				this.storageItemDTO = value;
			}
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
		public CollabFileDTO()
		{
			// required no-arg
		}
		/// <summary>
		/// Copies every base property through its setter. The two lists are shared with the source,
		/// not cloned, so changes to them show in both objects; a null argument throws.
		/// </summary>
		public CollabFileDTO(CollabDTO collabDTO)
		{
			this.CollabId = collabDTO.CollabId;
			this.Name = collabDTO.Name;
			this.Owner = collabDTO.Owner;
			this.OwnerId = collabDTO.OwnerId;
			this.ActiveParticipantId = collabDTO.ActiveParticipantId;
			this.Collaborators = collabDTO.Collaborators;
			this.DiscussionThreads = collabDTO.DiscussionThreads;
		}
		private const long serialVersionUID = 1L;
		private StorageItemDTO storageItemDTO;
		private System.IO.FileInfo collabFile;
		private long fsoId;
	}
}
