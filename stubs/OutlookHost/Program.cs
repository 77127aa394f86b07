// Stand-in for Outlook starting a COM add-in: it creates the stand-in Outlook, connects the
// add-in as Outlook does at start-up, runs the Explorer window and disconnects the add-in when
// that window is closed. Like Outlook, it shows an exception thrown in an add-in window and goes on.
using System;
using Extensibility;
using com.zenrivex.epackage.outlookplugin;
using Outlook = Microsoft.Office.Interop.Outlook;

static class Program
{
    [STAThread]
    static void Main()
    {
        System.Windows.Forms.Application.ThreadException += (sender, e) => System.Windows.Forms.MessageBox.Show(e.Exception.Message);
        Outlook.Application outlook = new Outlook.Application();
        Connect addIn = new Connect();
        Array custom = new object[0];
        addIn.OnConnection(outlook, ext_ConnectMode.ext_cm_Startup, null, ref custom);
        addIn.OnStartupComplete(ref custom);
        System.Windows.Forms.Application.Run(outlook.ActiveExplorer().Window);
        addIn.OnBeginShutdown(ref custom);
        addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
    }
}
