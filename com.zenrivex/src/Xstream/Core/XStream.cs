/*
 * Pairs one marshalling context with one marshaller, so every ToXml, FromXml and Alias call on an
 * instance uses the same context and its aliases.
 */
using System;
using Xstream.Core.Converters;

namespace Xstream.Core
{
	public class XStream
	{
		private		MarshalContext		context;
		private		XStreamMarshaller	marshaller;
		
		public 	XStream()
		{
			context		= new MarshalContext();
			marshaller	= new XStreamMarshaller();
		}
		
		public	string	ToXml(object value)
		{
			return marshaller.ToXml(value, context);
		}
		
		public	object	FromXml(string xml)
		{
			return marshaller.FromXml(xml, context);
		}
		
		public	void	Alias(string alias, Type type)
		{
			context.Alias(alias, type);
		}
	}
}
