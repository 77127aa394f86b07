/*
 * Carries one received-package record: package id, recipient email, time received and cost, each
 * behind a plain property with no checks.
 */
using System;

namespace com.zenrivex.common.entity.pkg.dto
{
	/// <summary>
	/// Used to record a transaction in the package received table
	/// </summary>
	public class PackageReceivedDTO
	{
        private long packageID;
        private string recipientEmail;
        /// <summary>
        /// Stays DateTime.MinValue until it is set.
        /// </summary>
        private DateTime dateReceived;
        /// <summary>
        /// Cost is a double, so an amount such as 0.1 is stored only as a binary approximation.
        /// </summary>
        private double cost;

        public virtual long PackageID
        {
            get { return packageID; }
            set { packageID = value; }
        }

        public virtual string RecipientEmail
        {
            get { return recipientEmail; }
            set { recipientEmail = value; }
        }

        public virtual DateTime DateReceived
        {
            get { return dateReceived; }
            set { dateReceived = value; }
        }

        public virtual double Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        public PackageReceivedDTO() { }
	}
}
