/*
 * Holds the state of one package a recipient has received. This covers package identity and size,
 * crypto and compression settings, a security phrase, item counts, and lists of package items,
 * recipient items and listeners. All properties are plain virtual get/set pairs with no validation
 * or cross-checks, so any consistency between fields is left to whoever fills the object.
 */
using System;
using System.Collections;
using com.zenrivex.common.entity.listener.dto;

namespace com.zenrivex.common.entity.pkg.dto
{
	
	/// <summary> DTO for Received (claimed/accepted) Package for a Recipient</summary>
	public class WSRecvPackageDTO : System.Object
	{
		/// <summary>
		/// This single listener is kept separately from the Listeners list, and neither one is
		/// derived from the other.
		/// </summary>
		virtual public ListenerDTO ListenerDTO
		{
			set
			{
				this.listenerDTO = value;
			}
			
			get
			{
				return listenerDTO;
			}
			
		}
		virtual public System.String TransactionId
		{
			set
			{
				this.transactionId = value;
			}
			
			get
			{
				return transactionId;
			}
			
		}
		virtual public bool SecurityEnabled
		{
			set
			{
				this.securityEnabled = value;
			}
			
			get
			{
				return securityEnabled;
			}
			
		}
		virtual public System.String SecurityPhrase
		{
			set
			{
				this.securityPhrase = value;
			}
			
			get
			{
				return securityPhrase;
			}
			
		}
		/// <summary>
		/// Setting an ArrayList stores the caller's reference, so later changes to that list show
		/// through this property.
		/// </summary>
		virtual public System.Collections.ArrayList RecipientItems
		{
			set
			{
				this.recipientItems = value;
			}
			
			get
			{
				return recipientItems;
			}
			
		}
		virtual public System.Collections.ArrayList Listeners
		{
			set
			{
				this.listeners = value;
			}
			
			get
			{
				return listeners;
			}
			
		}
		virtual public System.String PkgName
		{
			set
			{
				this.pkgName = value;
			}
			
			get
			{
				return pkgName;
			}
			
		}
		virtual public System.String PkgComment
		{
			set
			{
				this.pkgComment = value;
			}
			
			get
			{
				return pkgComment;
			}
			
		}
		virtual public int CryptoId
		{
			set
			{
				this.cryptoId = value;
			}
			
			get
			{
				return cryptoId;
			}
			
		}
		virtual public System.String CryptoClass
		{
			set
			{
				this.cryptoClass = value;
			}
			
			get
			{
				return cryptoClass;
			}
			
		}
		virtual public long RecipientId
		{
			set
			{
				this.recipientId = value;
			}
			
			get
			{
				return recipientId;
			}
			
		}
		virtual public System.Collections.ArrayList PackageItems
		{
			set
			{
				this.packageItems = value;
			}
			
			get
			{
				return packageItems;
			}
			
		}
		virtual public int CompressionId
		{
			set
			{
				this.compressionId = value;
			}
			
			get
			{
				return compressionId;
			}
			
		}
		/// <summary>
		/// Nothing here keeps ItemRcvdCount at or below ItemCount; both are set independently.
		/// </summary>
		virtual public int ItemCount
		{
			set
			{
				this.itemCount = value;
			}
			
			get
			{
				return itemCount;
			}
			
		}
		virtual public int ItemRcvdCount
		{
			set
			{
				this.itemRcvdCount = value;
			}
			
			get
			{
				return itemRcvdCount;
			}
			
		}
		virtual public long PkgId
		{
			set
			{
				this.pkgId = value;
			}
			
			get
			{
				return pkgId;
			}
			
		}
		/// <summary>
		/// Nothing checks PackageSize against the item lists; it stays whatever value was set, 0 by
		/// default.
		/// </summary>
		virtual public long PackageSize
		{
			set
			{
				this.packageSize = value;
			}
			
			get
			{
				return packageSize;
			}
			
		}
		private const long serialVersionUID = 1L;
		/// <summary>
		/// The three object-typed lists and listenerDTO stay null until set, so readers must check
		/// for null before iterating.
		/// </summary>
		private ListenerDTO listenerDTO = null;
		private System.Collections.ArrayList listeners;
		private System.String transactionId;
		private System.String pkgName;
		private System.String pkgComment;
		private int cryptoId;
		private int compressionId;
		private System.String cryptoClass;
		/// <summary>
		/// The flag and SecurityPhrase are not linked: the phrase can be set while the flag is
		/// false, or left null while it is true.
		/// </summary>
		private bool securityEnabled;
		private System.String securityPhrase;
		private long recipientId;
		private long pkgId;
		private int itemCount;
		private int itemRcvdCount;
		private long packageSize;
		private System.Collections.ArrayList packageItems;
		private System.Collections.ArrayList recipientItems;
		
		/// <summary>
		/// Leaves every field at its default: 0 for numbers, false for the flag, and null for
		/// strings and lists.
		/// </summary>
		public WSRecvPackageDTO()
		{
		}
	}
}
