/*
 * Carries one user's proxy settings: whether a proxy is used, its host and port, and optional
 * credentials with an authentication type. It is set either through the eight-argument constructor
 * or through the virtual properties. No field is parsed or checked against another.
 */
using System;

namespace com.zenrivex.common.entity.user.dto
{
	
	/// <summary> DTO for User Proxy Data</summary>
	public class UserProxyDTO
	{
		private const long serialVersionUID = 1L;
		private long userId;				//default: 0L
		private bool proxyEnabled;			//default: false
		private System.String proxyHost;
		/// <summary>
		/// The port is kept as a string and never converted to a number here, so a non-numeric
		/// value is stored as given.
		/// </summary>
		private System.String proxyPort;
		private bool authRequired;			//default: false
		private int authType;				//default: 0
		private System.String userName;
		/// <summary>
		/// The password is held and returned as a plain string with no transformation.
		/// </summary>
		private System.String password;
		/// <summary>
		/// Leaves the fields at the defaults noted above and the strings null.
		/// </summary>
		public UserProxyDTO()
		{
		}
		
		/// <summary>
		/// Assigns all eight fields as given. For example, proxyEnabled false with a host still
		/// keeps the host, and authRequired false with credentials still keeps them.
		/// </summary>
		public UserProxyDTO(long userId, bool proxyEnabled, System.String proxyHost, System.String proxyPort,
							bool authRequired, int authType, System.String userName, System.String password)
		{
			this.userId = userId;
			this.proxyEnabled = proxyEnabled;
            this.proxyHost = proxyHost;
            this.proxyPort = proxyPort;
            this.authRequired = authRequired;
            this.authType = authType;
            this.userName = userName;
            this.password = password;
		}
		
		virtual public long UserId
		{
			set
			{
				this.userId = value;
			}
			
			get
			{
				return userId;
			}
			
		}
		virtual public bool ProxyEnabled
		{
			set
			{
				this.proxyEnabled = value;
			}
			
			get
			{
				return proxyEnabled;
			}
			
		}
		virtual public System.String ProxyHost
		{
			set
			{
				this.proxyHost = value;
			}
			
			get
			{
				return proxyHost;
			}
			
		}
		virtual public System.String ProxyPort
		{
			set
			{
				this.proxyPort = value;
			}
			
			get
			{
				return proxyPort;
			}
			
		}
		virtual public bool AuthRequired
		{
			set
			{
				this.authRequired = value;
			}
			
			get
			{
				return authRequired;
			}
			
		}
		/// <summary>
		/// No range is enforced; any int is stored.
		/// </summary>
		virtual public int AuthType
		{
			set
			{
				this.authType = value;
			}
			
			get
			{
				return authType;
			}
			
		}
		virtual public System.String UserName
		{
			set
			{
				this.userName = value;
			}
			
			get
			{
				return userName;
			}
			
		}
		virtual public System.String Password
		{
			set
			{
				this.password = value;
			}
			
			get
			{
				return password;
			}
			
		}
	}
}
