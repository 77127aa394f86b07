/*
 * Starts the server on two OS-chosen loopback ports, with its data and a two-account file under a
 * unique temp folder, and exposes the services URL; Dispose stops the server and then deletes the
 * folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.zenrivex.server;

namespace Tests
{
    /// <summary>The local server on free loopback ports, with a temp data folder and two accounts.</summary>
    public class ServerFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "zvserver-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        readonly Server server;

        public ServerFixture()
        {
            Directory.CreateDirectory(Folder);
            string accounts = Path.Combine(Folder, "accounts.txt");
            // Each line is login, password and organization key separated by pipes; both accounts
            // share the key that the setup form types in.
            File.WriteAllText(accounts, "alice@example.com|alice-pass|ORG-1\nbob@example.com|bob-pass|ORG-1\n");
            int webPort = FreePort(), listenerPort = FreePort();
            server = Server.Start(webPort, listenerPort, Path.Combine(Folder, "data"), accounts);
            Url = "http://127.0.0.1:" + webPort + "/services/";
        }

        static int FreePort()
        {
            // Port 0 makes the OS pick an unused loopback port; the probe reads it back and stops,
            // releasing it for the server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(Folder, true);
        }
    }
}
