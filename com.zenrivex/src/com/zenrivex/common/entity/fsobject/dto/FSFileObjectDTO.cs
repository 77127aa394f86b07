/*
 * Describes a file entry in the file-system object tree. It adds file id, size, display and file
 * names, location, status, upload date and a pass phrase to the shared fields of FSObjectDTO.
 * Every constructor sets objectType to FILE, so the inherited type code marks the object as a
 * file. The properties are plain getters and setters with no checks.
 */
using System;

namespace com.zenrivex.common.entity.fsobject.dto
{
	public class FSFileObjectDTO : FSObjectDTO
	{
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Numeric fields start at zero, so a DTO from the parameterless constructor reports id,
		/// size and status 0 until they are set.
		/// </summary>
		protected internal long fileId = 0;
		protected internal long fileSize = 0;
		protected internal string displayName;
		protected internal string fileName;
		protected internal string fileLocation;
		protected internal int fileStatus = 0;
		/// <summary>
		/// Left unset, this holds DateTime's default value, not null.
		/// </summary>
		protected internal DateTime uploadSuccessDate;

		public FSFileObjectDTO()
		{
			objectType = FILE;
		}

		public FSFileObjectDTO(long parentFolderId, long fileId)
		{
			this.parentFolderId = parentFolderId;
			this.fileId = fileId;
			objectType = FILE;
		}

		/// <summary>
		/// This form leaves fileLocation and displayName null; the seven-argument form below also
		/// takes the location.
		/// </summary>
		public FSFileObjectDTO( long fsoId,
								long parentFolderId,
								long fileId,
								long fileSize,
								string fileName,
								int fileStatus )
		{
			this.fsoId = fsoId;
			this.parentFolderId = parentFolderId;
			this.fileId = fileId;
			this.fileSize = fileSize;
			this.fileName = fileName;
			objectType = FILE;
			this.fileStatus = fileStatus;
		}

		public FSFileObjectDTO( long fsoId,
								long parentFolderId,
								long fileId,
								long fileSize,
								string fileName,
								string fileLocation,
								int fileStatus )
		{
			this.fsoId = fsoId;
			this.parentFolderId = parentFolderId;
			this.fileId = fileId;
			this.fileSize = fileSize;
			this.fileName = fileName;
			this.fileLocation = fileLocation;
			objectType = FILE;
			this.fileStatus = fileStatus;
		}

		public virtual long FileId
		{
			get
			{
				return fileId;
			}

			set
			{
				this.fileId = value;
			}
		}

		public virtual long FileSize
		{
			get
			{
				return fileSize;
			}
			set
			{
				this.fileSize = value;
			}
		}

		public virtual string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				this.fileName = value;
			}
		}

		public virtual string FileLocation
		{
			get
			{
				return fileLocation;
			}
			set
			{
				this.fileLocation = value;
			}
		}

		public virtual int FileStatus
		{
			get
			{
				return fileStatus;
			}
			set
			{
				this.fileStatus = value;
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

		public virtual DateTime UploadSuccessDate
		{
			get
			{
				return uploadSuccessDate;
			}
			set
			{
				this.uploadSuccessDate = value;
			}
		}

		/// <summary>
		/// Null until set; within this class only the property reads it.
		/// </summary>
		protected internal string securityPassPhrase = null;
		public virtual string SecurityPassPhrase
		{
			get
			{
				return this.securityPassPhrase;
			}
			set
			{
				this.securityPassPhrase = value;
			}
		}
		
		
	}
}
