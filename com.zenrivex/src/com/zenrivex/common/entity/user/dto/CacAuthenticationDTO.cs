/*
 * Carries login data for an authentication: a serial number, user name and password, plus a user
 * id, a server timestamp and a status id.
 */
namespace com.zenrivex.common.entity.user.dto
{
	/// <summary>
	/// Contains data for CacAuthentication
	/// </summary>
	public class CacAuthenticationDTO 
	{		 
		private const long serialVersionUID = 1L;
		private string serialNumber;
		private string userName;
		private string password;
		private long userId;
		private long dbServerTimestamp;
		private int statusid;
		
		public virtual string SerialNumber
		{
			get
			{
				return serialNumber;
			}
			
			set
			{
				serialNumber = value;
			}
		}

		
		public virtual string UserName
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

		
		public virtual string Password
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

		
		public virtual long UserId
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

		
		public virtual long DbServerTimestamp
		{
			get
			{
				return dbServerTimestamp;
			}
			
			set
			{
				dbServerTimestamp = value;
			}
		}

		public virtual int Statusid
		{
			get
			{
				return statusid;
			}
			
			set
			{
				statusid = value;
			}
		}
		

		public CacAuthenticationDTO()
		{}

		/// <summary>
		/// Sets only the first three fields; userId, dbServerTimestamp and statusid stay 0 until
		/// set.
		/// </summary>
		public CacAuthenticationDTO(string serialNumber, string userName, string password)
		{
			this.serialNumber = serialNumber;
			this.userName = userName;
			this.password = password;
		}

		/// <summary>
		/// Builds one key=value pair per line, starting with serialNumber; a null string field
		/// prints as empty.
		/// </summary>
		public override string ToString()
		{
			string returnString = "serialNumber="+serialNumber;
			returnString = returnString+"\nuserName="+userName;
			// Prints **** for any non-null password, even an empty one, and nothing for null, so
			// the password text itself never appears.
			returnString = returnString+"\npassword="+(password == null ? "" : "****");
			returnString = returnString+"\nuserId="+userId;
			returnString = returnString+"\ndbServerTimestamp="+dbServerTimestamp;
			returnString = returnString+"\nstatusid="+statusid;
			
			return returnString;
		}

	}
}
