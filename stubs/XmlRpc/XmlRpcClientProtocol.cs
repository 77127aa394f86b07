// Stand-in for CookComputing.XmlRpc (XML-RPC.NET): the client that posts an XML-RPC methodCall
// for a proxy method and returns its <base64> answer.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;

namespace CookComputing.XmlRpc
{
	public class XmlRpcClientProtocol
	{
		private string url;

		public XmlRpcClientProtocol()
		{
		}

		public string Url
		{
			get { return url; }
			set { url = value; }
		}

		/// <summary>
		/// The remote name comes from the XmlRpcMethodAttribute of clientObj's method methodName. Every
		/// parameter is a byte[] sent as &lt;base64&gt;, whatever the proxy method declares.
		/// </summary>
		public object Invoke(object clientObj, string methodName, params object[] parameters)
		{
			MethodInfo method = clientObj.GetType().GetMethod(methodName);
			XmlRpcMethodAttribute attribute =
				(XmlRpcMethodAttribute) Attribute.GetCustomAttribute(method, typeof(XmlRpcMethodAttribute));

			MemoryStream body = new MemoryStream();
			XmlTextWriter xml = new XmlTextWriter(body, new UTF8Encoding(false));
			xml.WriteStartDocument();
			xml.WriteStartElement("methodCall");
			xml.WriteElementString("methodName", attribute.Method);
			xml.WriteStartElement("params");
			foreach (byte[] parameter in parameters)
			{
				xml.WriteStartElement("param");
				xml.WriteStartElement("value");
				xml.WriteStartElement("base64");
				xml.WriteBase64(parameter, 0, parameter.Length);
				xml.WriteEndElement();
				xml.WriteEndElement();
				xml.WriteEndElement();
			}
			xml.WriteEndElement();
			xml.WriteEndElement();
			xml.Flush();

			HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
			request.Method = "POST";
			request.ContentType = "text/xml";
			request.ContentLength = body.Length;
			using (Stream requestStream = request.GetRequestStream())
				body.WriteTo(requestStream);

			XmlDocument response = new XmlDocument();
			using (WebResponse webResponse = request.GetResponse())
				response.Load(webResponse.GetResponseStream());

			XmlNode fault = response.SelectSingleNode("/methodResponse/fault/value/struct");
			if (fault != null)
			{
				XmlNode code = fault.SelectSingleNode("member[name='faultCode']/value");
				XmlNode message = fault.SelectSingleNode("member[name='faultString']/value");
				throw new XmlRpcFaultException(int.Parse(code.InnerText), message.InnerText);
			}
			return Convert.FromBase64String(
				response.SelectSingleNode("/methodResponse/params/param/value/base64").InnerText);
		}
	}
}
