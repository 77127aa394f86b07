/*
 * Holds a role as a numeric id and a name, with constants for five known role ids from 1 to 5.
 * Neither constructor nor setter checks the id against them.
 */
namespace com.zenrivex.common.entity.role.dto
{
	public class RoleDTO
	{
		virtual public int RoleId
		{
			get
			{
				return this.roleId;
			}
			
			set
			{
				this.roleId = value;
			}
			
		}
		virtual public string Role
		{
			get
			{
				return this.role;
			}
			
			set
			{
				this.role = value;
			}
			
		}
		private const long serialVersionUID = 1L;
		
		
		/// <summary>role definition. </summary>
		public const int SUPER_ADMIN = 1;
		public const int USER = 2;
		public const int CACUSER = 3;
		public const int SUB_ADMIN = 4;
		public const int ORG_USER = 5;
		private int roleId;
		private string role;

		/// <summary>
		/// Leaves roleId at 0, which matches none of the constants, and role null.
		/// </summary>
		public RoleDTO()
		{
		}
		
		public RoleDTO(int roleId, string role)
		{
			this.roleId = roleId;
			this.role = role;
		}
	}
}
