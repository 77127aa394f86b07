// Stand-in for CookComputing.XmlRpc (XML-RPC.NET): a <fault> answered by the server.
using System;

namespace CookComputing.XmlRpc
{
	public class XmlRpcFaultException : Exception
	{
		private string faultString;

		public XmlRpcFaultException(int faultCode, string faultString)
			: base("Server returned a fault exception: [" + faultCode + "] " + faultString)
		{
			this.faultString = faultString;
		}

		public string FaultString
		{
			get { return faultString; }
		}
	}
}
