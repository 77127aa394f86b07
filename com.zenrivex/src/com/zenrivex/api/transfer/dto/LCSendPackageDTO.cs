using System;
using System.Collections;

namespace com.zenrivex.api.transfer.dto
{
    /// <summary>
    /// Describes one outgoing package: files, recipients, message, lifespan, security and
    /// compression settings. PackageSize tracks the files only through addFile.
    /// </summary>
    public class LCSendPackageDTO
    {
        /// <summary> Getter for property name.
        /// 
        /// </summary>
        /// <returns> Value of property name.
        /// </returns>
        /// <summary> Setter for property name.
        /// 
        /// </summary>
        /// <param name="name">New value of property name.
        /// </param>
        virtual public String Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary> Getter for property message.
        /// 
        /// </summary>
        /// <returns> Value of property message.
        /// </returns>
        /// <summary> Setter for property message.
        /// 
        /// </summary>
        /// <param name="message">New value of property message.
        /// </param>
        virtual public System.String Message
        {
            get
            {
                return message;
            }

            set
            {
                message = value;
            }
        }

        /// <summary> Getter for property securityPhrase.
        /// 
        /// </summary>
        /// <returns> Value of property securityPhrase.
        /// </returns>
        /// <summary> Setter for property securityPhrase.
        /// 
        /// </summary>
        /// <param name="securityPhrase">New value of property securityPhrase.
        /// </param>
        virtual public System.String SecurityPhrase
        {
            get
            {
                return securityPhrase;
            }

            set
            {
                securityPhrase = value;
            }
        }

        /// <summary> Getter for property lifeSpan.
        /// 
        /// </summary>
        /// <returns> Value of property lifeSpan.
        /// </returns>
        /// <summary> Setter for property lifeSpan.
        /// 
        /// </summary>
        /// <param name="lifeSpan">New value of property lifeSpan.
        /// </param>
        virtual public int LifeSpan
        {
            get
            {
                return lifeSpan;
            }

            set
            {
                // Any int is accepted. The LIFESPAN_ constants are codes, not day counts:
                // LIFESPAN_30_DAYS is 6, not 30.
                lifeSpan = value;
            }
        }

        /// <summary> Getter for property recipients.
        /// 
        /// </summary>
        /// <returns> Value of property recipients.
        /// </returns>
        /// <summary> Setter for property recipients.
        /// 
        /// </summary>
        /// <param name="recipients">New value of property recipients.
        /// </param>
        virtual public System.Collections.ArrayList Recipients
        {
            get
            {
                return recipients;
            }

            set
            {
                // Setting null makes NumRecipients, addRecipient and getRecipient throw
                // NullReferenceException.
                recipients = value;
            }
        }

        /// <summary> Getter for property files.
        /// 
        /// </summary>
        /// <returns> Value of property files.
        /// </returns>
        /// <summary> Setter for property files.
        /// 
        /// </summary>
        /// <param name="files">New value of property files.
        /// </param>
        virtual public System.Collections.ArrayList Files
        {
            get
            {
                return files;
            }

            set
            {
                // Replaces the list without recomputing PackageSize, which keeps the sum from
                // earlier addFile calls. Setting null makes NumFiles, addFile and getFile throw.
                files = value;
            }
        }

        /// <summary> Getter for property packageSize.
        /// 
        /// </summary>
        /// <returns> Value of property packageSize.
        /// </returns>
        virtual public long PackageSize
        {
            // Read-only. Only addFile changes it, by adding each file's FileSize.
            get
            {
                return packageSize;
            }
        }

        /// <summary> Getter for property cryptoId.
        /// 
        /// </summary>
        /// <returns> Value of property cryptoId.
        /// </returns>
        /// <summary> Setter for property cryptoId.
        /// 
        /// </summary>
        /// <param name="cryptoId">New value of property cryptoId.
        /// </param>
        virtual public int CryptoId
        {
            get
            {
                return cryptoId;
            }

            set
            {
                cryptoId = value;
            }
        }

        /// <summary> Getter for property resumedPackage.
        /// 
        /// </summary>
        /// <returns> Value of property resumedPackage.
        /// </returns>
        /// <summary> Setter for property resumedPackage.
        /// 
        /// </summary>
        /// <param name="resumedPackage">New value of property resumedPackage.
        /// </param>
        virtual public bool ResumedPackage
        {
            get
            {
                return resumedPackage;
            }

            set
            {
                // False after construction. Only this setter changes it.
                resumedPackage = value;
            }
        }

        /// <summary> Returns the transactionId.
        /// 
        /// </summary>
        /// <returns> String
        /// </returns>
        /// <summary> Sets the transactionId.
        /// 
        /// </summary>
        /// <param name="transactionId">The transactionId to set
        /// </param>
        virtual public System.String TransactionId
        {
            get
            {
                return transactionId;
            }

            set
            {
                transactionId = value;
            }
        }

        /// <summary> Returns the cryptoClass.
        /// 
        /// </summary>
        /// <returns> String
        /// </returns>
        /// <summary> Sets the cryptoClass.
        /// 
        /// </summary>
        /// <param name="cryptoClass">The cryptoClass to set
        /// </param>
        virtual public System.String CryptoClass
        {
            get
            {
                return cryptoClass;
            }

            set
            {
                cryptoClass = value;
            }
        }

        /// <summary> Returns the listeners.
        /// 
        /// </summary>
        /// <returns> ArrayList
        /// </returns>
        /// <summary> Sets the listeners.
        /// 
        /// </summary>
        /// <param name="listeners">The listeners to set
        /// </param>
        virtual public System.Collections.ArrayList Listeners
        {
            get
            {
                return listeners;
            }

            set
            {
                // Starts null. The constructor does not create this list.
                listeners = value;
            }
        }

