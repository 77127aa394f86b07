using System;
using System.Collections;
using AddressDTO = com.zenrivex.common.entity.address.dto.AddressDTO;
using CreditCardDTO = com.zenrivex.common.entity.creditcard.dto.CreditCardDTO;
using EmailAddressDTO = com.zenrivex.common.entity.emailaddress.dto.EmailAddressDTO;
namespace com.zenrivex.common.entity.user.dto
{
	
	/// <summary> This is a Data Transfer Object that is used to represent a User</summary>
	[Serializable]
	public class UserDTO
	{
		private const long serialVersionUID = 1756921711278356798L;
		
		/*
		* Values corresponding to User Status' 
		*/
        public const int STATUS_ENTERED = 0;
        /// <summary>
        /// Status codes run from 0 to 6. StatusId is a plain int and its setter accepts any value,
        /// so nothing ties it to this list.
        /// </summary>
        public const int STATUS_ACTIVE = 1;
        public const int STATUS_DELETED = 2;
        public const int STATUS_DISABLED = 3;
        public const int STATUS_SUSPENDED = 4;
        public const int STATUS_TERMINATED = 5;
        public const int STATUS_PLAN_EXPIRED = 6;

		/// <returns> Returns the userId.
		/// </returns>
		/// <summary> Sets the userId.</summary>
		/// <param name="userIdIn">The userId to set.
		/// </param>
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
		private long userId;

		/// <returns> Returns the firstName.
		/// </returns>
		/// <summary> Sets the firstName.</summary>
		/// <param name="firstNameIn">The firstName to set.
		/// </param>
		virtual public System.String FirstName
		{
			get
			{
				return firstName;
			}
			
			set
			{
				// Null and the literal text "null" both become an empty string. Once set, the
				// getter returns "" rather than null; before any set it returns null.
				if ((System.Object) value != null && (!value.Equals("null")))
					firstName = value;
				else
					firstName = "";
			}
			
		}
		private long orgId;
		private System.String firstName;
        private System.String company;
        /// <summary>
        /// No modifier, so C# makes this field private. It backs PasswordRemoteOnly and is also set
        /// by the full constructor.
        /// </summary>
        bool passwordRemoteOnly;

		/// <returns> Returns the company.
		/// </returns>
		/// <summary> Sets the company.</summary>
		/// <param name="companyIn">The company to set.
		/// </param>
		virtual public System.String Company
		{
			get
			{
				return company;
			}
			
			set
			{
				// Same rule as FirstName: null or "null" is stored as "".
				if ((System.Object) value != null && (!value.Equals("null")))
					company = value;
				else
					company = "";
			}
			
		}
		/// <returns> Returns the lastName.
		/// </returns>
		/// <summary> Sets the lastName.</summary>
		/// <param name="lastNameIn">The lastName to set.
		/// </param>
		virtual public System.String LastName
		{
			get
			{
				return lastName;
			}
			
			set
			{
				// Same rule as FirstName: null or "null" is stored as "".
				if ((System.Object) value != null && (!value.Equals("null")))
					lastName = value;
				else
					lastName = "";
			}
			
		}
		private System.String lastName;
		
		/// <returns> Returns the userName.
		/// </returns>
		/// <summary> Sets the userName.</summary>
		/// <param name="userNameIn">The userName to set.
		/// </param>
		virtual public System.String UserName
		{
			get
			{
				return userName;
			}
			
			set
			{
				// Unlike the name properties, there is no null or "null" check here; the value is
				// stored as given.
				userName = value;
			}
			
		}
		private System.String userName;
		
		/// <returns> Returns the password.
		/// </returns>
		/// <summary> Sets the password.</summary>
		/// <param name="passwordIn">The password to set.
		/// </param>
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
		private System.String password;
		
