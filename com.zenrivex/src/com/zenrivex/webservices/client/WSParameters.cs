/*
 * Collects web-service call parameters: Add serializes each object to XML with the XStream given
 * to the constructor, encodes the text as UTF-8 and keeps the byte arrays in call order, which
 * toObjectArray returns as an object array.
 */
using System;
using System.Text;
using System.Collections;		
using Xstream.Core;

namespace com.zenrivex.webservices.client
{
    /// <summary>
    /// Used to add parameters for web service calls
    /// </summary>
	public class  WSParameters
	{
		private		XStream					xStream;
		private		ArrayList				parameters = new ArrayList();	
	
		public	WSParameters(XStream inXStream)
		{
			xStream		= inXStream;
		}
	
		internal void Add(Object parameter)
		{
			String	o  = xStream.ToXml(parameter);
			byte[] b        = Encoding.UTF8.GetBytes(o);
			parameters.Add(b);
		}

		internal Object[] toObjectArray()
		{	
			return parameters.ToArray();
		}
	} 
}
