/*
 * Holds one credit card's data behind plain get/set properties with no validation, so whoever
 * fills it decides what values are legal. Card type and status are plain ints meant to hold the
 * CARDTYPE_ and CARDSTATUS_ constants. The billing address exists both as an id and as an
 * AddressDTO. No constructor sets either, and the constructors differ only in which of
 * creditCardId, nameOnCard and companyId they fill; every other unset field keeps its default.
 */
using System;
using com.zenrivex.common.entity.address.dto;

namespace com.zenrivex.common.entity.creditcard.dto
{
	/// <summary>
	/// Data transport object for a credit card
	/// </summary>
    /// 

	public class CreditCardDTO
	{
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Codes for StatusId; nothing in this class checks that StatusId holds one of them.
        /// </summary>
        public const int CARDSTATUS_ACTIVE = 1;
        public const int CARDSTATUS_INVALID = 2;
        public const int CARDSTATUS_DELETED = 3;

        /// <summary>
        /// Codes for CreditCardTypeId start at 1, so the 0 in a default-constructed card matches
        /// none of them.
        /// </summary>
        public const int CARDTYPE_VISA = 1;
        public const int CARDTYPE_MASTERCARD = 2;
        public const int CARDTYPE_DISCOVER = 3;
        public const int CARDTYPE_AMEX = 4;

		private long creditCardId;
		
		private int  creditCardTypeId;
		private string cardNumber;

		/// <summary>
		/// Month and year are separate ints with no range check, so a value such as month 13 is
		/// stored as given.
		/// </summary>
		private int expirationMonth;
		private int expirationYear;

		private string securityCode;

		private string authnetTransactionId;
		/// <summary>
		/// DateTime is a value type, so an unset card holds DateTime.MinValue, not null.
		/// </summary>
		private DateTime authNetDate;

		/*
		 * CARDSTATUS_ACTIVE
		 * CARDSTATUS_INVALID
		 * CARDSTATUS_DELETED
		 */
		private int statusId;

        /// <summary>
        /// This id is kept apart from addressDTO; setting one leaves the other unchanged.
        /// </summary>
        private long addressId;

        /*
		 *true - primary card, or the most recently used card
		 */
		private bool primary;

        /// <summary>
        /// Only the constructor that ends with companyId sets this; the others leave it 0.
        /// </summary>
        private long companyId;
        /// <summary>
        /// Only the constructor that ends with nameOnCard sets this; the others leave it null.
        /// </summary>
        private string nameOnCard;

        /// <summary>
        /// Object containing address information for the billing address.
        /// </summary>
        /// 
        private AddressDTO addressDTO;



		/********************** PROPERTIES ***************************************/

        public virtual long CreditCardId
        {
            get { return creditCardId; }
            set { creditCardId = value; }
        }

		public virtual int CreditCardTypeId
		{
			get {return creditCardTypeId;}
			set {this.creditCardTypeId = value;}
		}

		public virtual string CardNumber
		{
			get {return cardNumber;}
			set {this.cardNumber = value;}
		}

		public virtual int ExpirationMonth
		{
			get {return expirationMonth;}
			set {this.expirationMonth = value;}
		}

		public virtual int ExpirationYear
		{
			get {return expirationYear;}
			set {this.expirationYear = value;}
		}

		public virtual string AuthnetTransactionId
		{
			get {return authnetTransactionId;}
			set {this.authnetTransactionId = value;}
		}

		public virtual DateTime AuthNetDate
		{
			get {return authNetDate;}
			set {this.authNetDate = value;}
		}

		public virtual int StatusId
		{
			get {return statusId;}
			set {this.statusId = value;}
		}

        /// <summary>
        /// Assigning an AddressDTO leaves AddressId as it was; the two are updated separately.
        /// </summary>
        public virtual AddressDTO AddressDTO
        {
            get { return addressDTO; }
            set { addressDTO = value; }
        }

