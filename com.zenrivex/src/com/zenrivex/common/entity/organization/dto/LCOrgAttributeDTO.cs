using System;

namespace com.zenrivex.common.entity.organization.dto
{
	/// <summary> Organization Attributes
	/// 
	/// Constant prefixes used for settings keys:
	/// BKPROTO = bundle key for protocols
	/// BKPORTS = bundle key for ports
	/// BKNET = bundle key for network settings
	/// BKEMAIL = bundle key for email settings
	/// BKOLDEMAIL = bundle key for old namespace email settings
	/// BKAFL = bundle key for apps for life
	/// ORG = organization branding attributes
	/// SA = superadmin configuration attributes
	/// MODULE = attribute relates to a smaller functionality module (Fax, Activation, GenPass)
	/// </summary>
	public class OrgAttributeDTO
	{
		private const long serialVersionUID = 1L;
		
		// Value types:
		//   TYPE_LITERAL   - literal data type
		//   TYPE_BUNDLEKEY - value is a reference into the settings resource bundle

		public const int TYPE_LITERAL = 0;
		public const int TYPE_BUNDLEKEY = 1;

		// Organization basic attributes (attribute ids)

	    public const int ATTR_NAME = 100;
		public const int ATTR_ADDRESS1 = 101;
		public const int ATTR_ADDRESS2 = 102;
		public const int ATTR_CITY = 103;
		public const int ATTR_STATE = 104;
		public const int ATTR_POSTALCODE = 105;
		public const int ATTR_COUNTRY = 106;
		public const int ATTR_PHONE1 = 107;
		public const int ATTR_PHONE2 = 108;
		public const int ATTR_EMAIL_ADDRESS = 109;
		/// <summary>
		/// 123 is out of order but unique; 110 is not used by any attribute here.
		/// </summary>
		public const int ATTR_CUSTOMER_SERVICE_EMAIL = 123;
		public const int ATTR_SUPPORT_EMAIL = 111;
		public const int ATTR_SUPPORT_PHONE1 = 112;
		public const int ATTR_SUPPORT_PHONE2 = 113;
		public const int ATTR_SUPPORT_URL = 114;
		public const int ATTR_SENT_FROM_EMAIL = 115;
		public const int ATTR_STORAGE_WARNING_THRESHOLD_PERCENTAGE = 116;
		public const int ATTR_PACKAGE_PICKUP_URL = 117;
		public const int ATTR_DOWNLOADS_URL = 118;

		// Organization appearance attributes (attribute ids)

		public const int ATTR_BACKGROUND_COLOR = 200;
		public const int ATTR_WINDOW_COLOR = 201;
		public const int ATTR_SPLITTERBAR_COLOR = 202;
		public const int ATTR_HEADER_COLOR = 203;
		public const int ATTR_TITLEBAR_COLOR = 204;
		public const int ATTR_TEXT_COLOR = 205;
		public const int ATTR_TEXTINVERSE_COLOR = 206;
		public const int ATTR_PROGRESSBAR_COLOR = 207;
		public const int ATTR_LISTITEM_COLOR = 208;
		public const int ATTR_LISTITEM_ALT_COLOR = 209;
		public const int ATTR_NAVTEXT_COLOR = 210;
		public const int ATTR_NAV_HAS_SHADOW = 211;
		public const int ATTR_NAV_SHADOW_COLOR = 212;
		public const int ATTR_SIDENAV_TEXT_COLOR = 213;
		public const int ATTR_SIDENAV_HAS_SHADOW = 214;
		public const int ATTR_SIDENAV_SHADOW_COLOR = 215;
		public const int ATTR_VALIDATION_FOREGROUND_COLOR = 216;
		public const int ATTR_VALIDATION_BACKGROUND_COLOR = 217;
		public const int ATTR_LOGOIMAGE_URL1 = 218;
		public const int ATTR_LOGOCLICK_URL1 = 219;
		public const int ATTR_LOGOIMAGE_URL2 = 220;
		public const int ATTR_LOGOCLICK_URL2 = 221;
		public const int ATTR_LOGIN_TITLEBAR_COLOR = 222;
		public const int ATTR_LOGIN_TITLEBAR_TEXT_COLOR = 223;
		public const int ATTR_LOGIN_INTRO_TEXT_COLOR = 224;
		public const int ATTR_LOGIN_ERRORMESSAGE_COLOR = 225;
		public const int ATTR_LOGIN_BACKGROUND_COLOR = 226;

		// Organization configuration attributes (attribute ids)

