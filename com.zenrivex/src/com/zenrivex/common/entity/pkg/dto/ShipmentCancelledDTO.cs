using System;
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto{
		
	/// <summary>
	/// This class is a simple DTO to store ShipmentCancelled content.
	/// </summary>
	public class ShipmentCancelledDTO
	{
		#region Field Declarations
		private string shipmentName; 

		private Int64 shipmentID;

		private Int64 packageID;
	
		private string trackingNumber;
	
		/// <summary>
		/// Untyped list, null until set. The setter stores the caller's list itself, so later
		/// changes made through either reference show in both places.
		/// </summary>
		private ArrayList pkgLineItems;
	
		private string message;
	
		private string confNumber;
	
		private ArrayList fileList;

	 	/// <summary>
	 	/// Held as double, while the IDs are Int64.
	 	/// </summary>
	 	private double totalFileSize;
		#endregion
	
		#region Properties
		///<summary>
		/// Gets and sets the shipment name
		///</summary>
		public virtual string ShipmentName
		{
			set
			{
				shipmentName=value;
			}
			get
			{
				return shipmentName;
			}
		}

		///<summary>
		/// Gets and sets the shipment ID
		///</summary>
		public virtual Int64 ShipmentID
		{
			set
			{
				shipmentID=value;
			}
			get
			{
				return shipmentID;
			}
		}

		///<summary>
		/// Gets and sets the package ID
		///</summary>
		public virtual Int64 PackageID
		{
			set
			{
				packageID=value;
			}
			get
			{
				return packageID;
			}
		}

		///<summary>
		/// Gets and sets the tracking number
		///</summary>
		public virtual string TrackingNumber
		{
			set
			{
				trackingNumber=value;
			}
			get
			{
				return trackingNumber;
			}
		}

		///<summary>
		/// Gets and sets the line items
		///</summary>
		public virtual ArrayList PkgLineItems
		{
			set
			{
				pkgLineItems=value;
			}
			get
			{
				return pkgLineItems;
			}
		}

		///<summary>
		/// Gets and sets the message
		///</summary>
		public virtual string Message
		{
			set
			{
				message=value;
			}
			get
			{
				return message;
			}
		}

		///<summary>
		/// Gets and sets the confirmation number
		///</summary>
		public virtual string ConfNumber
		{
			set
			{
				confNumber=value;
			}
			get
			{
				return confNumber;
			}
		}

		///<summary>
		/// Gets and sets the total file size
		///</summary>
		public virtual double TotalFileSize
		{
			set
			{
				totalFileSize=value;
			}
			get
			{
				return totalFileSize;
			}
		}

		///<summary>
		/// Gets and sets the list of files
		///</summary>
		public virtual ArrayList FileList
		{
			set
			{
				fileList=value;
			}
			get
			{
				return fileList;
			}
		}
		#endregion

		/// <summary>
		/// Only constructor. IDs start at 0, strings and lists at null, and TotalFileSize at 0.0,
		/// until the properties are set.
		/// </summary>
		public ShipmentCancelledDTO()
		{
		}
	}
}
