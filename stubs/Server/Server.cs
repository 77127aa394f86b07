// Stand-in for the ZenriVex web services and listener: a local server for the add-in and its
// library. Usage: mono ZenriVexServer.exe [webPort] [listenerPort] [dataFolder] [accountsFile]
// It serves the web services at http://127.0.0.1:<webPort>/services/ and the listener at
// 127.0.0.1:<listenerPort>, keeps its state in memory and the transferred files in <dataFolder>/files.
using System;
using System.IO;
using System.Threading;

namespace com.zenrivex.server
{
	public class Server
	{
		public const int DefaultWebPort = 8180;
		public const int DefaultListenerPort = 8181;
		public const string DefaultDataFolder = "zvdata";

		WebServices webServices;
		Listener listener;

		public static Server Start(int webPort, int listenerPort, string dataFolder, string accountsFile)
		{
			Store store = new Store("127.0.0.1", listenerPort, accountsFile);
			Server server = new Server();
			server.listener = new Listener(listenerPort, Path.Combine(dataFolder, "files"));
			server.webServices = new WebServices(webPort, store);
			return server;
		}

		public void Stop()
		{
			webServices.Stop();
			listener.Stop();
		}

		public static void Main(string[] args)
		{
			int webPort = args.Length > 0 ? int.Parse(args[0]) : DefaultWebPort;
			int listenerPort = args.Length > 1 ? int.Parse(args[1]) : DefaultListenerPort;
			string dataFolder = Path.GetFullPath(args.Length > 2 ? args[2] : DefaultDataFolder);
			string accountsFile = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");
			Start(webPort, listenerPort, dataFolder, accountsFile);
			Console.WriteLine("Web services: http://127.0.0.1:" + webPort + "/services/");
			Console.WriteLine("Listener:     127.0.0.1:" + listenerPort);
			Console.WriteLine("Data folder:  " + dataFolder);
			Console.WriteLine("Accounts:     " + accountsFile);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
