/*
 * Holds one scheduled transfer's data as a plain mutable object: identifiers, name, run days, a
 * time of day given as hour, minute and an am/pm value, a status code, and optional machine,
 * folder, item and history data. Two constructors fill the scheduling fields, and every other
 * field is set only through its property. No property checks or converts its value, so callers
 * keep what they store consistent.
 */
namespace com.zenrivex.common.entity.scheduledtransfer.dto
{
	using System;
	using System.Collections;

	public class ScheduledTransferDTO
	{
		/// <summary>
		/// Leaves machineId and parentFolder null, userId and storageTransferId 0, originMachine
		/// false, and both lists null until their setters run.
		/// </summary>
		public ScheduledTransferDTO(long transferId, System.String name, ArrayList days, int hour, int minute, int amPm, int status)
		{
			this.transferId = transferId;
			this.name = name;
			// The caller's list is kept by reference, not copied, so later changes made through
			// that list show up here.
			this.days = days;
			this.hour = hour;
			this.minute = minute;
			this.amPm = amPm;
			this.status = status;
		}

		/// <summary>
		/// Same as the other constructor, but also records machineId.
		/// </summary>
		public ScheduledTransferDTO(long transferId, System.String name, ArrayList days, int hour, int minute, int amPm, System.String machineId, int status)
		{
			this.transferId = transferId;
			this.name = name;
			this.days = days;
			this.hour = hour;
			this.minute = minute;
			this.amPm = amPm;
			this.machineId = machineId;
			this.status = status;
		}

		/// <summary>
		/// Status codes 1 through 6 for the status field; the Status setter stores any int without
		/// checking it against these.
		/// </summary>
		public const int STATUS_ACTIVE = 1;

		public const int STATUS_INACTIVE = 2;

		public const int STATUS_DELETED = 3;

		public const int STATUS_RUNNING = 4;

		public const int STATUS_COMPLETE = 5;

		public const int STATUS_FAILED = 6;

		private const long serialVersionUID = 1L;

		private long transferId;

		private long userId;

		private System.String name;

		private ArrayList days;

		private int hour;

		private int minute;

		private int amPm;

		private int status;

		private System.String machineId;

		private ArrayList scheduledItems;

		private ArrayList history;

		private bool originMachine;

		private com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO parentFolder;

		private long storageTransferId;

		public virtual int AmPm
		{
			set
			{
				this.amPm = value;
			}

			get
			{
				return this.amPm;
			}

		}
		public virtual ArrayList Days
		{
			set
			{
				this.days = value;
			}

			get
			{
				return this.days;
			}

		}
		public virtual int Hour
		{
			set
			{
				this.hour = value;
			}

			get
			{
				return this.hour;
			}

		}
		public virtual int Minute
		{
			set
			{
				this.minute = value;
			}

			get
			{
				return this.minute;
			}

		}
		public virtual System.String Name
		{
			set
			{
				this.name = value;
			}

			get
			{
				return this.name;
			}

		}
		public virtual int Status
		{
			set
			{
				this.status = value;
			}

			get
			{
				return this.status;
			}

		}
		public virtual long TransferId
		{
			set
			{
				this.transferId = value;
			}

			get
			{
				return this.transferId;
			}

		}
		public virtual long UserId
		{
			set
			{
				this.userId = value;
			}

			get
			{
				return this.userId;
			}

		}
		/// <summary>
		/// History and ScheduledItems stay null unless assigned, since neither constructor fills
		/// them.
		/// </summary>
		public virtual ArrayList History
		{
			set
			{
				this.history = value;
			}

			get
			{
				return this.history;
			}

		}
		public virtual ArrayList ScheduledItems
		{
			set
			{
				this.scheduledItems = value;
			}

			get
			{
				return this.scheduledItems;
			}

		}
		public virtual System.String MachineId
		{
			set
			{
				this.machineId = value;
			}

			get
			{
				return this.machineId;
			}

		}
		public virtual bool OriginMachine
		{
			set
			{
				this.originMachine = value;
			}

			get
			{
				return this.originMachine;
			}

		}
		public virtual com.zenrivex.common.entity.fsobject.dto.FSFolderObjectDTO ParentFolder
		{
			set
			{
				this.parentFolder = value;
			}

			get
			{
				return this.parentFolder;
			}

		}
		/// <summary>
		/// Neither constructor sets this, so it reads 0 until assigned.
		/// </summary>
		public virtual long StorageTransferId
		{
			set
			{
				this.storageTransferId = value;
			}

			get
			{
				return this.storageTransferId;
			}

		}
	}
}
