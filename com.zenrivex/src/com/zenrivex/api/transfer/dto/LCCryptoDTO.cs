/*
 * Serializable value object that carries a crypto record's id, class name, description and status.
 * Every property is a plain virtual get and set over its field.
 */
using System;

namespace com.zenrivex.api.transfer.dto
{
	/// <summary> Data Transfer Object or VO (value object) containing a Crypto
	/// object's attribute values.
	/// </summary>
	[Serializable]
	public class LCCryptoDTO
	{
		
		private long cryptoId;
		
		private System.String cryptoClass;
		
		private System.String description;
		
		private int statusId;
		
		public virtual long CryptoId
		{
			get
			{
				return this.cryptoId;
			}
			
			set
			{
				this.cryptoId = value;
			}
			
		}
		public virtual System.String CryptoClass
		{
			get
			{
				return this.cryptoClass;
			}
			
			set
			{
				this.cryptoClass = value;
			}
			
		}
		public virtual System.String Description
		{
			get
			{
				return this.description;
			}
			
			set
			{
				this.description = value;
			}
			
		}
		public virtual int StatusId
		{
			get
			{
				return this.statusId;
			}
			
			set
			{
				this.statusId = value;
			}
			
		}
		/// <summary>
		/// Named StatusId values; a default-constructed instance has status 0, which equals
		/// DISABLED.
		/// </summary>
		public static int DISABLED = 0;

		public static int ACTIVE = 1;

		public LCCryptoDTO() : base()
		{
		}
		
		/// <summary>
		/// Copies the four values as given, with no validation; null strings are kept.
		/// </summary>
		public LCCryptoDTO(long cryptoId, System.String cryptoClass, System.String description, int statusId)
		{
			this.cryptoId = cryptoId;
			this.cryptoClass = cryptoClass;
			this.description = description;
			this.statusId = statusId;
		}
	}
}
