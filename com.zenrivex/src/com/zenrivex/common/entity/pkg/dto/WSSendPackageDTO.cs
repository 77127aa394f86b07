
/*
 * Gathers the state of one package send in progress: identifiers, item and byte totals, a status
 * string, the item list, a listener list and a SendWizardDTO. All members are plain properties
 * with no checks and no links between them. ItemCount and ItemSentCount, or PackageItems and the
 * counts, agree only if callers keep them that way.
 */
namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Send package information requested via webservice
    /// By definition, this is when a send package request has been submitted for sending
    /// and all items to be sent have been specified.
	/// </summary>
    
	public class WSSendPackageDTO
	{
        private const long serialVersionUID = 1L;

        /// <summary>
        /// Both ArrayLists start as null. The constructor creates neither, so a list must be
        /// assigned before anything is added.
        /// </summary>
        private System.Collections.ArrayList listeners;
        
        //transaction id handed back by the distributor up to the client
        private string transactionId;

        //id of the package
		private long pkgId;
		
        //status of the servlet send package request
		private string packageStatus;
		
		//total bytes required to complete the operation
		private long packageSize;
		
		//total number of items
		private int itemCount;
		
		//total number of items sent so far
		private int itemSentCount;
		
		//copy to storage?
		private bool copyToStorage;
		
		// security phrase
		private string securityPhrase;

        /// <summary>
        /// Held by reference; the wizard data is not copied into this object.
        /// </summary>
        private SendWizardDTO sendWizardDTO;

        /// <summary>
        /// An untyped ArrayList stores its items as object, so they need casting when read.
        /// </summary>
        private System.Collections.ArrayList packageItems;

        public virtual System.Collections.ArrayList PackageItems
        {
            get { return packageItems; }
            set { packageItems = value; }
        }

        public virtual string TransactionId
        {
            get { return transactionId; }
            set { this.transactionId = value; }
        }
		
        public virtual SendWizardDTO SendWizardDTO
        {
            get { return sendWizardDTO; }
            set { sendWizardDTO = value; }
        }

        public virtual System.Collections.ArrayList Listeners
        {
            get { return listeners; }
            set { listeners = value; }
        }

        public virtual string PackageStatus
        {
            get { return packageStatus; }
            set { packageStatus = value; }
        }

		public virtual bool CopyToStorage
		{
            get { return copyToStorage; }
            set { copyToStorage = value; }
		}
		
		public virtual int ItemCount
		{
			get { return itemCount; }
			set { itemCount = value; }
		}
		
		/// <summary>
		/// Kept separate from ItemCount, so callers work out what remains themselves; for example,
		/// 5 items with 2 sent leaves 3.
		/// </summary>
		public virtual int ItemSentCount
		{
			get { return itemSentCount; }
			set { itemSentCount = value; }
		}
		
		/// <summary>
		/// A long, so totals beyond int's limit of about 2.1 billion still fit.
		/// </summary>
		public virtual long PackageSize
		{
			get { return packageSize; }
			set { packageSize = value; }
		}

		public virtual long PkgId
		{
			get { return pkgId; }
			set { pkgId = value; }
		}

        public virtual string SecurityPhrase
        {
            get { return securityPhrase; }
            set { securityPhrase = value; }
        }

		/// <summary>
		/// Leaves every field at its default: null references, zero counts and copyToStorage false.
		/// </summary>
		public WSSendPackageDTO() {}
		
	}
}
