using System;

namespace com.zenrivex.common.entity.preferences.dto
{
    /// <summary>
    /// Holds login page display preferences as raw strings. All four start null, and nothing is
    /// parsed or validated when set.
    /// </summary>
    public class LoginPrefsDTO
    {
        /// <summary> Returns backgroundColor.
        /// 
        /// </summary>
        /// <returns>backgroundColor
        /// </returns>
        /// <summary> Sets backgroundColor
        /// 
        /// </summary>
        /// <param name="backgroundColor">parameter to be set
        /// </param>
        virtual public System.String BackgroundColor
        {
            get
            {
                return backgroundColor;
            }

            set
            {
                // Colour text is stored in whatever format the caller supplies. This class does
                // not interpret it.
                this.backgroundColor = value;
            }
        }

        /// <summary> Returns createNewUserURL.
        /// 
        /// </summary>
        /// <returns>createNewUserURL
        /// </returns>
        /// <summary> Sets createNewUserURL
        /// 
        /// </summary>
        /// <param name="createNewUserURL">parameter to be set
        /// </param>
        virtual public System.String CreateNewUserURL
        {
            get
            {
                return createNewUserURL;
            }

            set
            {
                // The address is kept as a plain string, not a Uri, so a malformed value is not
                // detected here.
                this.createNewUserURL = value;
            }
        }

        /// <summary> Returns loginHelpUrl.
        /// 
        /// </summary>
        /// <returns>loginHelpUrl
        /// </returns>
        /// <summary> Sets loginHelpUrl
        /// 
        /// </summary>
        /// <param name="loginHelpUrl">parameter to be set
        /// </param>
        virtual public System.String LoginHelpURL
        {
            get
            {
                return loginHelpURL;
            }

            set
            {
                this.loginHelpURL = value;
            }
        }
         

        /// <summary> Returns textColor.
        /// 
        /// </summary>
        /// <returns>textColor
        /// </returns>
        /// <summary> Sets textColor
        /// 
        /// </summary>
        /// <param name="textColor">parameter to be set
        /// </param>
        virtual public System.String TextColor
        {
            get
            {
                return textColor;
            }

            set
            {
                this.textColor = value;
            }
        }


        private const long serialVersionUID = 1L;
        private System.String backgroundColor;
        private System.String textColor;
        private System.String loginHelpURL;
        private System.String createNewUserURL;
    }
}
