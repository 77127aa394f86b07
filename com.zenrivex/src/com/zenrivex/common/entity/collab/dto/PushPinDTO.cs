/*
 * Holds one push pin as plain data: its id, the participant and fso ids it belongs to, a page
 * number, x and y position, a label id and name, a comment and a status. Every property is a plain
 * get/set over its field with no checks. The two constructors differ only in whether the pin id is
 * supplied. Neither sets Label or StatusId, so these start as null and 0, and 0 equals
 * STATUS_DELETED.
 */
namespace com.zenrivex.common.entity.collab.dto
{
	
	
	public class PushPinDTO
	{
		private const long serialVersionUID = 1L;
		
		
		/// <summary>
		/// Values meant for StatusId, but the setter accepts any int.
		/// </summary>
		public const int STATUS_DELETED = 0;
		public const int STATUS_ACTIVE = 1;
		
		private long pushPinId;
		
		public virtual long PushPinId
		{
			get
			{
				return this.pushPinId;
			}
			
			set
			{
				this.pushPinId = value;
			}
			
		}
		private long participantId;
		
		public virtual long ParticipantId
		{
			get
			{
				return this.participantId;
			}
			
			set
			{
				this.participantId = value;
			}
			
		}
		
		/// <summary>
		/// x and y are stored as given, with no range or unit check.
		/// </summary>
		private int x;
		
		public virtual int X
		{
			get
			{
				return this.x;
			}
			
			set
			{
				this.x = value;
			}
			
		}
		private int y;
		
		public virtual int Y
		{
			get
			{
				return this.y;
			}
			
			set
			{
				this.y = value;
			}
			
		}
		private string comment;
		
		public virtual string Comment
		{
			get
			{
				return this.comment;
			}
			
			set
			{
				this.comment = value;
			}
			
		}
		private int page;
		
		public virtual int Page
		{
			get
			{
				return this.page;
			}
			
			set
			{
				this.page = value;
			}
			
		}
		
		private long fsoId;
		
		public virtual long FsoId
		{
			get
			{
				return this.fsoId;
			}
			
			set
			{
				this.fsoId = value;
			}
			
		}
		
		private string label;
		
		public virtual string Label
		{
			get
			{
				return this.label;
			}
			
			set
			{
				this.label = value;
			}
			
		}
		
		private int labelId;
		
		public virtual int LabelId
		{
			get
			{
				return this.labelId;
			}
			
			set
			{
				this.labelId = value;
			}
			
		}
		
		private int statusId;
		
		public virtual int StatusId
		{
			get
			{
				return this.statusId;
			}
			
			set
			{
				this.statusId = value;
			}
			
		}
		
		public PushPinDTO()
		{
		}
		
		/// <summary>
		/// PushPinId stays 0, as do any fields not listed here.
		/// </summary>
		public PushPinDTO(long participantId, long fsoId, int page, int x, int y, int labelId, string comment)
		{
			this.participantId = participantId;
			this.fsoId = fsoId;
			this.page = page;
			this.x = x;
			this.y = y;
			this.labelId = labelId;
			this.comment = comment;
		}
		
		/// <summary>
		/// Same as the shorter constructor, except that PushPinId is also set.
		/// </summary>
		public PushPinDTO(long pushPinId, long participantId, long fsoId, int page, int x, int y, int labelId, string comment)
		{
			this.pushPinId = pushPinId;
			this.participantId = participantId;
			this.fsoId = fsoId;
			this.page = page;
			this.x = x;
			this.y = y;
			this.labelId = labelId;
			this.comment = comment;
		}
	}
}
