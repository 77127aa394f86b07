using System;


namespace com.zenrivex.epackage.outlookplugin.businesslayer.exceptions
{
    /// <summary>
    /// Exception indicating package send failed sueed to some failure at the server side
    /// </summary>
    public class OLSendPackageException : System.ApplicationException
    {
        /// <summary>
        /// Constructor of the OLSendPackageException class. Sets the Message
        /// </summary>
        /// <param name="msg">String indicating the reason of the failure</param>
        public OLSendPackageException(string msg)
            : base(msg)
        {

        }

    }
}
