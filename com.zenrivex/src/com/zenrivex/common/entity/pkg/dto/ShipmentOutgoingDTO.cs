/*
 * Mutable holder for an outgoing shipment: its name and tracking number, shipment and package ids,
 * a message, line items and files kept in untyped ArrayLists, and a total file size. Every
 * property reads and writes its field directly, with no checks.
 */
using System;
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto {
	/// <summary>
	/// Summary description for ShipmentOutgoingDTO.
	/// </summary>
	public class ShipmentOutgoingDTO {
		public ShipmentOutgoingDTO() {
		}
		
		
		private String shipmentName;
		private long shipmentID;
		private long packageID;
		private String trackingNumber;
		/// <summary>
		/// ArrayList elements are untyped, so a caller must cast each item it reads from this list
		/// or from fileList.
		/// </summary>
		private ArrayList pkgLineItems;
		private String message;
		private ArrayList fileList;
		private double totalFileSize;



		virtual public String ShipmentName {
			get { return shipmentName; }
			set { shipmentName = value; }
		}
		
		virtual public long ShipmentID {
			get { return shipmentID; }
			set { shipmentID = value; }
		}
				

		virtual public long PackageID {
			get { return packageID; }
			set { packageID = value; }
		}
		
		
		virtual public String TrackingNumber {
			get { return trackingNumber; }
			set { trackingNumber = value; }
		}


		virtual public ArrayList PkgLineItems {
			get { return pkgLineItems; }
			set { pkgLineItems = value; }
		}
		
		virtual public String Message {
			get { return message; }
			set { message = value; }
		}
		
		
		virtual public double TotalFileSize {
			get { return totalFileSize; }
			set { totalFileSize = value; }
		}
		
		
		virtual public ArrayList FileList {
			get { return fileList; }
			set { fileList = value; }
		}
	}
}