		public const int ATTR_SUPERADMIN_GENPASSWORD = 300;
		public const int ATTR_USER_ACCOUNT_ACTIVATION_PAGE = 301;    //  config ONLY, corporate account activation
		public const int ATTR_CORP_ACCOUNT_ACTIVATION_PAGE = 302;    //  config ONLY, corp user self activation
		public const int ATTR_CORP_USER_ACCOUNT_ACTIVATION_PAGE = 303;	//  config ONLY
		public const int ATTR_LOGIN_IMPL_CLASS = 304;
		public const int ATTR_NON_DIRECT_PAY_ORG = 305;
		public const int ATTR_COUNT_SUPER_ADMINS_AGAINST_LIMIT = 306;
		public const int ATTR_FORGOT_PASSWORD_URL = 307;
		public const int ATTR_SIGNUP_URL = 308;
		public const int ATTR_LOGIN_MESSAGE = 309;
		public const int ATTR_USER_ACCOUNT_TERMINATION_PAGE = 310;	//  config ONLY
		public const int ATTR_CORP_ACCOUNT_TERMINATION_PAGE = 311;	//  config ONLY
        public const int ATTR_ACCT_DISABLED_MSG = 312;
        public const int ATTR_ACCT_TERMINATED_MSG = 313;
        public const int ATTR_ACCT_SUSPENDED_MSG = 314;
        public const int ATTR_ACCT_NOTACTIVATED_MSG = 315;
        public const int ATTR_ACCT_DELETED_MSG = 316;
        public const int ATTR_ACCT_EXPIRED_MSG = 317;
		public const int ATTR_USERNAME_EQUALS_EMAILADDRESS = 318;
		public const int ATTR_SHOW_NEEDMORESPACE_LINK = 319;
		public const int ATTR_APPLET_LAUNCH_URL = 320;
		public const int ATTR_USER_EMAIL_ACTIVATION_PAGE = 321;	   //  config ONLY
        public const int ATTR_RECEIVE_CONFIRMATION_MESSAGE = 322;
        public const int ATTR_RECEIVE_CONFIRMATION_THANK_YOU = 323;
        public const int ATTR_RECEIVE_CONFIRMATION_URL_TEXT = 324;
        public const int ATTR_RECEIVE_CONFIRMATION_URL = 325;
        public const int ATTR_SHOW_OUTLOOK_TAB_IN_ADDRESS_BOOK = 326;
        public const int ATTR_SMTP_HOST = 327;
        public const int ATTR_SMTP_USERNAME = 328;
        public const int ATTR_SMTP_PASSWORD = 329;
		public const int ATTR_PACKAGE_SENT_FROM_EMAIL = 330;
		public const int ATTR_PACKAGE_SENT_FROM_NAME = 331;
		public const int ATTR_SENT_FROM_NAME = 119;
		public const int ATTR_APPLET_FILENAME = 332;
        public const int ATTR_USE_GENERIC_EMAIL = 333;
		public const int ATTR_ACTIVATION_URL = 120;
		public const int ATTR_ACCOUNT_ALREADY_ACTIVATED_PAGE = 334;	   //  config ONLY
		public const int ATTR_USER_EMAIL_ALREADY_ACTIVATED_PAGE = 335;	   //  config ONLY
		public const int ATTR_IMAGES_URL = 121;
        public const int ATTR_TIME_FORMAT = 336;
		public const int ATTR_ACCEPT_SHARE_URL = 337;
		public const int ATTR_USER_PASSWORD_OPTIONAL = 338;
		public const int ATTR_REMOTE_ONLY_PASSWORD_AVAILABLE = 339;
		public const int ATTR_FORGOTPASSWORD_MESSAGE = 122;
		public const int ATTR_LAUNCH_PAGE_TITLE = 340;
		public const int ATTR_FORGOT_PASSWORD_USERNAME_ONLY = 341;

		// Module attributes (attribute ids)

		// SMS MODULE ATTRIBUTES
		public const int ATTR_SMS_GATEWAY_URL = 10001;
		public const int ATTR_SMS_MESSAGE_TEMPLATE = 10002;
		
		// User defined username prefix
		public const int ATTR_USERNAME_PREFIX = 10003;

		private int attributeId;
		private int type;
		private System.String stringValue;

		/// <summary>
		/// Read-only; the value can be set only through the constructor. The same applies to Type
		/// and AttributeId.
		/// </summary>
		public virtual  System.String Value
		{
			get
			{
				return stringValue;
			}

		}
		public virtual  bool ValueAsBoolean
		{
			get
			{
				// Case-insensitive match against "true", so "TRUE" and "True" both give true, and
				// anything else gives false. A null value throws NullReferenceException. ToUpper
				// uses the current culture.
				return "true".ToUpper().Equals(stringValue.ToUpper());
			}

		}
		/// <summary> Constructor
		/// 
		/// </summary>
		public OrgAttributeDTO()
		{
		}
		
		/// <summary> Constructor
		/// 
		/// </summary>
		public OrgAttributeDTO(int attributeId, System.String value_Renamed, int type)
		{
			this.attributeId = attributeId;
			this.stringValue = value_Renamed;
			this.type = type;
		}
		
		/// <summary> Returns the type.</summary>
		public virtual int Type
		{
			get
			{
				return this.type;
			} 
		}
		/// <summary> Returns the attributeId.</summary>
		public virtual int AttributeId
		{
			get
			{
				return this.attributeId;
			} 
		}

	}

    public class BillEntityDTO
    {
        /// <summary>
        /// Defaults are id 0, status 1 and an empty email rather than null, so an unset object
        /// still has non-null values.
        /// </summary>
        private long billEntityId = 0;
        private int billEntityStatus = 1;
        private long cardId = 0;
        private int cardStatus = 1;
        private String primaryContactEmail = "";

        /// <summary>
        /// BILLENTITY_ID
        /// </summary>
        public virtual long BillEntityId
        {
            get { return this.billEntityId; }
            set { this.billEntityId = value; }
        }

        /// <summary>
        /// CARD_STATUS
        /// </summary>
        public virtual int CardStatus
        {
            get { return this.cardStatus; }
            set { this.cardStatus = value; }
        }

        /// <summary>
        /// PRIMARY_CONTACT_EMAIL
        /// </summary>
        public virtual String PrimaryContactEmail
        {
            get { return this.primaryContactEmail; }
            set { this.primaryContactEmail = value; }
        }

        /// <summary>
        /// BILLENTITY_STATUS
        /// </summary>
        public virtual int BillEntityStatus
        {
            get { return this.billEntityStatus; }
            set { this.billEntityStatus = value; }
        }

        /// <summary>
        /// CARD_ID
        /// </summary>
        public virtual long CardId
        {
            get { return this.cardId; }
            set { this.cardId = value; }
        }
    }
}
