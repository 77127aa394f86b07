/*
 * A mutable summary of a received shipment: a name, ids, cost, tracking and confirmation numbers,
 * a message, a total file size and two untyped ArrayLists for line items and files. All properties
 * are plain field accessors with no checks.
 */
using System;
using System.Collections;
namespace com.zenrivex.common.entity.pkg.dto
{
	
	public class ShipmentReceivedDTO
	{
		public virtual System.String ShipmentName
		{
			get
			{
				return shipmentName;
			}
			
			set
			{
				shipmentName = value;
			}
			
		}
		public virtual long ShipmentID
		{
			get
			{
				return shipmentID;
			}
			
			set
			{
				shipmentID = value;
			}
			
		}
		public virtual long PackageID
		{
			get
			{
				return packageID;
			}
			
			set
			{
				packageID = value;
			}
			
		}
		public virtual double TotalCost
		{
			get
			{
				return totalCost;
			}
			
			set
			{
				totalCost = value;
			}
			
		}
		public virtual System.String TrackingNumber
		{
			get
			{
				return trackingNumber;
			}
			
			set
			{
				trackingNumber = value;
			}
			
		}
		public virtual System.Collections.ArrayList PkgLineItems
		{
			get
			{
				return pkgLineItems;
			}
			
			set
			{
				pkgLineItems = value;
			}
			
		}
		public virtual System.String Message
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
		public virtual System.String ConfNumber
		{
			get
			{
				return confNumber;
			}
			
			set
			{
				confNumber = value;
			}
			
		}
		/// <summary>
		/// A double like TotalCost, so fractional values are kept; no unit is fixed here.
		/// </summary>
		public virtual double TotalFileSize
		{
			get
			{
				return totalFileSize;
			}
			
			set
			{
				totalFileSize = value;
			}
			
		}
		public virtual System.Collections.ArrayList FileList
		{
			get
			{
				return fileList;
			}
			
			set
			{
				fileList = value;
			}
			
		}
		private System.String shipmentName;
		private long shipmentID;
		private long packageID;
		private double totalCost;
		private System.String trackingNumber;
		private System.Collections.ArrayList pkgLineItems;
		private System.String message;
		private System.String confNumber;
		private System.Collections.ArrayList fileList;
		private double totalFileSize;
		
		/// <summary>
		/// Leaves both lists null rather than empty, so callers must assign them before adding
		/// items.
		/// </summary>
		public ShipmentReceivedDTO()
		{
		}
	}
}