		/// <returns> Returns the lastLogin.
		/// </returns>
		/// <summary> Sets the lastLogin.</summary>
		/// <param name="lastLoginIn">The lastLogin to set.
		/// </param>
		virtual public System.DateTime LastLogin
		{
			get
			{
				// DateTime is a value type, so an unset date reads as DateTime.MinValue, never
				// null. The same holds for every date property in this class.
				return lastLogin;
			}
			
			set
			{
				lastLogin = value;
			}
			
		}
		private System.DateTime lastLogin;
		
		/// <returns> Returns the promoCodeId.
		/// </returns>
		/// <summary> Sets the promoCodeId.</summary>
		/// <param name="promoCodeIdIn">The promoCodeId to set.
		/// </param>
		virtual public int PromoCodeId
		{
			get
			{
				return promoCodeId;
			}
			
			set
			{
				promoCodeId = value;
			}
			
		}
		private int promoCodeId;
		
		/// <returns> Returns the planId.
		/// </returns>
		/// <summary> Sets the planId.</summary>
		/// <param name="planIdIn">The planId to set.
		/// </param>
		virtual public int PlanId
		{
			get
			{
				return planId;
			}
			
			set
			{
				planId = value;
			}
			
		}
		private int planId;
		
		/// <returns> Returns the createDate.
		/// </returns>
		/// <summary> Sets the createDate.</summary>
		/// <param name="createDateIn">The createDate to set.
		/// </param>
		virtual public System.DateTime CreateDate
		{
			get
			{
				return createDate;
			}
			
			set
			{
				createDate = value;
			}
			
		}
		private System.DateTime createDate;
		
		/// <returns> Returns the optIn.
		/// </returns>
		/// <summary> Sets the optIn.</summary>
		/// <param name="optInIn">The optIn to set.
		/// </param>
		virtual public bool OptIn
		{
			get
			{
				return optIn;
			}
			
			set
			{
				optIn = value;
			}
			
		}
		private bool optIn;
		
		/// <returns> Returns the statusId.
		/// </returns>
		/// <summary> Sets the statusId.</summary>
		/// <param name="statusIdIn">The statusId to set.
		/// </param>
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
		private int statusId;
		
		/// <returns> the address identifier associated with this UserDTO instance.
		/// </returns>
		virtual public long AddressId
		{
			get
			{
				return addressId;
			}
			
			set
			{
				addressId = value;
			}
			
		}
		
		/// <returns> the credit card that is currently active.
		/// </returns>
		virtual public CreditCardDTO ActiveCreditCard
		{
			get
			{
				// Set independently of CreditCards; nothing here checks that this card is one of
				// the cards in that list.
				return activeCreditCard;
			}
			
			set
			{
				activeCreditCard = value;
			}
			
		}
		
		/// <returns> the credit cards in list form.
		/// </returns>
		virtual public ArrayList CreditCards
		{
			get
			{
				// Returns the stored list itself, so a caller's changes show up in this object.
				// EmailAddresses, Roles and Permissions behave the same way.
				return creditCards;
			}
			
			set
			{
				creditCards = value;
			}
			
		}
		
		/// <returns> Returns the confirmationCode.
		/// </returns>
		/// <summary> Sets the confirmationCode.</summary>
		/// <param name="confirmationCodeIn">The confirmationCode to set.
		/// </param>
		virtual public System.String ConfirmationCode
		{
			get
			{
				return confirmationCode;
			}
			
			set
			{
				confirmationCode = value;
			}
			
		}
		
		/// <returns> Returns the emailAddresses.
		/// </returns>
		/// <summary> Sets the emailAddresses.</summary>
		/// <param name="emailAddressesIn">The emailAddresses to set.
		/// </param>
		virtual public ArrayList EmailAddresses
		{
			get
			{
				return emailAddresses;
			}
			
			set
			{
				emailAddresses = value;
			}
			
		}
		
