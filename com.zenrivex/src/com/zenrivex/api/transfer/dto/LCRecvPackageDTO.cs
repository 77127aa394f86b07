using System;
using System.Collections;

namespace com.zenrivex.api.transfer.dto
{
	/// <summary> LCRecvPackageDTO class.</summary>
	public class LCRecvPackageDTO
	{
		//Life span options
		public const int LIFESPAN_3_DAYS = 1;
		/// <summary>
		/// These are option codes from 1 to 6, not day counts: LIFESPAN_30_DAYS is 6.
		/// </summary>
		public const int LIFESPAN_6_DAYS = 2;
		public const int LIFESPAN_9_DAYS = 3;
		public const int LIFESPAN_12_DAYS = 4;
		public const int LIFESPAN_15_DAYS = 5;
		public const int LIFESPAN_30_DAYS = 6;
		
		
		/// <returns> Returns the listeners.
		/// </returns>
		/// <param name="listeners">The listeners to set.
		/// </param>
		virtual public System.Collections.ArrayList Listeners
		{
			get
			{
				return listeners;
			}
			
			set
			{
				// Null until set. The class never fills or reads this list itself.
				this.listeners = value;
			}
			
		}
		//list of listeners
		private System.Collections.ArrayList listeners = null;
		
		private string transactionId;
		
		private long recipientId = 0;
		
		// Package properties
		private System.String name = null;
		private System.String message = null;
		/// <summary>
		/// Internal, with no property, so only code in the same assembly can set it.
		/// </summary>
		internal bool securityEnabled = false;
		private System.String securityPhrase = null;
		private int cryptoId = 0;
		private string cryptoClass;
		
		/// <summary>
		/// Only addFile changes this, and it only ever adds to it.
		/// </summary>
		private long packageSize = 0;
		
		// Files included in this package
		private System.Collections.ArrayList files = null;
		
		private bool resumedPackage = false;
		
		private int compressionId = 0;
		
		public virtual int NumFiles
		{
			get
			{
				// Never null, because the constructor creates the list and Files has no setter.
				return files.Count;
			}
			
		}
		
		/// <returns> Returns the name.
		/// </returns>
		virtual public System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				this.name = value;
			}
			
		}
		/// <returns> Returns the message.
		/// </returns>
		virtual public System.String Message
		{
			get
			{
				return message;
			}
			
			set
			{
				this.message = value;
			}
			
		}
		
		/// <summary> Returns the SecurityPhrase.</summary>
		virtual public System.String SecurityPhrase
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
		
		/// <returns> Returns the files.
		/// </returns>
		virtual public System.Collections.ArrayList Files
		{
			get
			{
				return files;
			}
			
		}
		
		virtual public long PackageSize
		{
			get
			{
				return packageSize;
			}
			
		}
		
		/// <returns> Returns the cryptoId.
		/// </returns>
		/// <param name="cryptoId">The cryptoId to set.
		/// </param>
		virtual public int CryptoId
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
		
		/// <returns> Returns the resumedPackage.
		/// </returns>
		/// <param name="resumedPackage">The resumedPackage to set.
		/// </param>
		virtual public bool ResumedPackage
		{
			get
			{
				return resumedPackage;
			}
			
			set
			{
				this.resumedPackage = value;
			}
			
		}

		/// <returns> Returns the transactionId.
		/// </returns>
		/// <param name="transactionId">The transactionId to set.
		/// </param>
		virtual public string TransactionId
		{
			get
			{
				return transactionId;
			}
			
			set
			{
				this.transactionId = value;
			}
		}

		/// <returns> Returns the cryptoClass.
		/// </returns>
		/// <param name="cryptoClass">The cryptoClass to set.
		/// </param>
		virtual public string CryptoClass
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
		
		/// <returns> Returns the recipientId.
		/// </returns>
		/// <param name="recipientId">The recipientId to set.
		/// </param>
        virtual public long RecipientId
        {
            get
            {
                return recipientId;
            }

            set
            {
                this.recipientId = value;
            }
        }

		/// <returns> Returns the compressionId.
		/// </returns>
		/// <param name="compressionId">The compressionId to set.
		/// </param>
		virtual public int CompressionId
		{
			get
			{
				return compressionId;
			}
			
			set
			{
				this.compressionId = value;
			}
		}

		
		/// <summary> LCRecvPackageDTO CTOR</summary>
		public LCRecvPackageDTO()
		{
			// Files must exist before addFile or NumFiles is used.
			files = new System.Collections.ArrayList();
			
			packageSize = 0;
			
			resumedPackage = false;
		}
		
		
		/// <summary> Adds a new file to well, files.</summary>
		public virtual void  addFile(LCRecvFileDTO lcRecvFileDTO)
		{
			//nothing to add here
			if (lcRecvFileDTO == null) return ;
			
			// Set CryptoId and CompressionId before adding files. The size is chosen when each
			// file is added, and files added earlier are not recounted. With cryptoId 1 and server
			// sizes 1040 and 2080, PackageSize becomes 3120.
			if ((cryptoId > 0) || (compressionId > 0))
			{
				packageSize += lcRecvFileDTO.ServerFileSize;
			}
			else
			{
				packageSize += lcRecvFileDTO.FileSize;
			}
			
			// The same file added twice is listed and counted twice.
			files.Add(lcRecvFileDTO);
		}
		
		/// <summary> Returns a file from the package.
		/// 
		/// </summary>
		/// <param name="index">The element index.
		/// </param>
		public virtual LCRecvFileDTO getFile(int index)
		{
			// An index outside 0 to NumFiles - 1 throws. An item placed in Files directly that is
			// not an LCRecvFileDTO throws on the cast.
			return (LCRecvFileDTO) files[index];
		}
	}
}
