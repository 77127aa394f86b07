/*
 * Gathers the choices for sending a package in one mutable holder: name, comment, recipients, an
 * optional security phrase, lifespan, crypto and compression ids, and whether to copy to storage.
 * None of the fields is checked. Recipients may be null, and a phrase may be set while
 * SecurityEnabled is false.
 */
using System;
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Package Data Transfer Object
	/// </summary>
	public class SendWizardDTO
	{  
		private const long serialVersionUID = 1L;
		
		private System.String packageName;
		private System.String comment;
		private bool securityEnabled;
		private System.String securityPhrase;
		private int lifespanCode;
		/// <summary>
		/// An untyped list, so the element type is not enforced and readers must cast. It is stored
		/// by reference rather than copied, so the caller's later changes show through Recipients.
		/// </summary>
		private System.Collections.ArrayList recipients;
		/// <summary>
		/// CryptoClass and CryptoId are separate fields, and nothing keeps them consistent with
		/// each other.
		/// </summary>
		private System.String cryptoClass;
		private int cryptoId;
		private int compressionId;
		private bool copyToStorage;

		
		public virtual System.String PackageName
		{
			get
			{
				return packageName;
			}
			set
			{
				this.packageName = value;
			}
		}
		public virtual System.String Comment
		{
			get
			{
				return comment;
			}
			set
			{
				this.comment = value;
			}
		}
		public virtual bool SecurityEnabled
		{
			get
			{
				return securityEnabled;
			}
			set
			{
				this.securityEnabled = value;
			}
		}
		public virtual System.String SecurityPhrase
		{
			get
			{
				return securityPhrase;
			}
			set
			{
				this.securityPhrase = value;
			}
		}
		public virtual int LifespanCode
		{
			get
			{
				return lifespanCode;
			}
			set
			{
				this.lifespanCode = value;
			}
		}
		public virtual System.Collections.ArrayList Recipients
		{
			get
			{
				return recipients;
			}
			set
			{
				this.recipients = value;
			}
		}
		public virtual int CryptoId
		{
			get
			{
				return cryptoId;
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
				return cryptoClass;
			}
			
			set
			{
				this.cryptoClass = value;
			}
		}
		public virtual int CompressionId
		{
			get
			{
				return this.compressionId;
			}
			
			set
			{
				this.compressionId = value;
			}
		}
        public virtual bool CopyToStorage
        {
            get
            {
                return this.copyToStorage;
            }

            set
            {
                this.copyToStorage = value;
            }
        }

		public SendWizardDTO()
		{
		}
		
		/// <summary>
		/// cryptoClass is not a parameter here, so it stays null until its property is set
		/// afterwards.
		/// </summary>
		public SendWizardDTO(System.String packageName, System.String comment, System.Collections.ArrayList recipients, bool securityEnabled, System.String securityPhrase, int lifespanCode, int cryptoId, int compressionId, bool copyToStorage)
		{
            this.packageName = packageName;
            this.comment = comment;
            this.recipients = recipients;
            this.securityEnabled = securityEnabled;
            this.securityPhrase = securityPhrase;
            this.lifespanCode = lifespanCode;
            this.cryptoId = cryptoId;
            this.compressionId = compressionId;
            this.copyToStorage = copyToStorage;
		}
	}
}
