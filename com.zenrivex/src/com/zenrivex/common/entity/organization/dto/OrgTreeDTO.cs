/*
 * One node of an organization tree: an id, a name, an optional path and storage metrics, and two
 * ArrayLists of child organizations and child users. The lists are untyped, so callers cast their
 * elements, and the node keeps the list objects it is given rather than copies, so changes through
 * either reference are seen by both.
 */
namespace com.zenrivex.common.entity.organization.dto
{
	
	using StorageMetricsDTO = com.zenrivex.common.entity.storage.dto.StorageMetricsDTO;
	
	using CookComputing.XmlRpc;
	
	public class OrgTreeDTO
	{
		public virtual System.Collections.ArrayList ChildOrgs
		{
			get
			{
				return childOrgs;
			}
			
			set
			{
				childOrgs = value;
			}
			
		}
		public virtual System.Collections.ArrayList ChildUsers
		{
			get
			{
				return childUsers;
			}
			
			set
			{
				childUsers = value;
			}
			
		}
		public virtual long OrgId
		{
			get
			{
				return orgId;
			}
			
			set
			{
				orgId = value;
			}
			
		}
		public virtual System.String OrgName
		{
			get
			{
				return orgName;
			}
			
			set
			{
				orgName = value;
			}
			
		}
		public virtual StorageMetricsDTO StorageMetricsDTO
		{
			get
			{
				return storageMetricsDTO;
			}
			
			set
			{
				storageMetricsDTO = value;
			}
			
		}
		public virtual System.String Path
		{
			get
			{
				return path;
			}
			
			set
			{
				path = value;
			}
			
		}
		
		private const long serialVersionUID = 1L;
		
		// serializable fields
		private long orgId;
		private System.String orgName;
		private StorageMetricsDTO storageMetricsDTO;
		private System.Collections.ArrayList childOrgs;
		private System.Collections.ArrayList childUsers;
		private System.String path;
		
		/// <summary>
		/// The only constructor, so the class cannot be built without arguments; StorageMetricsDTO
		/// and Path start null and must be set afterwards.
		/// </summary>
		public OrgTreeDTO(long orgId, System.String orgName, System.Collections.ArrayList childOrgs, System.Collections.ArrayList childUsers)
		{
			this.orgId = orgId;
			this.orgName = orgName;
			this.childOrgs = childOrgs;
			this.childUsers = childUsers;
		}
	}
}
