/*
 * Carries the details of one expired shipment between layers. Three values are marked as keys, and
 * there are cost, tracking, message and confirmation strings, line items, a file list with a
 * summed size, and the expiry date. Each property is a direct get and set on its field.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Data Transfer Object (DTO) holding information about an expired shipment.
	/// </summary>
	public class ShipmentExpiredDTO
	{
		private string shipmentName; // key
		private long shipmentID; // key
		private long packageID; // key
		private double totalCost;
		private string trackingNumber;
		/// <summary>
		/// The ArrayList is untyped, so nothing checks what kind of items it holds; readers must
		/// cast each element themselves.
		/// </summary>
		private System.Collections.ArrayList pkgLineItems;
		private string message;
		private string confNumber;
		private System.Collections.ArrayList fileList;
		/// <summary>
		/// The total file size is a double, not the long used for ids.
		/// </summary>
		private double totalFileSize;
		private System.DateTime expDate;

	
		public virtual string ShipmentName
		{
			get { return shipmentName; }
			set { shipmentName = value; }
		}


		public virtual long ShipmentID
		{
			get { return shipmentID; }
			set { shipmentID = value; }
		}

		
		public virtual long PackageID
		{
			get { return packageID; }
			set { packageID = value; }
		}


		public virtual double TotalCost
		{
			get { return totalCost; }
			set { totalCost = value; }
		}


		public virtual string TrackingNumber
		{
			get { return trackingNumber; }
			set { trackingNumber = value; }
		}


		public virtual System.Collections.ArrayList PkgLineItems
		{
			get { return pkgLineItems; }
			set { pkgLineItems = value; }
		}


		public virtual string Message
		{
			get { return message; }
			set { message = value; }
		}

		
		public virtual string ConfNumber
		{
			get { return confNumber; }
			set { confNumber = value; }
		}


		public virtual double TotalFileSize
		{
			get { return totalFileSize; }
			set { totalFileSize = value; }
		}


		public virtual System.Collections.ArrayList FileList
		{
			get { return fileList; }
			set { fileList = value; }
		}


		public virtual System.DateTime ExpDate 
		{
			get { return expDate; }
			set { expDate = value; }
		}

		/// <summary>
		/// The empty constructor leaves the strings and lists null, the numbers zero and expDate at
		/// DateTime.MinValue until the setters run.
		/// </summary>
		public ShipmentExpiredDTO()
		{
		}
	}
}
