using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.common.entity.storage.dto;
using com.zenrivex.server;
using Xunit;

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
            File.WriteAllText(accounts, "alice@example.com|alice-pass|ORG-1\nbob@example.com|bob-pass|ORG-1\n");
            int webPort = FreePort(), listenerPort = FreePort();
            server = Server.Start(webPort, listenerPort, Path.Combine(Folder, "data"), accounts);
            Url = "http://127.0.0.1:" + webPort + "/services/";
        }

        static int FreePort()
        {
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

    public class ServerTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        public ServerTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>The API as the add-in builds it.</summary>
        LCTransferAPI Api(string user, string password, string orgKey)
        {
            return new LCTransferAPI(fixture.Url, user, password, orgKey, null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
        }

        string NewFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(fixture.Folder, name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void LoginReturnsTheUser()
        {
            Assert.Equal("alice@example.com", Api("alice@example.com", "alice-pass", "ORG-1").User.UserName);
            Assert.Equal("bob@example.com", Api("bob@example.com", "bob-pass", null).User.UserName);
        }

        [Fact]
        public void WrongPasswordOrOrgKeyIsRefused()
        {
            Assert.Throws<LCAuthenticationException>(() => Api("alice@example.com", "bob-pass", null).User);
            Assert.Throws<LCAuthenticationException>(() => Api("alice@example.com", "alice-pass", "ORG-2").User);
        }

        [Fact]
        public void OnlyTheActiveProductVersionPasses()
        {
            Api("", "", "").checkProductState(new ProductVersionDTO(7, "3.6.1"));
            Assert.Throws<LCInvalidProductVersionException>(() => Api("", "", "").checkProductState(new ProductVersionDTO(7, "3.6.0")));
            Assert.Throws<LCInvalidProductVersionException>(() => Api("", "", "").checkProductState(new ProductVersionDTO(8, "3.6.1")));
        }

        [Fact]
        public void PackageOfTwoFilesReachesTheRecipientIntact()
        {
            string source = NewFolder("send");
            byte[] big = new byte[250001];
            new Random(7).NextBytes(big);
            File.WriteAllBytes(Path.Combine(source, "big.bin"), big);
            File.WriteAllText(Path.Combine(source, "note.txt"), "hello bob");

            LCTransferAPI alice = Api("alice@example.com", "alice-pass", "ORG-1");
            LCSendPackageDTO package = new LCSendPackageDTO("Report " + Guid.NewGuid(), "see attached", 7, "", 1, 1, false);
            package.Files = new ArrayList { new FileInfo(Path.Combine(source, "big.bin")), new FileInfo(Path.Combine(source, "note.txt")) };
            package.addRecipient("bob@example.com");
            string transactionId = alice.sendPackage(alice.createPkg(package));

            LCTransferAPI bob = Api("bob@example.com", "bob-pass", "ORG-1");
            LCInboxDTO entry = bob.Inbox.Cast<LCInboxDTO>().Single(x => x.TransactionId == transactionId);
            Assert.Equal(package.Name, entry.PackageName);
            Assert.Equal("alice@example.com", entry.Sender);
            Assert.DoesNotContain(alice.Inbox.Cast<LCInboxDTO>(), x => x.TransactionId == transactionId);

            string target = NewFolder("receive");
            bob.receive(transactionId, target, null);
            Assert.Equal(big, File.ReadAllBytes(Path.Combine(target, "big.bin")));
            Assert.Equal("hello bob", File.ReadAllText(Path.Combine(target, "note.txt")));
        }

        [Fact]
        public void FileUploadedToANewStorageFolderDownloadsIntact()
        {
            string source = NewFolder("upload");
            byte[] content = new byte[120007];
            new Random(11).NextBytes(content);
            File.WriteAllBytes(Path.Combine(source, "data.bin"), content);

            LCTransferAPI alice = Api("alice@example.com", "alice-pass", "ORG-1");
            ArrayList roots = alice.StorageRoots;
            Assert.Equal("My Storage", ((FSFolderObjectDTO) roots[0]).DisplayName);
            Assert.Equal("Shared Storage", ((FSFolderObjectDTO) roots[1]).DisplayName);
            FSFolderObjectDTO newFolder = new FSFolderObjectDTO();
            newFolder.FolderName = "New Folder " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = alice.addTransferFolder((FSFolderObjectDTO) roots[0], newFolder);
            Assert.Contains(((ArrayList) alice.getFolderContents((FSFolderObjectDTO) roots[0])[0]).Cast<FSFolderObjectDTO>(), x => x.FolderId == folder.FolderId);

            StorageTransferDTO upload = alice.createTransfer(folder, new ArrayList { new FileInfo(Path.Combine(source, "data.bin")) });
            alice.resumeTransfer(upload, false);
            FSFileObjectDTO stored = (FSFileObjectDTO) ((ArrayList) alice.getFolderContents(folder)[1]).Cast<FSFileObjectDTO>().Single();
            Assert.Equal("data.bin", stored.FileName);
            Assert.Equal(content.Length, stored.FileSize);

            string target = NewFolder("download");
            alice.resumeRetrieveFilesFromStorage(alice.startDownload(new ArrayList { stored }, target));
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(target, "data.bin")));
        }
    }
}
