using System;

namespace com.zenrivex.common.entity.pkg.dto
{
    /// <summary>
    /// Pairs a package id with one recipient email address. Both start as zero and null, and
    /// neither is checked when set.
    /// </summary>
    public class PackagePendingDTO
    {
        /// <summary> Getter for property packageID.
        /// 
        /// </summary>
        /// <returns>Value of property packageID.
        /// </returns>
        /// <summary> Setter for property packageID.
        /// 
        /// </summary>
        /// <param name="packageID">New value of property packageID.
        /// </param>
        virtual public long PackageID
        {
            get
            {
                return packageID;
            }

            set
            {
                this.packageID = value;
            }
        }

        /// <summary> Getter for property recipientEmail.
        /// 
        /// </summary>
        /// <returns>Value of property recipientEmail.
        /// </returns>
        /// <summary> Setter for property recipientEmail.
        /// 
        /// </summary>
        /// <param name="recipientEmail">New value of property recipientEmail.
        /// </param>
        virtual public System.String RecipientEmail
        {
            get
            {
                return recipientEmail;
            }

            set
            {
                // Stored as given. The address format is not checked, and null is allowed.
                this.recipientEmail = value;
            }
        }

        private long packageID;
        private System.String recipientEmail;
    }
}
