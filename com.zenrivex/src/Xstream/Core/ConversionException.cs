/*
 * Exception for a failed conversion, built from a message alone or from a message plus the
 * exception that caused it.
 */
using System;
namespace Xstream.Core
{
	
	
	/// <summary>  <p>Exception to show a failed conversion.</p>
	/// 
	/// </summary>
	
	public class ConversionException:System.Exception
    {
        public ConversionException(string message)
            : base(message)
        {
            
        }

        /// <summary>
        /// The cause stays reachable through InnerException.
        /// </summary>
        public ConversionException(string message, System.Exception innerException)
            : base(message, innerException)
        {
            
        }
    }
}
