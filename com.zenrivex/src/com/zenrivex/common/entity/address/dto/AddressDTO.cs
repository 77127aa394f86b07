/*
 * A mutable address and contact record in which each property reads and writes one private field
 * with no checks or formatting. Three constructors fill different subsets of the fields, and
 * anything a constructor skips keeps its default: null strings, and 0 for AddressId and Countryid.
 * Callers that need an id or a mobile number must pick the matching overload or set the property
 * afterwards. Nothing here validates phone numbers, postal codes or country ids.
 */
namespace com.zenrivex.common.entity.address.dto
{

	using CookComputing.XmlRpc;
	
	public class AddressDTO
	{
		private const long serialVersionUID = 1L;
		public virtual string Address1
		{
            get
            {
                return this.address1;
            }
			
            set
            {
                this.address1 = value;
            }
		}
		public virtual string Address2
		{
            get
            {
                return this.address2;
            }
			
            set
            {
                this.address2 = value;
            }
		}
		public virtual string City
		{
            get
            {
                return this.city;
            }
			
            set
            {
                this.city = value;
            }
		}
		public virtual string State
		{
            get
            {
                return this.state;
            }
			
            set
            {
                this.state = value;
            }
		}
		public virtual string Postalcode
		{
            get
            {
                return this.postalcode;
            }
			
            set
            {
                this.postalcode = value;
            }
		}
		/// <summary>
		/// Holds a number, not a country name; it stays 0 unless a constructor or the setter
		/// supplies one.
		/// </summary>
		public virtual int Countryid
		{
            get
            {
                return this.countryid;
            }
			
            set
            {
                this.countryid = value;
            }
		}
		public virtual string Phone
		{
            get
            {
                return this.phone;
            }
			
            set
            {
                this.phone = value;
            }
		}
		public virtual string Fax
		{
            get
            {
                return this.fax;
            }
			
            set
            {
                this.fax = value;
            }
		}
		public virtual long AddressId
		{
            get
            {
                return this.addressId;
            }
			
            set
            {
                this.addressId = value;
            }
		}
		public virtual string Mobile
		{
            get
            {
                return this.mobile;
            }
			
            set
            {
                this.mobile = value;
            }
		}
		// properties

        private long addressId;
        private string address1;
        private string address2;
        private string city;
        private string state;
        private string postalcode;
        private int countryid;
        private string phone;
        private string fax;
        private string mobile;
		
		/// <summary>
		/// Leaves every field at its default, for filling in through the setters.
		/// </summary>
		public AddressDTO()
		{
		}
		
		/// <summary>
		/// Sets an existing record's AddressId along with the eight address fields, while Mobile
		/// stays null. It differs from the mobile overload below by a long first parameter instead
		/// of a string.
		/// </summary>
		public AddressDTO(long addressId, string address1, string address2, string city, string state, string postalcode, int countryid, string phone, string fax)
		{
            this.addressId = addressId;
            this.address1 = address1;
            this.address2 = address2;
            this.city = city;
            this.state = state;
            this.postalcode = postalcode;
            this.countryid = countryid;
            this.phone = phone;
            this.fax = fax;
		}
		
		/// <summary>
		/// The same fields without the id, so AddressId stays 0 and Mobile null.
		/// </summary>
		public AddressDTO(string address1, string address2, string city, string state, string postalcode, int countryid, string phone, string fax)
		{
            this.address1 = address1;
            this.address2 = address2;
            this.city = city;
            this.state = state;
            this.postalcode = postalcode;
            this.countryid = countryid;
            this.phone = phone;
            this.fax = fax;
		}
		
		/// <summary>
		/// The only constructor that sets Mobile; AddressId stays 0. A nine-argument call starting
		/// with a string binds here rather than to the long-first overload.
		/// </summary>
		public AddressDTO(string address1, string address2, string city, string state, string postalcode, int countryid, string phone, string fax, string mobile)
		{
            this.address1 = address1;
            this.address2 = address2;
            this.city = city;
            this.state = state;
            this.postalcode = postalcode;
            this.countryid = countryid;
            this.phone = phone;
            this.fax = fax;
            this.mobile = mobile;
		}
	}
}
