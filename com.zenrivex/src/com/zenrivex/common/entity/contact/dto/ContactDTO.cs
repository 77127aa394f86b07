/*
 * Serializable holder for one contact's names, email address, external id, owning user id and
 * group list. Every setter and the full constructor store the value as given, so the ArrayList
 * passed in is the caller's own list, not a copy.
 */
using System;
using System.Collections;

namespace com.zenrivex.common.entity.contact.dto {
	
	[Serializable] 
	public class ContactDTO {
		
		private const long serialVersionUID = 1L;
		
		private long contactId = 0;
		private long userId = 0;
		private string externalId;
		private string contactName;
		private string firstName;
		private string lastName;
		private string emailAddress;
		private ArrayList groups;
		
	
		
		public ContactDTO() {
		}


		
		/// <summary>
		/// The full constructor never sets userId or externalId, so they stay 0 and null until
		/// their properties are assigned.
		/// </summary>
		public ContactDTO(long contactId, String contactName, String firstName, String lastName, String emailAddress, ArrayList groups) {
			this.contactId = contactId;
			this.contactName = contactName;
			this.firstName = firstName;
			this.lastName = lastName;
			this.emailAddress = emailAddress;
			this.groups = groups;
		}
		
		
		virtual public string ContactName {
			get { return contactName; }
			set { contactName = value; }
		}
		
		
		virtual public string EmailAddress {
			get { return emailAddress; }
			set { emailAddress = value; }
		}


		virtual public long UserId {
			get { return userId; }
			set { userId = value; }
		}
			
		
		
		virtual public long ContactId {
			get { return contactId; }
			set { contactId = value; }
		}
		
		
		virtual public ArrayList Groups {
			get { return groups; }
			set { groups = value; }
		}
		
		
		virtual public string FirstName {
			get { return firstName; }
			set { firstName = value; }
		}
		
		
		virtual public string LastName {
			get { return lastName; }
			set { lastName = value; }
		}
		
		
		
		virtual public string ExternalId {
			get { return externalId; }
			set { externalId = value; }
		}

	}
}