		/// <returns> Returns the primary email address
		/// </returns>
		/// <summary> Sets the primary email address
		/// 
		/// </summary>
		/// <param name="primaryEmailAddressIn">The primary email to set
		/// </param>
		virtual public EmailAddressDTO PrimaryEmailAddress
		{
			get
			{
				// Not checked against EmailAddresses; either one may be set without the other.
				return primaryEmailAddress;
			}
			
			set
			{
				primaryEmailAddress = value;
			}
			
		}
		
		/// <returns> Returns the roles.
		/// </returns>
		/// <summary> Sets the roles.</summary>
		/// <param name="rolesIn">The roles to set.
		/// </param>
		virtual public Hashtable Roles
		{
			get
			{
				// hasRole reads only the keys of this table and looks them up as boxed Int32.
				return roles;
			}
			
			set
			{
				roles = value;
			}
			
		}
		
		/// <returns> Returns the permissions.
		/// </returns>
		/// <summary> Sets the permissions.</summary>
		/// <param name="permissionsIn">The permissions to set.
		/// </param>
		virtual public Hashtable Permissions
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
		
		/// <returns> Returns the primaryContact.
		/// </returns>
		/// <summary> Sets the primaryContact.</summary>
		/// <param name="primaryContactIn">The primaryContact to set.
		/// </param>
		virtual public bool PrimaryContact
		{
			get
			{
				return primaryContact;
			}
			
			set
			{
				primaryContact = value;
			}
			
		}
		private System.String confirmationCode;
		private EmailAddressDTO primaryEmailAddress;
		private ArrayList emailAddresses;
		/// <summary>
		/// Kept apart from physicalAddress; setting one does not update the other.
		/// </summary>
		private long addressId;				//user address id
		private AddressDTO physicalAddress;
		private CreditCardDTO activeCreditCard;
		private ArrayList creditCards;
		private Hashtable roles;
		private Hashtable permissions;
		private bool primaryContact;
		private System.String serialNumber;
		private long storageSize;
		private System.DateTime lastModifiedDate;
		private System.DateTime lastStorageUpdate;
		private System.DateTime lastSharesUpdate;
		private long maxPkgSize;
		private System.String statusValue;
		private System.DateTime activationDate;
		/// <returns> Returns the orgId.
		/// </returns>
		/// <summary> Sets the orgId.</summary>
		/// <param name="orgIdIn">The orgId to set.
		/// </param>
		virtual public long OrgId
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
		
		/// <returns> Returns the serialNumber.
		/// </returns>
		/// <summary> Sets the serialNumber.</summary>
		/// <param name="serialNumberIn">The serialNumber to set.
		/// </param>
		virtual public System.String SerialNumber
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
		/// <returns> Returns the storageSize.
		/// </returns>
		/// <summary> Sets the storageSize.</summary>
		/// <param name="storageSizeIn">The storageSize to set.
		/// </param>
		virtual public long StorageSize
		{
			get
			{
				return storageSize;
			}
			
			set
			{
				storageSize = value;
			}
			
		}
		
		/// <returns> Returns the lastModifiedDate.
		/// </returns>
		/// <summary> Sets the lastModifiedDate.</summary>
		/// <param name="lastModifiedDateIn">The lastModifiedDate to set.
		/// </param>
		virtual public System.DateTime LastModifiedDate
		{
			get
			{
				return lastModifiedDate;
			}
			
			set
			{
				lastModifiedDate = value;
			}
			
		}
		
		/// <returns> Returns the maxPkgSize.
		/// </returns>
		/// <summary> Sets the maxPkgSize.</summary>
		/// <param name="maxPkgSizeIn">The maxPkgSize to set.
		/// </param>
		virtual public long MaxPkgSize
		{
			get
			{
				return maxPkgSize;
			}
			
			set
			{
				maxPkgSize = value;
			}
			
		}
		
		/// <returns> Returns the lastSharesUpdate.
		/// </returns>
		/// <summary> Sets the lastSharesUpdate.</summary>
		/// <param name="lastSharesUpdateIn">The lastSharesUpdate to set.
		/// </param>
		virtual public System.DateTime LastSharesUpdate
		{
			get
			{
				return lastSharesUpdate;
			}
			
			set
			{
				lastSharesUpdate = value;
			}
			
		}
		
