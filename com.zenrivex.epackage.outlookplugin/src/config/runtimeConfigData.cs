/*
 * Holds the user's login and send settings in memory as a serializable object with public
 * properties. The password is kept only in encrypted form: EncryptDecryptPassword encrypts with
 * machine-level DPAPI plus Base64 on set and decrypts on get. Password exposes the stored Base64
 * text, and it is the field XML serialization writes, since EncryptDecryptPassword is XML-ignored.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Cryptography;

namespace com.zenrivex.epackage.outlookplugin.config
{
	/// <summary>
	/// This class stores all the user and settings in memory
	/// </summary>
	/// 
	[Serializable] 
	public class runtimeconfigdata
	{
		#region member variables
		public enum SendOptions
		{
			ALWAYS,
			ASK,
			SIZE
		}
		public enum SendToStorageOptions
		{
			ALWAYS,
			ASK,
			NEVER
		}
		
		private string userName						= "";
		private string password						= "";
		private string orgKey						= "";
		private int expiresIn						= 5;  //Default set to 5 minutes
		private string securityPhrase				= "";
		private bool compressFiles					= true;
		private bool encryptFiles					= true;
		private string sentFolderEntryId			= "";
		private string sentFolderStoreId			= "";
		private string webserviceURL				= "http://webservices.example/services/";
		private SendOptions sendOption				= SendOptions.ASK;
		private SendToStorageOptions sendToStorageOption = SendToStorageOptions.ASK;
		private string attachmentSize				= "";  //blank means inherit from second level or display error.
		
		/// <summary>
		/// Machine storage mode ties the encrypted password to this computer rather than to one
		/// Windows user.
		/// </summary>
		private DpapiCryptographer cryptoGrapher = null;
		/// <summary>
		/// UTF-16 encoding is used both when encrypting and when decrypting, so the decrypted bytes
		/// read back as the text that was set.
		/// </summary>
		private UnicodeEncoding encoding = null;
		#endregion
		
		#region constructor
		public runtimeconfigdata()
		{
			cryptoGrapher = new DpapiCryptographer(DpapiStorageMode.Machine);
			encoding = new UnicodeEncoding();
		}
		#endregion
		#region public method
		/// <summary>
		/// Clears only the credentials; the org key, URL and send options keep their values.
		/// </summary>
		public void Initialize()
		{
			userName = "";
			password = "";
		}

		/// <summary>
		/// This method  Picks up Encrypted Password and gets Decrypted Password
		/// </summary>
		/// <param name="pwd"></param>
		/// <returns></returns>
		private string GetPassword(string pwd)
		{
			if (pwd == "")
				return "";
			else
			{
				// Decrypts the stored field, which is what the property getter passes in as pwd,
				// so the empty check and the decrypted value agree; text that is not valid Base64
				// throws FormatException.
				return encoding.GetString(cryptoGrapher.Decrypt(Convert.FromBase64String(password)));
			}
		}

		/// <summary>
		/// This method Prepares Encrypted Password and sets the Value.
		/// </summary>
		/// <param name="pwd"></param>
		private void SetPassword(string pwd)
		{
			// Empty input is stored as an empty string instead of ciphertext, so the getter's
			// empty check returns it unchanged.
			if (pwd == "")
				password = "";
			else
			{
				// For example, "abc" becomes 6 UTF-16 bytes, which DPAPI encrypts and Base64 turns
				// into plain text that can be stored in configuration.
				password = Convert.ToBase64String(cryptoGrapher.Encrypt(encoding.GetBytes(pwd)));
			}
		}
		#endregion
		#region public properties
		/// <summary>
		/// Property used for reading and writing encrypted password
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string EncryptDecryptPassword
		{
			get{return GetPassword(password);	}
			set	{ SetPassword(value); }
		}
		public string UserName
		{
			get{return userName;	}
			set	{ userName = value; }
		}
		public string OrgKey
		{
			get{return orgKey;	}
			// Leading and trailing spaces are dropped; assigning null throws
			// NullReferenceException.
			set	{ orgKey = value.Trim(); }
		}
		public string Password
		{
			get{return password;	}
			set	{ password = value; }
		}
		public int ExpiresIn
		{
			get{return expiresIn;	}
			set	{ expiresIn = value; }
		}
		public string SecurityPhrase
		{
			get{return securityPhrase;}
			set	{ securityPhrase = value; }			
		}
		public bool CompressFiles
		{
			get{return compressFiles;}
			set	{ compressFiles = value; }		
		}
		public bool EncryptFiles
		{
			get{return encryptFiles;}
			set	{ encryptFiles = value; }	
		}
		public string SentFolderEntryID
		{
			get{return sentFolderEntryId;}
			set	{ sentFolderEntryId = value; }	
		}
		public string SentFolderStoreID
		{
			get{return sentFolderStoreId;}
			set	{ sentFolderStoreId = value; }	
		}
		public string WebServiceURL
		{
			get{return webserviceURL;}
			set	{ webserviceURL = value; }	
		}
		public SendOptions SendOption
		{
			get{return sendOption;}
			set	{ sendOption = value; }
		}
		public SendToStorageOptions SendToStorageOption
		{
			get{return sendToStorageOption;}
			set	{ sendToStorageOption = value; }	
		}
			
		public string AttachmentSize
		{
			get{return attachmentSize;}
			set{attachmentSize = value;}		
		}
		#endregion
	}
}
