/*
 * Has alice send packages to bob through LCTransferAPI on the fixture's local server, then drives
 * the add-in's internal ReceivePackage by reflection, as the inbox control does. Each test checks
 * one outcome: the inbox entry, the received files, the row and progress bar, bob's storage, a
 * wrong phrase or a cancel. Every test makes its own folders, and each package name carries a new
 * GUID, so tests sharing the server do not collide. The last test drives the rename dialog's
 * checks on an empty or invalid name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.api.transfer.exception;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using Xunit;

namespace Tests
{
    /// <summary>The inbox jobs through ReceivePackage, called as uctlInbox calls it, against the local server.</summary>
    public class InboxTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture fixture;

        /// <summary>ReceivePackage is internal to the add-in, so it is reached by reflection.</summary>
        static readonly Type ReceivePackageType = typeof(uctlInbox).Assembly.GetType("com.zenrivex.epackage.outlookplugin.businesslayer.ReceivePackage");

        public InboxTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Builds a ReceivePackage for bob from a runtimeconfigdata that points at the fixture URL;
        /// Activator picks the constructor that takes this config.
        /// </summary>
        object BobsReceivePackage()
        {
            runtimeconfigdata config = new runtimeconfigdata();
            config.WebServiceURL = fixture.Url;
            config.UserName = "bob@example.com";
            config.EncryptDecryptPassword = "bob-pass";
            config.OrgKey = "ORG-1";
            return Activator.CreateInstance(ReceivePackageType, config);
        }

        /// <summary>
        /// Fetches bob's whole inbox and returns the entry with this transaction id, or null when
        /// there is none; SingleOrDefault throws if two entries share the id.
        /// </summary>
        static LCInboxDTO InboxEntry(object receivePackage, string transactionId)
        {
            ArrayList inbox = (ArrayList) ReceivePackageType.GetMethod("GetInboxList").Invoke(receivePackage, null);
            return inbox.Cast<LCInboxDTO>().SingleOrDefault(x => x.TransactionId == transactionId);
        }

        /// <summary>As uctlInbox downloads a row, or receives it to storage: its progress bar, status sub-item and row.</summary>
        static bool Retrieve(object receivePackage, bool toStorage, string transactionId, string target, string phrase, ProgressBar bar, ListViewItem row)
        {
            // The overload is chosen by its exact parameter list, with three by-ref parameters.
            // Invoke writes any replaced ref values only back into the argument array, which is
            // dropped here, so the asserts see only changes made in place to the bar and row. The
            // status sub-item passed is the row's first sub-item, and the form is null.
            MethodInfo retrieve = ReceivePackageType.GetMethod("RetrievePackage", new[] { typeof(bool), typeof(string), typeof(string), typeof(string), typeof(ProgressBar).MakeByRefType(), typeof(ListViewItem.ListViewSubItem).MakeByRefType(), typeof(ListViewItem).MakeByRefType(), typeof(Form) });
            return (bool) retrieve.Invoke(receivePackage, new object[] { toStorage, transactionId, target, phrase, bar, row.SubItems[0], row, null });
        }

        string NewFolder(string name)
        {
            // The GUID suffix keeps each test's folder distinct from those of other tests and
            // earlier runs.
            return Directory.CreateDirectory(Path.Combine(fixture.Folder, name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        string AliceSendsToBob(string phrase, params string[] files)
        {
            LCTransferAPI alice = new LCTransferAPI(fixture.Url, "alice@example.com", "alice-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            LCSendPackageDTO package = new LCSendPackageDTO("Inbox " + Guid.NewGuid(), "for bob", 7, phrase, 1, 1, false);
            package.Files = new ArrayList(files.Select(x => new FileInfo(x)).ToArray());
            package.addRecipient("bob@example.com");
            // The value sendPackage returns is used as the transaction id that identifies the
            // package in bob's inbox and in every later call.
            return alice.sendPackage(alice.createPkg(package));
        }

        [Fact]
        public void InboxListsThePackageAndDownloadsBothFilesIntact()
        {
            string source = NewFolder("send");
            // The fixed seed makes the random content the same on each run; the byte comparison
            // after the download checks that every byte arrived intact.
            byte[] big = new byte[200003];
            new Random(3).NextBytes(big);
            File.WriteAllBytes(Path.Combine(source, "big.bin"), big);
            File.WriteAllText(Path.Combine(source, "note.txt"), "hello bob");
            string transactionId = AliceSendsToBob("", Path.Combine(source, "big.bin"), Path.Combine(source, "note.txt"));

            object bob = BobsReceivePackage();
            LCInboxDTO entry = InboxEntry(bob, transactionId);
            Assert.Equal("alice@example.com", entry.Sender);
            // PackageSize is the sum of both files: 200003 bytes plus the 9 bytes of "hello bob"
            // gives 200012.
            Assert.Equal(big.Length + 9, entry.PackageSize);
            Assert.True(entry.ExpirationDate > entry.SentDate);

            string target = NewFolder("receive");
            ProgressBar bar = new ProgressBar();
            // Eleven empty sub-items give the row indexes 0 to 10, the range that
            // RetrievePackage's status and cancel columns use in these tests.
            ListViewItem row = new ListViewItem(Enumerable.Repeat("", 11).ToArray());
            Assert.True(Retrieve(bob, false, transactionId, target, "", bar, row));
            Assert.Equal(big, File.ReadAllBytes(Path.Combine(target, "big.bin")));
            Assert.Equal("hello bob", File.ReadAllText(Path.Combine(target, "note.txt")));
            // A completed retrieve leaves the bar at 100 and the first sub-item at the success
            // text.
            Assert.Equal(100, bar.Value);
            Assert.Equal("Successfully Received", row.SubItems[0].Text);
        }

        [Fact]
        public void DeleteRemovesThePackageFromTheInbox()
        {
            string source = NewFolder("send");
            File.WriteAllText(Path.Combine(source, "note.txt"), "hello bob");
            string transactionId = AliceSendsToBob("", Path.Combine(source, "note.txt"));
            object bob = BobsReceivePackage();
            MethodInfo delete = ReceivePackageType.GetMethod("DeletePackage");

            // Deleting an existing package returns true and removes it from the inbox; an unknown
            // id gives false rather than an exception.
            Assert.True((bool) delete.Invoke(bob, new object[] { transactionId, "bob@example.com" }));
            Assert.Null(InboxEntry(bob, transactionId));
            Assert.False((bool) delete.Invoke(bob, new object[] { "no-such-package", "bob@example.com" }));
        }

        [Fact]
        public void PackageWithASecurityPhraseRefusesAWrongPhrase()
        {
            string source = NewFolder("send");
            File.WriteAllText(Path.Combine(source, "note.txt"), "hello bob");
            string transactionId = AliceSendsToBob("open sesame", Path.Combine(source, "note.txt"));
            object bob = BobsReceivePackage();
            Assert.True(InboxEntry(bob, transactionId).SecurityEnabled);

            string target = NewFolder("receive");
            LCTransferAPI api = new LCTransferAPI(fixture.Url, "bob@example.com", "bob-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            // A wrong phrase makes receive throw LCInvalidPassPhraseException before writing any
            // file to the target; the right phrase, given through ReceivePackage, then succeeds
            // into the same folder.
            Assert.Throws<LCInvalidPassPhraseException>(() => api.receive(transactionId, target, "wrong"));
            Assert.Empty(Directory.GetFiles(target));

            Assert.True(Retrieve(bob, false, transactionId, target, "open sesame", new ProgressBar(), new ListViewItem(Enumerable.Repeat("", 11).ToArray())));
            Assert.Equal("hello bob", File.ReadAllText(Path.Combine(target, "note.txt")));
        }

        [Fact]
        public void ReceiveToStoragePutsThePackageFileInBobsStorage()
        {
            string source = NewFolder("send");
            // The unique name lets the Single lookup in bob's storage find only this upload,
            // whatever other tests or runs left there.
            string name = "stored-" + Guid.NewGuid().ToString("N") + ".bin";
            File.WriteAllBytes(Path.Combine(source, name), new byte[5003]);
            string transactionId = AliceSendsToBob("", Path.Combine(source, name));

            // As ReceiveToStorage_Click: no target folder.
            Assert.True(Retrieve(BobsReceivePackage(), true, transactionId, "", "", new ProgressBar(), new ListViewItem(Enumerable.Repeat("", 11).ToArray())));

            LCTransferAPI bob = new LCTransferAPI(fixture.Url, "bob@example.com", "bob-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            // Element 1 of what getFolderContents returns is read as the file list of bob's first
            // storage root.
            ArrayList files = (ArrayList) bob.getFolderContents((FSFolderObjectDTO) bob.StorageRoots[0])[1];
            Assert.Equal(5003, files.Cast<FSFileObjectDTO>().Single(x => x.FileName == name).FileSize);
        }

        [Fact]
        public void CancelStopsTheRunningDownload()
        {
            string source = NewFolder("send");
            // The test relies on the transfer of this 1000003-byte file still running when the
            // cancel arrives.
            byte[] big = new byte[1000003];
            new Random(1).NextBytes(big);
            File.WriteAllBytes(Path.Combine(source, "big.bin"), big);
            string transactionId = AliceSendsToBob("", Path.Combine(source, "big.bin"));
            object bob = BobsReceivePackage();
            string target = NewFolder("receive");
            ListViewItem row = new ListViewItem(Enumerable.Repeat("", 11).ToArray());

            // As Cancel_Click, on the handler of the download running on another thread.
            bool received = true;
            Thread download = new Thread(() => received = Retrieve(bob, false, transactionId, target, "", new ProgressBar(), row));
            download.Start();
            // recvHandler is a private static field of ReceivePackage that is set while a retrieve
            // runs; polling it for up to 10 seconds waits until the download has really started
            // before setCancelled(true) is called on it.
            FieldInfo running = ReceivePackageType.GetField("recvHandler", BindingFlags.NonPublic | BindingFlags.Static);
            object handler = null;
            Assert.True(SpinWait.SpinUntil(() => (handler = running.GetValue(null)) != null, 10000));
            handler.GetType().GetMethod("setCancelled").Invoke(handler, new object[] { true });

            // The cancelled retrieve must end within 60 seconds, return false and write "true"
            // into sub-item 10.
            Assert.True(download.Join(60000));
            Assert.False(received);
            Assert.Equal("true", row.SubItems[10].Text);
        }

        [Fact]
        public void RenameFileRefusesAnEmptyNameOrAnInvalidCharacter()
        {
            // The Shown handler runs the three clicks on the UI thread once the modal dialog is
            // up; only the last, valid name closes it, which lets ShowDialog return.
            frmRenameFile form = new frmRenameFile("a.bin");
            // The text box is looked up by name among the form's top-level controls only.
            TextBox name = (TextBox) form.Controls["txtFileName"];
            // Both start as OK, so reading None after a click shows that the click kept the dialog
            // open.
            DialogResult afterEmpty = DialogResult.OK, afterInvalid = DialogResult.OK;
            form.Shown += delegate
            {
                name.Text = "  ";
                form.AcceptButton.PerformClick();
                afterEmpty = form.DialogResult;
                name.Text = "a/b";
                form.AcceptButton.PerformClick();
                afterInvalid = form.DialogResult;
                name.Text = "a-renamed.bin";
                form.AcceptButton.PerformClick();
            };
            form.ShowDialog();

            Assert.Equal(DialogResult.None, afterEmpty);
            Assert.Equal(DialogResult.None, afterInvalid);
            Assert.Equal("a-renamed.bin", form.NewFileName);
        }
    }
}