		/// <summary>
		/// Kept as a string, so leading zeros in the code survive.
		/// </summary>
		public virtual string SecurityCode
		{
			get {return securityCode;}
			set {this.securityCode = value;}
		}

        public virtual bool Primary
        {
            get { return primary; }
            set { primary = value; }
        }

        public virtual long AddressId
        {
            get { return addressId; }
            set { addressId = value; }
        }

        public virtual long CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }

        public virtual string NameOnCard
        {
            get { return nameOnCard; }
            set { nameOnCard = value; }
        }

		/********************* CONSTRUCTORS **********************/
		/** Default constructor */
		public CreditCardDTO() {}
		
		/** Full constructor */
		public CreditCardDTO( int creditCardTypeId, string cardNumber,
                              int expirationMonth, int expirationYear,
                              string securityCode, string authnetTransactionId,
							  ref DateTime authNetDate, int statusId, bool primary)
		{
			// Leaves creditCardId, addressId, companyId and nameOnCard at their defaults.
			this.creditCardTypeId = creditCardTypeId;
			this.cardNumber = cardNumber;
			this.expirationMonth = expirationMonth;
			this.expirationYear = expirationYear;
			this.securityCode = securityCode;
			this.authnetTransactionId = authnetTransactionId;
			// authNetDate arrives by ref but is only copied; the caller's variable is never
			// written. Because of the ref, callers must pass an assignable DateTime variable, not
			// a property or an expression.
			this.authNetDate = authNetDate;
			this.statusId = statusId;
			this.primary = primary;
		}

        public CreditCardDTO( long creditCardId,  int creditCardTypeId, string cardNumber
			    	  , int expirationMonth, int expirationYear, string securityCode
			    	  , string authnetTransactionId, ref DateTime authNetDate, int statusId, bool primary, string nameOnCard)
		{
            // Sets the same fields as the overload that ends with primary, plus nameOnCard;
            // companyId stays 0.
            this.creditCardId = creditCardId;
            this.creditCardTypeId = creditCardTypeId;
            this.cardNumber = cardNumber;
            this.expirationMonth = expirationMonth;
            this.expirationYear = expirationYear;
            this.securityCode = securityCode;
            this.authnetTransactionId = authnetTransactionId;
            this.authNetDate = authNetDate;
            this.statusId = statusId;
            this.primary = primary;
            this.nameOnCard = nameOnCard;
		}


        public CreditCardDTO( long creditCardId,  int creditCardTypeId, string cardNumber
			    	  , int expirationMonth, int expirationYear, string securityCode
			    	  , string authnetTransactionId, ref DateTime authNetDate, int statusId, bool primary )
		{
			// Differs from the overload above only in leaving nameOnCard null.
			this.creditCardId = creditCardId;
			this.creditCardTypeId = creditCardTypeId;
			this.cardNumber = cardNumber;
			this.expirationMonth = expirationMonth;
			this.expirationYear = expirationYear;
			this.securityCode = securityCode;
			this.authnetTransactionId = authnetTransactionId;
			this.authNetDate = authNetDate;
			this.statusId = statusId;
			this.primary = primary;
		}

        public CreditCardDTO(long creditCardId, int creditCardTypeId, string cardNumber
                      , int expirationMonth, int expirationYear, string securityCode
                      , string authnetTransactionId, ref DateTime authNetDate, int statusId, bool primary, long companyId)
        {
            // The only overload that sets companyId; nameOnCard stays null.
            this.creditCardId = creditCardId;
            this.creditCardTypeId = creditCardTypeId;
            this.cardNumber = cardNumber;
            this.expirationMonth = expirationMonth;
            this.expirationYear = expirationYear;
            this.securityCode = securityCode;
            this.authnetTransactionId = authnetTransactionId;
            this.authNetDate = authNetDate;
            this.statusId = statusId;
            this.primary = primary;
            this.companyId = companyId;
        }

    }
}
