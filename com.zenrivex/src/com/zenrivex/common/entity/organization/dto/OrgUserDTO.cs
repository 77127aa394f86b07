using System;

namespace com.zenrivex.common.entity.organization.dto
{
	/// <summary> This DTO represents an organizational recipient.
	/// </summary>
	public class OrgUserDTO
	{
		virtual public System.String EmailAddress
		{
			get
			{
				return emailAddress;
			}
			
			set
			{
				emailAddress = value;
			}
		}
		
		/// <summary> Accessor for the user's first name.
		/// </summary>
		virtual public System.String FirstName
		{
			get
			{
				return firstName;
			}
			
			set
			{
				firstName = value;
			}
		}
		
		/// <summary> Accessor for the user's last name.
		/// </summary>
		virtual public System.String LastName
		{
			get
			{
				return lastName;
			}
			
			set
			{
				lastName = value;
			}
		}
		
		/// <summary> Accessor for the user's password</summary>
		virtual public System.String Password
		{
			get
			{
				return password;
			}
			
			set
			{
				password = value;
			}
		}
		
		/// <summary> Accessor for recipient roles</summary>
		virtual public System.Collections.Hashtable Roles
		{
			// The getter returns the stored Hashtable itself, so changes a caller makes to it also
			// change what hasRole reports.
			get
			{
				return roles;
			}
			
			set
			{
				roles = value;
			}
		}
		
		/// <summary> Accessor and mutator for recipient's status with the listening organization.</summary>
		virtual public int StatusId
		{
			get
			{
				return statusId;
			}
			
			set
			{
				statusId = value;
			}
		}
		
		/// <summary> Accessor for the recipient's storage metrics within the organization.</summary>
		virtual public com.zenrivex.common.entity.storage.dto.StorageMetricsDTO StorageMetrics
		{
			get
			{
				return storageMetrics;
			}
			
			set
			{
				storageMetrics = value;
			}
		}
		
		/// <summary> Accessor for the user's id.</summary>
		virtual public long UserId
		{
			get
			{
				return userId;
			}
			
			set
			{
				userId = value;
			}
		}
		
		/// <summary> Accessor for user's username.
		/// </summary>
		virtual public System.String UserName
		{
			get
			{
				return userName;
			}
			
			set
			{
				userName = value;
			}
		}
		// default status for newly added user
		public static int STATUS_INVITED = 0;
		/// <summary>
		/// These are the StatusId values. The constructor accepts any int without checking it
		/// against them.
		/// </summary>
		public static int STATUS_ACTIVE = 1;
		
		virtual public System.Collections.Hashtable Permissions
		{
			get
			{
				return permissions;
			}
			
			set
			{
				permissions = value;
			}
			
		}
		virtual public bool RemoteOnlyPassword
		{
			get
			{
				return remoteOnlyPassword;
			}
			
			set
			{
				remoteOnlyPassword = value;
			}
		}
		private const long serialVersionUID = 1L;
		
		private long userId;
		private System.String userName;
		private System.String password;
		private System.String firstName;
		private System.String lastName;
		private System.String emailAddress;
		private System.Collections.Hashtable roles;
		private int statusId;
		private com.zenrivex.common.entity.storage.dto.StorageMetricsDTO storageMetrics;
		private System.Collections.Hashtable permissions;
		private bool remoteOnlyPassword;
		
		/// <summary>
		/// The constructor does not take permissions, so Permissions stays null until it is set.
		/// </summary>
		public OrgUserDTO(long userId, System.String userName, System.String password, System.String firstName, System.String lastName, System.String emailAddress, System.Collections.Hashtable roles, int statusId, com.zenrivex.common.entity.storage.dto.StorageMetricsDTO storageMetrics, bool remoteOnlyPassword)
		{
			this.userId = userId;
			this.userName = userName;
			this.password = password;
			this.firstName = firstName;
			this.lastName = lastName;
			this.emailAddress = emailAddress;
			this.roles = roles;
			this.statusId = statusId;
			this.storageMetrics = storageMetrics;
			this.remoteOnlyPassword = remoteOnlyPassword;
		}
		
		/// <summary> Checks to see if this recipient has a given role.
		/// </summary>
		/// <param name="role">role type.
		/// </param>
		/// <returns> true if the role is contained in the set of roles, false otherwise.
		/// </returns>
		public virtual bool hasRole(int role)
		{
			// A null roles table means the user has no roles, not an error.
			if (roles == null)
				return false;
			else
				return roles.ContainsKey(role);
		}
	}
}
