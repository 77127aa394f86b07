/*
 * WSException for a product version problem, reporting code 6 through ExceptionCode and carrying a
 * Url that stays empty unless the two-string constructor or the setter supplies one.
 */
using System;

namespace com.zenrivex.common.webservices.exceptions {
	/// <summary>
	/// Summary description for InvalidProductVersionException.
	/// </summary>
	public class InvalidProductVersionException :  WSException{
		private const long serialVersionUID = -788845709075418943L;
		
		private  String url = "";
		
		public InvalidProductVersionException() {
		}
		public InvalidProductVersionException(String msg):base(msg){
		}
		public InvalidProductVersionException(String msg, String url):base(msg){
			Url = url;
		}
		/// <summary>
		/// This constructor keeps the cause but leaves Url as the empty string.
		/// </summary>
		public InvalidProductVersionException(String message, System.Exception cause):base(message, cause) {
		}
		
			
		
		virtual public String Url {
			get {return url;}
			set { url = value; }
		}
		
		public override int ExceptionCode {
			get {
				return 6;
			}
			
		}
	}
}
