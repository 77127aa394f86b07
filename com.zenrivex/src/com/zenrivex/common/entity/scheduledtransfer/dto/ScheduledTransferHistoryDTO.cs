using System;
using System.Collections;

namespace com.zenrivex.common.entity.scheduledtransfer.dto
{
   /// <summary> Data Transfer Object for SCHEDULED_TRANSFER_HISTORY
   /// 
   /// </summary>
   public class ScheduledTransferHistoryDTO
   {
        // CONSTANTS
        public const int RUN_TYPE_SCHEDULED = 1;
        public const int RUN_TYPE_MANUAL = 2;
      // END - CONSTANTS

      // SERIAL VERSION
		private const long serialVersionUID = 1L;
      // END - SERIAL VERSION

      // INSTANCE VARIABLES
      private long transferHistoryId;
      private long transferId;
      private int runType;
      private DateTime runDate;
      private int status;
		/// <summary>
		/// Untyped list of run events, taken as given; it may be null.
		/// </summary>
		private System.Collections.ArrayList events;
      // END - INSTANCE VARIABLES

      /// <summary> Gets or sets events.</summary>
		public virtual System.Collections.ArrayList Events
		{
			get
			{
				return events;
			}
			
			set
			{
				this.events = value;
			}
		}
      /// <summary> Gets or sets the runDate.</summary>
      public virtual DateTime RunDate
		{
			get
			{
				return this.runDate;
			} 
			set
			{
				this.runDate = value;
			}
		}
      /// <summary> Gets or sets the runType.</summary>
      public virtual int RunType
		{
			get
			{
				return this.runType;
			} 
			set
			{
				this.runType = value;
			}
		}
      /// <summary> Gets or sets the status.</summary>
      public virtual int Status
		{
			get
			{
				return this.status;
			} 
			set
			{
				this.status = value;
			}
		}
      /// <summary> Gets or sets the transferHistoryId.</summary>
      public virtual long TransferHistoryId
		{
			get
			{
				return this.transferHistoryId;
			} 
			set
			{
				this.transferHistoryId = value;
			}
		}
      /// <summary> Gets or sets the transferId.</summary>
      public virtual long TransferId
		{
			get
			{
				return this.transferId;
			} 
			set
			{
				this.transferId = value;
			}
		}

      /// <summary> Constructor
      /// 
      /// </summary>
      /// <param name="transferId">The scheduled transfer this history entry belongs to
      /// </param>
      /// <param name="runType">Run type (scheduled or manual)
      /// </param>
      /// <param name="status">Status of the run
      /// </param>
      /// <param name="events">Events recorded for the run
      /// </param>
      public ScheduledTransferHistoryDTO(long transferId, int runType, int status, System.Collections.ArrayList events) 
      {
         this.transferId = transferId;
         this.runType = runType;
         this.status = status;
			this.events = events;
      }
      /// <summary> Constructor
      /// 
      /// </summary>
      public ScheduledTransferHistoryDTO(long transferHistoryId, long transferId, int runType, ref DateTime runDate, int status, System.Collections.ArrayList events) 
      {
          this.transferHistoryId = transferHistoryId;
          this.transferId = transferId;
          this.runType = runType;
          this.runDate = runDate;
          this.status = status;
          this.events = events;
      }
   }
}
