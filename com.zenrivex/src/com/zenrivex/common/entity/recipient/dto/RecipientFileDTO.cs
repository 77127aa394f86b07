/*
 * Serializable record of one package item's file as held for one recipient: a temp file name, a
 * location, a delivery date, a status code and, optionally, the full PackageItemDTO. Status starts
 * at CREATED (0) and is stored as a plain int, so nothing limits it to the three codes declared
 * here.
 */
using System;
using com.zenrivex.common.entity.pkg.dto;

namespace com.zenrivex.common.entity.recipient.dto {
	/// <summary>
	/// Summary description for RecipientFileDTO.
	/// </summary>
	[Serializable]	 
	public class RecipientFileDTO {
		
		private const long serialVersionUID = 1L; 
		/// <summary>
		/// Status codes in order: 0 for created, 1 for downloading and 2 for complete; the status
		/// field's initial 0 equals CREATED.
		/// </summary>
		public static int CREATED = 0;
		public static int DOWNLOADING = 1;
		public static int COMPLETE = 2;
		private long recordId=0;
		private long packageItemId=0;
		private String tmpFileName;
		private String location;
		private long recipientId=0;
		private System.DateTime deliveryDate;
		private int status=0;
		private PackageItemDTO packageItem;
		
		public RecipientFileDTO() {
		}
		
		/// <summary>
		/// The ref parameter is only read; DateTime is a value type, so the field keeps its own
		/// value and the caller's variable is left unchanged. This constructor leaves recordId at 0
		/// and location and packageItem null.
		/// </summary>
		public RecipientFileDTO(long packageItemId, String tmpFileName, long recipientId, ref System.DateTime deliveryDate, int status) {
			this.packageItemId = packageItemId;
			this.tmpFileName = tmpFileName;
			this.recipientId = recipientId;
			this.deliveryDate = deliveryDate;
			this.status = status;
		}
		

		/// <summary>
		/// Same as the constructor above, except that it also sets recordId for a caller that
		/// already knows it; location and packageItem still stay null.
		/// </summary>
		public RecipientFileDTO(long recordId, long packageItemId, String tmpFileName, long recipientId, ref System.DateTime deliveryDate, int status) {
			this.recordId = recordId;
			this.packageItemId = packageItemId;
			this.tmpFileName = tmpFileName;
			this.recipientId = recipientId;
			this.deliveryDate = deliveryDate;
			this.status = status;
		}

		virtual public long RecordId {
			get { return recordId; }
			set { recordId = value; }
		}


		virtual public long PackageItemId {
			get { return packageItemId; }
			set { packageItemId = value; }
		}


		virtual public long RecipientId {
			get { return recipientId; }
			set { recipientId = value; }
		}


		virtual public System.DateTime DeliveryDate {
			get { return deliveryDate; }
			set { deliveryDate = value; }
		}


		virtual public int Status {
			get { return status; }
			set { status = value; }
		}


		virtual public String TmpFileName {
			get { return tmpFileName; }
			set { tmpFileName = value; }
		}


		virtual public String Location {
			get { return location; }
			set { location = value; }
		}


		virtual public PackageItemDTO PackageItem {
			get { return packageItem; }
			set { packageItem = value; }
		}
				

	}

}
