// Stand-in for the ZenriVex web services and listener: the XML-RPC endpoint of the three servlets.
// Each parameter and each answer is a <base64> value holding the UTF-8 bytes of an XStream
// document; errors the client maps go back as serialized exception objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using com.zenrivex.common.webservices.exceptions;
using Xstream.Core;

namespace com.zenrivex.server
{
	public class WebServices
	{
		readonly HttpListener http = new HttpListener();
		readonly Store store;
		/// <summary>The handler object of each XML-RPC handler name, the part of the method name
		/// before the dot.</summary>
		readonly Dictionary<string, object> handlers = new Dictionary<string, object>();

		public WebServices(int port, Store store)
		{
			this.store = store;
			handlers["DotNetPkgServicesHandler"] = new PkgServices(store);
			handlers["DotNetUtilityServicesHandler"] = new UtilityServices(store);
			handlers["DotNetStorageServicesHandler"] = new StorageServices(store);
			http.Prefixes.Add("http://127.0.0.1:" + port + "/");
			http.Start();
			new Thread(Run) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			http.Close();
		}

		void Run()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = http.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
			}
		}

		void Serve(HttpListenerContext context)
		{
			string answer;
			try
			{
				answer = Call(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
			}
			catch (Exception e)
			{
				Console.WriteLine("web services: " + e.Message);
				answer = "<?xml version=\"1.0\"?><methodResponse><fault><value><struct>"
					+ "<member><name>faultCode</name><value><int>1</int></value></member>"
					+ "<member><name>faultString</name><value><string>" + SecurityElement.Escape(e.Message) + "</string></value></member>"
					+ "</struct></value></fault></methodResponse>";
			}
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(answer);
				context.Response.ContentType = "text/xml";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception e)
			{
				Console.WriteLine("web services: " + e.Message);
			}
		}

		/// <summary>Runs one methodCall and returns the methodResponse. A malformed call or an unknown
		/// method throws, which becomes an XML-RPC fault.</summary>
		string Call(string body)
		{
			XmlDocument call = new XmlDocument();
			call.LoadXml(body);
			string methodName = call.SelectSingleNode("/methodCall/methodName").InnerText.Trim();
			int dot = methodName.IndexOf('.');
			object handler;
			MethodInfo method = null;
			if (dot > 0 && handlers.TryGetValue(methodName.Substring(0, dot), out handler))
				method = handler.GetType().GetMethod(methodName.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			else
				handler = null;
			if (method == null)
				throw new XmlException("Unknown method " + methodName);

			XStream xStream = new XStream();
			List<object> arguments = new List<object>();
			foreach (XmlNode value in call.SelectNodes("/methodCall/params/param/value"))
			{
				XmlNode base64 = value.SelectSingleNode("base64");
				if (base64 == null)
					throw new XmlException("A parameter of " + methodName + " is not base64");
				arguments.Add(xStream.FromXml(Encoding.UTF8.GetString(Convert.FromBase64String(base64.InnerText))));
			}

			string xml;
			lock (store)
			{
				object result;
				try
				{
					result = method.Invoke(handler, arguments.ToArray());
				}
				catch (TargetInvocationException e)
				{
					result = e.InnerException as WSException;
					if (result == null)
					{
						Console.WriteLine(methodName + ": " + e.InnerException);
						result = new WSException(e.InnerException.Message);
					}
				}
				xml = xStream.ToXml(result);
			}
			return "<?xml version=\"1.0\"?><methodResponse><params><param><value><base64>"
				+ Convert.ToBase64String(Encoding.UTF8.GetBytes(xml))
				+ "</base64></value></param></params></methodResponse>";
		}
	}
}
