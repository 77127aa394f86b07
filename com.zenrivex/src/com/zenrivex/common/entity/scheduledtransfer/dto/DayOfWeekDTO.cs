/*
 * Holds one day-of-week record: an id, a description, an abbreviation and a status, each a plain
 * get/set property. Each constructor fills more fields than the one before it. Any field a
 * constructor does not set keeps null or 0, and a Status of 0 equals INACTIVE.
 */
namespace com.zenrivex.common.entity.scheduledtransfer.dto
{
	
	public class DayOfWeekDTO
	{
		private const long serialVersionUID = 1L;
		
		private int dayId;
		private string description;
		
		private string abbreviation;
		
		/// <summary>
		/// Values meant for Status, but the setter does not enforce them.
		/// </summary>
		public const int INACTIVE = 0;
		public const int ACTIVE = 1;
		
		private int status;
		
		public virtual string Abbreviation
		{
			get
			{
				return abbreviation;
			}
			
			set
			{
				this.abbreviation = value;
			}
			
		}
		
		
		public virtual int DayId
		{
			get
			{
				return dayId;
			}
			
			set
			{
				this.dayId = value;
			}
			
		}
		
		
		public virtual string Description
		{
			get
			{
				return description;
			}
			
			set
			{
				this.description = value;
			}
			
		}
		
		
		public virtual int Status
		{
			get
			{
				return status;
			}
			
			set
			{
				this.status = value;
			}
			
		}
		
		
		/// <summary>
		/// Only dayId is set, so Description and Abbreviation stay null and Status stays 0.
		/// </summary>
		public DayOfWeekDTO(int dayId)
		{
			this.dayId = dayId;
		}
		
		
		public DayOfWeekDTO(int dayId, string description, string abbreviation)
		{
			this.dayId = dayId;
			this.description = description;
			this.abbreviation = abbreviation;
		}
		
		public DayOfWeekDTO(int dayId, string description, string abbreviation, int status)
		{
			this.dayId = dayId;
			this.description = description;
			this.abbreviation = abbreviation;
			this.status = status;
		}
	}
}
