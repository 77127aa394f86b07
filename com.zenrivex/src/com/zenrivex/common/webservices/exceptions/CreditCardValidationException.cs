/*
 * Signals a failed credit card validation. ExceptionCode is fixed at 2, and ReasonCode carries one
 * of the constants 1 to 9 chosen by the thrower.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions{
	
	/// <summary>
	/// Used for signalling excpetions related to CreditCard Validation
	/// </summary>
	public class CreditCardValidationException: WSException 
	{
		
		private const long serialVersionUID = 1L;

		public const int INVALID_CARD_NUM_AND_EXP_DATE = 1;
		public const int INVALID_CARD_NUM = 2;
		public const int INVALID_EXP_DATE = 3;
		public const int INVALID_ADDRESS = 4;
		public const int INVALID_COUNTRY = 5;
		public const int INVALID_COUNTRY_AND_STATE = 6;
		public const int INVALID_STATE = 7;
		public const int DUPLICATE_REQUEST = 8;
		public const int NETWORK_ERROR = 9;
		/// <summary>
		/// Stays 0, outside the 1 to 9 range, unless the ReasonCode setter is called, because no
		/// constructor sets it.
		/// </summary>
		private int reasonCode =0;
		

		public CreditCardValidationException()
		{
		}
		
		public CreditCardValidationException(String message,Exception cause) :base(message,cause)
		{

		}

		public CreditCardValidationException(String message) :base(message)
		{
		}
		
		public override int ExceptionCode{
			get
			{
				return 2;
			}
		}

		public virtual int ReasonCode{
			set
			{
				reasonCode=value;
			}
			get
			{
				return reasonCode;
			}
		}

	}
}
