using System;

namespace com.zenrivex.common.webservices.exceptions
{
	/// <summary> MultipleOrgsReturnedException: more than one organization matched where one was expected
	/// </summary>
	public class MultipleOrgsReturnedException:WSException
	{
		private const long serialVersionUID = 1L;
		
		public override int ExceptionCode
		{
			get { return WSException.MULTIPLE_ORGS_RETURNED_EXCEPTION; }
		}
		
		public MultipleOrgsReturnedException(System.String msg):base(msg)
		{
		}
	}
}
