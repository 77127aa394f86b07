using System;
using System.Collections;

namespace com.zenrivex.common.entity.collab.dto
{
	/// <summary> Java bean class to hold the participant values</summary>
	public class CollabParticipantDTO:System.Object
	{

		virtual public long ParticipantId
		{
			set
			{
				this.participantId = value;
			}
			
			get
			{
				return participantId;
			}
			
		}
		virtual public long CollabId
		{
			set
			{
				this.collabId = value;
			}
			
			get
			{
				return collabId;
			}
			
		}
		virtual public System.String Email
		{
			set
			{
				this.email = value;
			}
			
			get
			{
				return email;
			}
			
		}
		virtual public System.String Alias
		{
			set
			{
				this.alias = value;
			}
			
			get
			{
				return alias;
			}
			
		}
		/// <summary>
		/// Null by default, not an empty list. Its element type is not enforced here.
		/// </summary>
		virtual public System.Collections.ArrayList PushPins
		{
			set
			{
				this.pushPins = value;
			}
			
			get
			{
				return pushPins;
			}
			
		}
		/// <summary>
		/// Defaults to 0 unless set through the full constructor or this property.
		/// </summary>
		virtual public int PushPinPrefixId
		{
			set
			{
				this.pushPinPrefixId = value;
			}

			get
			{
				return pushPinPrefixId;
			}
		}
		virtual public bool PushPinsVisible
		{
			set
			{
				this.pushPinsVisible = value;
			}

			get
			{
				return pushPinsVisible;
			}
		}
		/// <summary>
		/// Serial version constant; nothing in this class reads it.
		/// </summary>
		private const long serialVersionUID = 1L;

		/// <summary>
		/// Fields are internal, so code in the same assembly can change them without going through
		/// the properties.
		/// </summary>
		internal long participantId;
		internal long collabId;
		internal System.String email;
		internal System.String alias;
		internal int pushPinPrefixId = 0;
		internal bool pushPinsVisible = false;
		internal System.Collections.ArrayList pushPins = null;
		
		/// <summary> Default constructor.</summary>
		public CollabParticipantDTO()
		{
		}
		
		/// <summary> Ctor with initialization of email and alias.</summary>
		/// <param name="email">email of the participant.
		/// </param>
		/// <param name="alias">alias of the participant.
		/// </param>
		public CollabParticipantDTO(System.String email, System.String alias)
		{
			this.email = email;
			this.alias = alias;
		}
		
		/// <summary> Ctor with initialization of all the data members.</summary>
		/// <param name="participantId">participant id.
		/// </param>
		/// <param name="collabId">collab id.
		/// </param>
		/// <param name="email">email of the participant.
		/// </param>
		/// <param name="alias">alias of the participant.
		/// </param>
		/// <param name="pushPinPrefixId">push pin prefix id.
		/// </param>
		public CollabParticipantDTO(long participantId, long collabId, System.String email, System.String alias, int pushPinPrefixId)
		{
			this.participantId = participantId;
			this.collabId = collabId;
			this.email = email;
			this.alias = alias;
			this.pushPinPrefixId = pushPinPrefixId;
		}
	}
}
