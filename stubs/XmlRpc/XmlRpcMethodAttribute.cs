// Stand-in for CookComputing.XmlRpc (XML-RPC.NET): names the remote method of a proxy method.
using System;

namespace CookComputing.XmlRpc
{
	[AttributeUsage(AttributeTargets.Method)]
	public class XmlRpcMethodAttribute : Attribute
	{
		private string method;

		public XmlRpcMethodAttribute(string method)
		{
			this.method = method;
		}

		public string Method
		{
			get { return method; }
		}
	}
}
