using System;

namespace com.zenrivex.common.entity.contact.dto
{
	public class GroupDTO
	{
		/// <summary>
		/// Kept for wire compatibility; it is not read in this class.
		/// </summary>
		private const long serialVersionUID = 1L;
		private long groupId;
		private System.String externalId;
		private System.String name;
		/// <summary> Gets or sets the groupId.</summary>
		public virtual long GroupId
		{
			get
			{
				return this.groupId;
			} 
			set
			{
				this.groupId = value;
			}
		}
		/// <summary> Gets or sets the name.</summary>
		public virtual System.String Name
		{
			get
			{
				return this.name;
			} 
			set
			{
				this.name = value;
			}
		}
		/// <summary> Gets or sets the externalId.</summary>
		public virtual System.String ExternalId
		{
			get
			{
				return this.externalId;
			} 
			set
			{
				this.externalId = value;
			}
		}
		
		public GroupDTO()
		{
		}
		
		/// <summary>
		/// ExternalId is not among the parameters and stays null until it is set.
		/// </summary>
		public GroupDTO(long groupId, System.String name)
		{
			this.groupId = groupId;
			this.name = name;
		}
	}
}
