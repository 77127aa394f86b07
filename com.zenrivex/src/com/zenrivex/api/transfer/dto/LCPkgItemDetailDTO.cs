/*
 * Holds a transfer package item's file name, location and size; name and location can be read and
 * written, while the size can only be set.
 */
namespace com.zenrivex.api.transfer.dto
{
	public class LCPkgItemDetailDTO
	{
		private string fileName;
		private string fileLocation;
		private long fileSize;
		
		public LCPkgItemDetailDTO()
		{
		}

		public virtual string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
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
				fileLocation = value;
			}
		}

		public virtual long FileSize
		{
			set
			{
				fileSize = value;
			}
		}
	}
}