		/// <returns> Returns the lastStorageUpdate.
		/// </returns>
		/// <summary> Sets the lastStorageUpdate.</summary>
		/// <param name="lastStorageUpdateIn">The lastStorageUpdate to set.
		/// </param>
		virtual public System.DateTime LastStorageUpdate
		{
			get
			{
				return lastStorageUpdate;
			}
			
			set
			{
				lastStorageUpdate = value;
			}
			
		}
		
		/// <returns> Returns the statusValue.
		/// </returns>
		/// <summary> Sets the statusValue.</summary>
		/// <param name="statusValueIn">The statusValue to set.
		/// </param>
		virtual public System.String StatusValue
		{
			get
			{
				return statusValue;
			}
			
			set
			{
				// Text held alongside StatusId; the setters do not keep the two in step.
				statusValue = value;
			}
			
		}
		
		/// <returns> Returns the activationDate.
		/// </returns>
		/// <summary> Sets the activationDate.</summary>
		/// <param name="activationDateIn">The activationDate to set.
		/// </param>
		virtual public System.DateTime ActivationDate
		{
			get
			{
				return activationDate;
			}
			
			set
			{
				activationDate = value;
			}
			
		}
		
		/// <returns>Returns the timeZoneId.
		/// </returns>
		/// <summary>Sets the timeZoneId.
		/// @param timeZoneIdIn The timeZoneId to set.
		/// </summary>
		virtual public int TimeZoneId
		{
			get
			{
				return timeZoneId;
			}
			
			set
			{
				timeZoneId = value;
			}
		}
		private int timeZoneId;
		/// <returns>Returns the passwordRemoteOnly.
		/// </returns>
		/// <summary>Sets the passwordRemoteOnly.
		/// @param passwordRemoteOnlyIn The passwordRemoteOnly to set.
		/// </summary>
		virtual public bool PasswordRemoteOnly
		{
			get
			{
				return passwordRemoteOnly;
			}
			
			set
			{
				passwordRemoteOnly = value;
			}
		}
		
		/// <summary>returns user address object</summary>
		virtual public AddressDTO PhysicalAddress
		{
			get
			{
				return physicalAddress;
			}
			set
			{
				physicalAddress = value;
			}
		}
		/// <summary> Constructs an instance of UserDTO.</summary>
		public UserDTO()
		{
		}
		
		/// <summary>
		/// Assigns the name fields directly rather than through the property setters, so a null or
		/// "null" passed here is stored unchanged.
		/// </summary>
		public UserDTO(long userIdIn, System.String userNameIn, System.String passwordIn,
            System.String firstNameIn, System.String lastNameIn, System.String companyIn, bool passwordRemoteOnly)
		{
			userId = userIdIn;
			userName = userNameIn;
			password = passwordIn;
			firstName = firstNameIn;
			lastName = lastNameIn;
			company = companyIn;
            this.passwordRemoteOnly = passwordRemoteOnly;
		}
		
		/// <param name="role">the identifier of the role in question
		/// </param>
		/// <returns> true if this User has the role in question, false otherwise
		/// </returns>
		public virtual bool hasRole(int role)
		{
			// A user whose roles were never set simply has no roles; no exception is thrown.
			if (roles == null)
				return false;
			// The key is boxed as Int32, so a table keyed with long or another numeric type would
			// not match even for the same number.
			return roles.ContainsKey((System.Int32) role);
		}
		
		/// <param name="permission">the value of the permission in question.
		/// </param>
		/// <returns> true if this User has the role in question, false otherwise
		/// </returns>
		public virtual bool hasPermission(int permission)
		{
			// Same as hasRole: no table means no permissions.
			if (permissions == null)
				return false;
			// Only key presence counts; the value stored against the permission is ignored.
			return permissions.ContainsKey((System.Int32) permission);
		}

	}
}
