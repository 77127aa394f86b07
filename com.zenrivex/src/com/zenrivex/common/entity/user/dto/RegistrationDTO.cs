using System;

namespace com.zenrivex.common.entity.user.dto
{
    /// <summary>
    /// Carries sign-up fields as plain strings, all null until set. Nothing is trimmed, checked or
    /// required here.
    /// </summary>
    public class RegistrationDTO
    {
        /// <summary> Returns firstName.
        /// 
        /// </summary>
        /// <returns>firstName
        /// </returns>
        /// <summary> Sets firstName
        /// 
        /// </summary>
        /// <param name="firstName">parameter to be set
        /// </param>
        virtual public System.String FirstName
        {
            get
            {
                return firstName;
            }

            set
            {
                this.firstName = value;
            }
        }

        /// <summary> Returns lastName.
        /// 
        /// </summary>
        /// <returns>lastName
        /// </returns>
        /// <summary> Sets lastName
        /// 
        /// </summary>
        /// <param name="lastName">parameter to be set
        /// </param>
        virtual public System.String LastName
        {
            get
            {
                return lastName;
            }

            set
            {
                this.lastName = value;
            }
        }

        /// <summary> Returns userName.
        /// 
        /// </summary>
        /// <returns>userName
        /// </returns>
        /// <summary> Sets userName
        /// 
        /// </summary>
        /// <param name="userName">parameter to be set
        /// </param>
        virtual public System.String UserName
        {
            get
            {
                return userName;
            }

            set
            {
                this.userName = value;
            }
        }

        /// <summary> Returns password.
        /// 
        /// </summary>
        /// <returns>password
        /// </returns>
        /// <summary> Sets password
        /// 
        /// </summary>
        /// <param name="password">parameter to be set
        /// </param>
        virtual public System.String Password
        {
            get
            {
                return password;
            }

            set
            {
                // Stored as given, with no hashing or checks in this class.
                this.password = value;
            }
        }

        /// <summary> Returns emailAddress.
        /// 
        /// </summary>
        /// <returns>emailAddress
        /// </returns>
        /// <summary> Sets emailAddress
        /// 
        /// </summary>
        /// <param name="emailAddress">parameter to be set
        /// </param>
        virtual public System.String EmailAddress
        {
            get
            {
                return emailAddress;
            }

            set
            {
                // Any text is accepted. The address format is not checked.
                this.emailAddress = value;
            }
        }

        /// <summary> Returns promoCode.
        /// 
        /// </summary>
        /// <returns>promoCode
        /// </returns>
        /// <summary> Sets promoCode
        /// 
        /// </summary>
        /// <param name="promoCode">parameter to be set
        /// </param>
        virtual public System.String PromoCode
        {
            get
            {
                return promoCode;
            }

            set
            {
                // Stored as given, and null is allowed.
                this.promoCode = value;
            }
        }


        private const long serialVersionUID = 1L;
        private System.String firstName;
        private System.String lastName;
        private System.String userName;
        private System.String password;
        private System.String emailAddress;
        private System.String promoCode;

        /// <summary> Constructor
        /// 
        /// </summary>
        public RegistrationDTO()
        {
        }

        /// <summary>Constructor </summary>
        /// <param name="firstName">String
        /// </param>
        /// <param name="lastName">String
        /// </param>
        /// <param name="userName">String
        /// </param>
        /// <param name="password">String
        /// </param>
        /// <param name="emailAddress">String
        /// </param>
        /// <param name="promoCode">String</param>
        public RegistrationDTO(System.String firstName, System.String lastName, System.String userName, System.String password, System.String emailAddress, System.String promoCode)
        {
            // Assigned in parameter order. Swapping two string arguments, such as userName and
            // emailAddress, compiles without error.
            this.firstName = firstName;
            this.lastName = lastName;
            this.userName = userName;
            this.password = password;
            this.emailAddress = emailAddress;
            this.promoCode = promoCode;
        }
    }
}
