/*
 * Checks a username, password and optional organization key against the web service at the
 * configured URL by opening an LCTransferAPI session and reading back its user. Any exception in
 * that attempt is logged and becomes false, so callers get only a yes or no answer.
 */
using com.commons;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.epackage.outlookplugin.config;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	/// <summary>
	/// Summary description for LoginHelper.
	/// </summary>
	internal class authenticationhelper
	{

		private runtimeconfigdata configData = null;

		public authenticationhelper(ref runtimeconfigdata configVar)
		{
			// Keeps the object the caller's variable held at construction; reassigning that
			// variable afterwards is not seen here.
			configData = configVar;
		}

		/// <summary>
		/// To Validate Direct login using CALoginSDK
		/// ID,username, password,organization key,expiresIn
		/// </summary>
		/// <returns></returns>
		public bool ValidateUser(string username, string password, string orgkey)
		{
			try
			{
				com.zenrivex.common.entity.product.dto.ProductVersionDTO  objProduct = 
					new com.zenrivex.common.entity.product.dto.ProductVersionDTO(7, "3.6.1");
				LCTransferAPI lcServices = null;
				
				// An empty key is passed on as null; a null key goes to the else branch and is
				// passed unchanged.
				if(orgkey=="")
					lcServices = new LCTransferAPI(configData.WebServiceURL, username, password, null, null, null, null, 0, objProduct);
				else
					lcServices = new LCTransferAPI(configData.WebServiceURL, username, password, orgkey, null, null, null, 0, objProduct);
				
				string loginusername = lcServices.User.UserName;
				return true;
			}
			catch(LCAuthenticationException exAuth)
			{
				logger.log.Error("Error authenticating user",exAuth);
				return false;					
			}
			catch(System.Exception ex)
			{
				logger.log.Error("Error authenticating user",ex);
				return false;
			}
		}
	}
}
