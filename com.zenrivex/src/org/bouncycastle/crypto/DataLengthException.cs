namespace org.bouncycastle.crypto
{

    /// <summary> this exception is thrown if a buffer that is meant to have output
    /// copied into it turns out to be too short, or if we've been given 
    /// insufficient input. In general this exception will get thrown rather
    /// than an <code>ArrayOutOfBounds</code> exception.
    /// </summary>
    public class DataLengthException : RuntimeCryptoException
    {
        /// <summary> base constructor.
        /// 
        /// </summary>
        public DataLengthException()
            : base()
        {
        }

        /// <summary> create a DataLengthException with the given message.
        /// 
        /// </summary>
        /// <param name="message">the message to be carried with the exception.
        /// </param>
        public DataLengthException(System.String message)
            : base(message)
        {
        }
    }
}
