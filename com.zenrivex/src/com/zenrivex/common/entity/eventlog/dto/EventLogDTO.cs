/*
 * Holds one event log entry as plain values; every property reads or writes its own field with no
 * checks or conversions.
 */
using System;

namespace com.zenrivex.common.entity.eventlog.dto
{
	/// <summary>
	/// Data Transfer Object (DTO) holding information pertinent to event logs. 
	/// </summary>
	public class EventLogDTO
	{
		/// <summary>
		/// The fields are internal, so code in the same assembly can set them directly and skip the
		/// property setters.
		/// </summary>
		internal long eventLogId;
		internal int eventLogTypeId;
		/// <summary>
		/// As a value type, eventDate is DateTime.MinValue, not null, when it has never been set.
		/// </summary>
		internal System.DateTime eventDate;
		internal long userId;
		internal string transactionId;
		internal string message;
		internal string ipAddress;
		internal string userAgent;
		
		
		private const long serialVersionUID = 1L;

	
		public virtual long EventLogId
		{
			get { return eventLogId; }
			set { eventLogId = value; }
		}


		public virtual System.DateTime EventDate
		{
			get { return eventDate; }
			set { eventDate = value; }
		}
	
	
		public virtual long UserId
		{
			get { return userId; }
			set { userId = value; }
		}


		public virtual string TransactionId
		{
			get { return transactionId; }
			set { transactionId = value; }
		}


		public virtual string Message
		{
			get { return message; }
			set { message = value; }
		}


		public virtual string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}


		public virtual string UserAgent
		{
			get { return userAgent; }
			set { userAgent = value; }
		}

		/// <summary>
		/// The type id is an int, while the other ids here are longs.
		/// </summary>
		public virtual int EventLogTypeId
		{
			get { return eventLogTypeId; }
			set { eventLogTypeId = value; }
		}
		
	}
}