        /// <summary> Returns the compression.
        /// 
        /// </summary>
        /// <returns> int
        /// </returns>
        /// <summary> Sets the compression.
        /// 
        /// </summary>
        /// <param name="compression">The compression to set
        /// </param>
        virtual public int CompressionId
        {
            get
            {
                return compressionId;
            }

            set
            {
                compressionId = value;
            }
        }

        /// <summary>
        /// Codes run 1 to 6, with the day count only in each name, so LIFESPAN_15_DAYS is 5.
        /// </summary>
        public const int LIFESPAN_3_DAYS = 1;
        public const int LIFESPAN_6_DAYS = 2;
        public const int LIFESPAN_9_DAYS = 3;
        public const int LIFESPAN_12_DAYS = 4;
        public const int LIFESPAN_15_DAYS = 5;
        public const int LIFESPAN_30_DAYS = 6;
        private System.Collections.ArrayList listeners;
        private System.String transactionId;
        private System.String name;
        private System.String message;
        internal bool securityEnabled;
        private System.String securityPhrase;
        private int lifeSpan;
        private int cryptoId;
        private System.String cryptoClass;
        private long packageSize;
        private System.Collections.ArrayList files;
        private System.Collections.ArrayList recipients;
        private bool resumedPackage;
        private int compressionId;
        private bool copyToStorage;
        
        /// <summary> Constructor
        /// 
        /// </summary>
        /// <param name="name">Name of the package.
        /// </param>
        /// <param name="message">Message attached to the package.
        /// </param>
        /// <param name="lifeSpan">Lifespan for the package. (The number of days that the package will be available for download).
        /// </param>
        /// <param name="securityPhrase">Security Phrase.
        /// </param>
        /// <param name="cryptoId">CryptoId.
        /// </param>
        /// <param name="compressionid">Level of Compression.
        /// </param>
        /// <param name="copyToStorage">Whether the package is copied to storage.
        /// </param>
        public LCSendPackageDTO(System.String name, System.String message, int lifeSpan, System.String securityPhrase, int cryptoId, int compressionid, bool copyToStorage)
        {
            // Starts with empty file and recipient lists and a zero size, so the counts and add
            // methods work at once. Listeners, TransactionId and CryptoClass stay null until set.
            this.name = name;
            this.message = message;
            this.lifeSpan = lifeSpan;
            this.securityPhrase = securityPhrase;
            this.cryptoId = cryptoId;
            this.compressionId = compressionid;
            files = new System.Collections.ArrayList();
            recipients = new System.Collections.ArrayList();
            packageSize = 0;
            resumedPackage = false;
            this.copyToStorage = copyToStorage;
        }

        public virtual int NumFiles
        {
            get
            {
                // Counts list entries, so it includes anything placed in the list through the
                // Files setter.
                return files.Count;
            }
        }

        public virtual int NumRecipients
        {
            get
            {
                return recipients.Count;
            }

        }

        /// <summary> Returns the copyToStorage.
        /// 
        /// </summary>
        /// <returns> boolean
        /// </returns>
        /// <summary> Sets the copyToStorage.
        /// 
        /// </summary>
        /// <param name="copyToStorage">The copyToStorage to set
        /// </param>
        virtual public bool CopyToStorage
        {
            get
            {
                return copyToStorage;
            }

            set
            {
                copyToStorage = value;
            }
        }

        /// <summary> Add a file to the package.
        /// 
        /// </summary>
        /// <param name="lcSendFileDTO">The file being added to the package
        /// </param>
        public virtual void addFile(LCSendFileDTO lcSendFileDTO)
        {
            // A null file is ignored, leaving both the size and the file count unchanged.
            if (lcSendFileDTO == null) return ;
            // The size is added before the file is stored. For example, two 1,000-byte files give
            // a PackageSize of 2,000. The same file added twice is counted twice.
            packageSize += lcSendFileDTO.FileSize;
            files.Add(lcSendFileDTO);
        }

        /// <summary> Get the file at position index.  If index is out of bounds it's caused by
        /// the ArrayList containing fewer elements than index, or by index being less
        /// than 0.
        /// 
        /// </summary>
        /// <param name="index">int - The position of the file in the files arrayList.
        /// </param>
        /// <returns> LCSendFileDTO - located at files position index.
        /// </returns>
        public virtual LCSendFileDTO getFile(int index)
        {
            // Throws ArgumentOutOfRangeException outside 0 to NumFiles - 1. The cast throws
            // InvalidCastException if the Files setter put in another type.
            return (LCSendFileDTO) files[index];
        }

        /// <summary> Add a recipient to the recipient list of this package.
        /// 
        /// </summary>
        /// <param name="recipient">String - The email address of a recipient to be added to the recipient list.
        /// </param>
        public virtual void addRecipient(System.String recipient)
        {
            // Null, duplicate or malformed addresses are stored as given, with no checks.
            recipients.Add(recipient);
        }

        /// <summary> Get a particular recipient from the recipient list of this package.
        /// throws an ArgumentOutOfRangeException if the index is out of the
        /// range of the recipientList.
        /// 
        /// </summary>
        /// <param name="index">int - The index into the recipientList.
        /// </param>
        /// <returns> String - The recipient located at position index in the recipientList.
        /// </returns>
        public virtual System.String getRecipient(int index)
        {
            // An index outside 0 to NumRecipients - 1 throws ArgumentOutOfRangeException.
            return (System.String) recipients[index];
        }
    }
}
