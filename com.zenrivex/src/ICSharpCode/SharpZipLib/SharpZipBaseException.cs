using System;

namespace ICSharpCode.SharpZipLib
{
    /// <summary>
    /// SharpZipExceptions are used to indicate INTERNAL errors within the SharpZipLib.
    /// SharpZipBaseExceptions are normally further specialised.
    /// </summary>
    public class SharpZipBaseException : ApplicationException
    {
        #region Constructors
        /// <summary>
        /// Initialise a new instance of SharpZipBaseException
        /// </summary>
        public SharpZipBaseException()
        {
        }
		
        /// <summary>
        /// Initialise a new instance of SharpZipBaseException with its message string.
        /// </summary>
        /// <param name="msg">A <see cref="string"/> that describes the error.</param>
        public SharpZipBaseException(string msg) : base(msg)
        {
        }

        /// <summary>
        /// Initialise an instance of SharpZipBaseException
        /// </summary>
        /// <param name="message">A message describing the error.</param>
        /// <param name="innerException">The inner exception.</param>
        public SharpZipBaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
        #endregion
    }
}
