/*
 * Declares a dispatch-based COM event interface with the given GUID that exposes only ItemSend,
 * whose Cancel flag can stop the send.
 */
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace com.zenrivex.epackage.outlookplugin.businesslayer.objects
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[GuidAttribute("0006304E-0000-0000-C000-000000000046")]
	public interface DOutlookApplicationEvents_10
	{
        void ItemSend(object Item, ref bool Cancel);		
	}
}
