/*
 * Describes a folder in the file-system object tree, adding folder id, names, location, child
 * objects and a protected flag to FSObjectDTO. Every constructor sets objectType to FOLDER. The
 * longer constructors also copy folderName into displayName. When shareId is positive, they record
 * that share in the inherited membership table, so a folder built with shareId 5 starts with key 5
 * in ShareMembership, while shareId 0 leaves the table empty.
 */
using System;
using System.Collections;

namespace com.zenrivex.common.entity.fsobject.dto
{
	public class FSFolderObjectDTO : FSObjectDTO
	{
		private const long serialVersionUID = 1L;

		public FSFolderObjectDTO()
		{
			objectType = FOLDER;
		}

		public FSFolderObjectDTO(long parentFolderId, long folderId, int objectType)
		{
			this.parentFolderId = parentFolderId;
			this.folderId = folderId;
            this.objectType = FOLDER;
		}

		public FSFolderObjectDTO( long fsoId,
								long parentFolderId,
								long folderId,
								string folderName,
							    long shareId,
								long collabId )
		{
			this.fsoId = fsoId;
			this.parentFolderId = parentFolderId;
			this.folderId = folderId;
			objectType = FOLDER;

			this.folderName = folderName;
			this.displayName = folderName;

			this.shareId = shareId;
			this.collabId = collabId;
			if( shareId > 0 )
			{
				addShare(shareId);
			}
		}

		public FSFolderObjectDTO( long fsoId,
								long parentFolderId,
								long folderId,
								string folderName,
							    long shareId,
								long collabId,
								bool protectedFolder )
		{
			this.fsoId = fsoId;
			this.parentFolderId = parentFolderId;
			this.folderId = folderId;
			objectType = FOLDER;

			this.folderName = folderName;
			this.displayName = folderName;

			this.shareId = shareId;
			this.collabId = collabId;
			if( shareId > 0 )
			{
				addShare(shareId);
			}

			// The six-argument constructor above leaves protectedFolder at its default of false.
			this.protectedFolder = protectedFolder;
		}
		public FSFolderObjectDTO( long fsoId,
								long parentFolderId,
								long folderId,
								string folderName,
								string location,
							    long shareId,
								long collabId,
								bool protectedFolder )
		{
			this.fsoId = fsoId;
			this.parentFolderId = parentFolderId;
			this.folderId = folderId;
			objectType = FOLDER;

			this.folderName = folderName;
			this.displayName = folderName;
			this.location = location;

			this.shareId = shareId;
			this.collabId = collabId;
			if( shareId > 0 )
			{
				addShare(shareId);
			}

			this.protectedFolder = protectedFolder;
		}

		private long folderId = 0;
		private string folderName;
		private string displayName;
		private string location;
		/// <summary>
		/// Null until assigned through ChildFSObjects; no constructor creates the list.
		/// </summary>
		private ArrayList childFSObjects;
		private long id = 0;
		private bool protectedFolder = false;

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

		public virtual string FolderName
		{
			get
			{
				return folderName;
			}
			set
			{
				this.folderName = value;
			}
		}

		/// <summary>
		/// Returns the list itself, so a caller's changes to it alter this DTO's children.
		/// </summary>
		public virtual ArrayList ChildFSObjects
		{
			get
			{
				return childFSObjects;
			}
			set
			{
				this.childFSObjects = value;
			}
		}

		public virtual string DisplayName
		{
			get
			{
				return displayName;
			}
			set
			{
				this.displayName = value;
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
				this.location = value;
			}
		}

		public virtual long Id
		{
			get
			{
				return id;
			}
			set
			{
				this.id = value;
			}
		}

		
		public virtual bool ProtectedFolder
		{
			get
			{
				return protectedFolder;
			}
			set
			{
				this.protectedFolder = value;
			}
		}
		
		

		/// <summary>
		/// Compares folders by FolderName alone with string Equals, so two folders with different
		/// ids but the same name count as equal; this object's FolderName must not be null.
		/// </summary>
		public virtual bool equals(FSFolderObjectDTO obj)
		{
			if(obj == null)
				return this == null;

			return (FolderName.Equals(obj.FolderName));
		}
	}
}
