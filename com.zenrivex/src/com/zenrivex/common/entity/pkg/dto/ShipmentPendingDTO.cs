/*
 * Describes a pending shipment with its name, ids, tracking and confirmation numbers, a message,
 * untyped ArrayLists of line items and files, and a total file size held as a double. Each
 * property only stores and returns its field, so TotalFileSize is not derived from FileList and
 * must be kept in step by whoever fills both.
 */
using System.Collections;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Contains data for pending shipments.
	/// </summary>
	public class ShipmentPendingDTO
	{
		private string shipmentName;
		private long shipmentID;
		private long packageID;
		private string trackingNumber;
		private ArrayList pkgLineItems;
		private string message;
		private string confNumber;		
		private ArrayList fileList;
		private double totalFileSize;
		
		public virtual string ShipmentName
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

		
		public virtual string TrackingNumber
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

		
		public virtual string Message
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

		
		public virtual string ConfNumber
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

		/// <summary>
		/// Leaves both lists null and all ids and the total size at zero until a caller sets them.
		/// </summary>
		public ShipmentPendingDTO()
		{}
	}
}
