namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// Represents exception conditions specific to Zip archive handling
    /// </summary>
    public class ZipException : SharpZipBaseException
    {
        #region Contructors
        /// <summary>
        /// Initialise a new instance of ZipException.
        /// </summary>
        public ZipException()
        {
        }
			
        /// <summary>
        /// Initialise a new instance of ZipException with a specified message.
        /// </summary>
        /// <param name="msg">The message describing the error.</param>
        public ZipException(string msg) : base (msg)
        {
        }
        #endregion
    }
}
