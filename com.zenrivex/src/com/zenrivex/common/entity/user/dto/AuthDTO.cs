/*
 * Carries login credentials (user name and password) together with an organisation id and key,
 * plus timestamps for the last storage and shares updates. The two-argument constructor fills only
 * the credentials; the other fields keep their defaults, with both DateTime fields at DateTime's
 * default value.
 */
using System;

namespace com.zenrivex.common.entity.user.dto
{
	public class AuthDTO
	{
		private const long serialVersionUID = 8110104861024965325L;

		private string userName;
		private string password;
		private long orgid;
		private string orgkey;


		/// <summary>
		/// Unset timestamps hold DateTime.MinValue rather than null.
		/// </summary>
		private DateTime lastStorageUpdate;
		private DateTime lastSharesUpdate;

		public AuthDTO()
		{
		}
		public AuthDTO(string userName, string password)
		{
			this.userName = userName;
			this.password = password;
		}


		public virtual string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				this.userName = value;
			}
		}

		public virtual string Password
		{
			get
			{
				return password;
			}
			set
			{
				this.password = value;
			}
		}
		public virtual DateTime LastSharesUpdate
		{
			get
			{
				return lastSharesUpdate;
			}
			set
			{
				this.lastSharesUpdate = value;
			}
		}
		public virtual DateTime LastStorageUpdate
		{
			get
			{
				return lastStorageUpdate;
			}
			set
			{
				this.lastStorageUpdate = value;
			}
		}

		public virtual long Orgid
		{
			get
			{
				return orgid;
			}

			set
			{
				this.orgid = value;
			}
		}

		public virtual string Orgkey
		{
			get
			{
				return orgkey;
			}

			set
			{
				this.orgkey = value;
			}
		}
	}
}
