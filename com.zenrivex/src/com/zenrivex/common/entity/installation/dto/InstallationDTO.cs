using CookComputing.XmlRpc;

namespace com.zenrivex.common.entity.installation.dto
{
	/// <summary> DTO class for InstallationEntity.</summary>
	public class InstallationDTO
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// All fields start at zero or null, and no setter checks its value.
		/// </summary>
		private int installationId;
		private int groupId;
		private int typeId;
		private string name;
		private string stringValue;
		
		/// <returns> Returns the installationId.
		/// </returns>
		public virtual int InstallationId
		{
			get
			{
				return installationId;
			}
			
			set
			{
				installationId = value;
			}
			
		}
		/// <returns> Returns the groupId.
		/// </returns>
		public virtual int GroupId
		{
			get
			{
				return groupId;
			}
			
			set
			{
				groupId = value;
			}
			
		}
		/// <returns> Returns the typeId.
		/// </returns>
		public virtual int TypeId
		{
			get
			{
				return typeId;
			}
			
			set
			{
				typeId = value;
			}
			
		}
		/// <returns> Returns the name.
		/// </returns>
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
		/// <returns> Returns the stringValue.
		/// </returns>
		public virtual string StringValue
		{
			get
			{
				return stringValue;
			}
			
			set
			{
				stringValue = value;
			}
			
		}
	}
}
