// Stand-in for the ZenriVex web services and listener: the methods of UtilityServicesServlet
// (DotNetUtilityServicesHandler) that the add-in reaches. Called under lock(store).
using com.zenrivex.common.entity.user.dto;

namespace com.zenrivex.server
{
	public class UtilityServices
	{
		/// <summary>The block size of item lists: package items, recipient files, transfers.</summary>
		public const int TransferChunkSize = 100;

		readonly Store store;

		public UtilityServices(Store store)
		{
			this.store = store;
		}

		public int getTransferChunkSize()
		{
			return TransferChunkSize;
		}

		/// <summary>Checks the product version only: the add-in sends no credentials here.</summary>
		public void checkProductState(string encVer, AuthDTO auth)
		{
			store.CheckVersion(encVer);
		}

		public UserDTO getUser(AuthDTO auth)
		{
			Account a = store.Authenticate(auth);
			UserDTO u = new UserDTO();
			u.UserId = a.Id;
			u.UserName = a.Email;
			u.FirstName = a.Email.Split('@')[0];
			u.LastName = "";
			u.OrgId = 1;
			u.StorageSize = Store.Quota;
			u.MaxPkgSize = Store.Quota;
			u.StatusId = UserDTO.STATUS_ACTIVE;
			return u;
		}
	}
}
