/*
 * Tests how mail attachments become packages and how they are sent, against the local server set
 * up by ServerFixture. ItemSend is called directly and its queue is read from the static
 * packagemanager.packageList, which each test resets or replaces first. The private send loop on
 * Connect is reached through reflection with its settings field filled in. Message boxes are
 * closed from a polling thread so that modal calls return, and their captions are checked.
 * Delivery is confirmed by logging in as the recipient, downloading the package and comparing
 * bytes with the source files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.epackage.outlookplugin;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using com.zenrivex.epackage.outlookplugin.ui.resources;
using Imfinity.ControlLibrary.Windows.EXControls;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using packagedata = com.zenrivex.epackage.outlookplugin.businesslayer.objects.packagemanager.packagedata;

namespace Tests
{
    /// <summary>
    /// Sending a mail's attachments as a package: ItemSend queues it, Connect's send loop sends it
    /// and resumes a partly sent one, against the local server.
    /// </summary>
    public class SendTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Shared across the class; it supplies the server URL and the base folder for test files.
        /// </summary>
        readonly ServerFixture fixture;
        readonly string folder;

        public SendTests(ServerFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance for each test, so each test writes into its own folder
            // under a fresh GUID, and file names such as "r.bin" never clash between tests.
            folder = Directory.CreateDirectory(Path.Combine(fixture.Folder, "send-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>Alice's settings; ALWAYS with a fixed storage option opens no dialog.</summary>
        runtimeconfigdata Config(string password, runtimeconfigdata.SendToStorageOptions storage)
        {
            // The fixed send option and the caller's storage option let ItemSend queue the mail
            // without asking anything. The password is the only per-test value, so a wrong one can
            // be given to reach the authentication error.
            runtimeconfigdata config = new runtimeconfigdata();
            config.WebServiceURL = fixture.Url;
            config.UserName = "alice@example.com";
            config.EncryptDecryptPassword = password;
            config.OrgKey = "ORG-1";
            config.SendOption = runtimeconfigdata.SendOptions.ALWAYS;
            config.SendToStorageOption = storage;
            return config;
        }

        string NewFile(string name, int size)
        {
            byte[] content = new byte[size];
            // Seeding Random with the size makes the content repeatable: NewFile("x", 5000) always
            // writes the same 5000 bytes. Tests compare against the file they wrote, not against
            // fixed values.
            new Random(size).NextBytes(content);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        static Outlook.MailItem Mail(string to, string subject, params string[] files)
        {
            // Creates a real Outlook mail item through interop, so Outlook must be available. Each
            // path is attached in order, which is the order the queue assertions expect.
            Outlook.MailItem mail = (Outlook.MailItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = to;
            mail.Subject = subject;
            mail.Body = "see attached";
            foreach (string file in files)
                mail.Attachments.Add(file);
            return mail;
        }

        /// <summary>Runs the action, answering each message box it shows with OK; returns their captions.</summary>
        static List<string> AnsweringMessageBoxes(Action action)
        {
            List<string> captions = new List<string>();
            bool done = false;
            // Message boxes shown by the code under test block their thread until closed. This
            // thread polls the open forms every 100 ms and closes each message-box form it finds,
            // so the action can return.
            Thread answer = new Thread(() =>
            {
                while (!done)
                {
                    try
                    {
                        // ToArray takes a snapshot, because forms can open or close while the list
                        // is being walked. If the collection still changes during enumeration, the
                        // InvalidOperationException below is ignored and the next poll tries
                        // again.
                        foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            // Matches the form by type name, and only a box with a live handle
                            // that is not being disposed. A caption already recorded is skipped,
                            // so a box whose Close is still pending is not counted twice.
                            if (box.GetType().Name == "MessageBoxForm" && box.IsHandleCreated && !box.Disposing && !captions.Contains(box.Text))
                            {
                                captions.Add(box.Text);
                                // Close must run on the thread that owns the box, so it is posted
                                // with BeginInvoke rather than called from the polling thread.
                                box.BeginInvoke(new MethodInvoker(box.Close));
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    Thread.Sleep(100);
                }
            });
            answer.Start();
            try
            {
                action();
            }
            finally
            {
                // Runs even if the action throws, so the polling thread always stops. Join waits
                // for its last pass before the captions are returned.
                done = true;
                answer.Join();
            }
            return captions;
        }

        /// <summary>One pass of Connect's send loop with these settings.</summary>
        static void SendViaZenriVex(runtimeconfigdata config)
        {
            Connect connect = new Connect();
            // The send loop reads its settings from a private field, so the field is set by
            // reflection before the private method is invoked with no arguments. An exception
            // thrown inside the loop reaches the test wrapped in a TargetInvocationException.
            typeof(Connect).GetField("configData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connect, config);
            typeof(Connect).GetMethod("SendViaZenriVex", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(connect, null);
        }

        /// <summary>Bob downloads the package and gets the same bytes as each source file.</summary>
        void AssertBobReceives(string subject, params string[] sources)
        {
            // Logs in as the recipient user. Single fails if no inbox entry, or more than one, has
            // this subject, which is why tests use GUID subjects for sent packages.
            LCTransferAPI bob = new LCTransferAPI(fixture.Url, "bob@example.com", "bob-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            LCInboxDTO entry = bob.Inbox.Cast<LCInboxDTO>().Single(x => x.PackageName == subject);
            string target = Directory.CreateDirectory(Path.Combine(folder, "bob-" + Guid.NewGuid().ToString("N"))).FullName;
            bob.receive(entry.TransactionId, target, null);
            // Each source is matched by file name in the download folder and must have equal
            // bytes.
            foreach (string source in sources)
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(target, Path.GetFileName(source))));
        }

        [Fact]
        public void ItemSendQueuesTheMailAsAPackageInsteadOfSendingIt()
        {
            // The queue is static, so it is reset here to make Assert.Single count only this
            // test's mail.
            packagemanager.packageList = new ArrayList();
            string first = NewFile("q-first.bin", 5000), second = NewFile("q-second.txt", 300);
            bool cancel = false;

            runtimeconfigdata config = Config("alice-pass", runtimeconfigdata.SendToStorageOptions.ALWAYS);
            Outlook.MailItem mail = Mail("bob@example.com; carol@example.com", "Queued report", first, second);

            // With valid settings and attachments no box may appear. cancel set to true means the
            // mail is held back from Outlook's own send, and a package is queued in its place.
            List<string> boxes = AnsweringMessageBoxes(() => new OutlookAppEventHelper(ref config).ItemSend(mail, ref cancel));

            Assert.Empty(boxes);
            Assert.True(cancel);
            packagedata queued = (packagedata)Assert.Single(packagemanager.packageList);
            // The "a; b" To line is split into one recipient per entry, in order.
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, queued.lstTo.Cast<string>());
            Assert.Equal(new[] { "q-first.bin", "q-second.txt" }, queued.lstFileList.Cast<string>().Select(Path.GetFileName));
            // The queued paths keep the attachment names and content of the first file, and are
            // compared with the source by bytes.
            Assert.Equal(File.ReadAllBytes(first), File.ReadAllBytes((string)queued.lstFileList[0]));
            Assert.Equal("Queued report", queued.subject);
            Assert.Equal("see attached", queued.message);
            Assert.True(queued.copyToStorage);
            // A queued package starts in the in-progress state that the send loop then picks up.
            Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"), queued.status);
        }

        [Fact]
        public void EachQueuedMailKeepsItsOwnAttachments()
        {
            packagemanager.packageList = new ArrayList();
            runtimeconfigdata config = Config("alice-pass", runtimeconfigdata.SendToStorageOptions.ALWAYS);

            // Two mails whose attachments have the same name, queued one after the other.
            AnsweringMessageBoxes(() =>
            {
                foreach (string content in new[] { "CONTENT A", "CONTENT B" })
                {
                    // Each mail's attachment is named "report.txt" but lives in its own folder
                    // named after its content. If the queued copies shared one path, the second
                    // mail would overwrite the first.
                    string report = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, content)).FullName, "report.txt");
                    File.WriteAllText(report, content);
                    bool cancel = false;
                    new OutlookAppEventHelper(ref config).ItemSend(Mail("bob@example.com", content, report), ref cancel);
                }
            });

            // Reads each queued copy in queue order. The first must still hold "CONTENT A" after
            // the second mail is queued.
            Assert.Equal(new[] { "CONTENT A", "CONTENT B" }, packagemanager.packageList.Cast<packagedata>().Select(x => File.ReadAllText((string)x.lstFileList[0])));
        }

        /// <summary>
        /// Rows, in order: an empty subject gives the missing-subject error; a wrong password gives
        /// the authentication error; a mail with no attachment and no error is sent as ordinary
        /// mail.
        /// </summary>
        [Theory]
        [InlineData("", true, "alice-pass", true, "ERROR_NO_SUB_CAPTION")]
        [InlineData("Refused", true, "wrong-pass", true, "ZENRIVEX_AUITHENTICATION_CAPTION")]
        [InlineData("Plain mail", false, "alice-pass", false, null)]
        public void MailThatIsNotAValidPackageIsNotQueued(string subject, bool attached, string password, bool keptOpen, string errorCaption)
        {
            packagemanager.packageList = new ArrayList();
            Outlook.MailItem mail = attached ? Mail("bob@example.com", subject, NewFile("r.bin", 100)) : Mail("bob@example.com", subject);
            bool cancel = false;

            // NEVER keeps the storage choice out of the path, so only the subject, the password
            // and the attachment decide the outcome.
            runtimeconfigdata config = Config(password, runtimeconfigdata.SendToStorageOptions.NEVER);

            List<string> boxes = AnsweringMessageBoxes(() => new OutlookAppEventHelper(ref config).ItemSend(mail, ref cancel));

            // Without an attachment the mail goes out as ordinary mail; the others stay open with
            // their error shown.
            Assert.Equal(keptOpen, cancel);
            // None of the three cases may add anything to the queue.
            Assert.Empty(packagemanager.packageList);
            if (errorCaption == null)
                Assert.Empty(boxes);
            else
                Assert.Equal(errorCaption.StartsWith("ERROR") ? globalizedstring.GetUIMessageString(errorCaption) : globalizedstring.GetUIString(errorCaption), Assert.Single(boxes));
        }

        [Fact]
        public void MailThatCannotBeQueuedStaysInDrafts()
        {
            // Without the add-in's queue, packaging the mail fails.
            packagemanager.packageList = null;
            // The mail is built here rather than through Mail because the test also needs the
            // Drafts folder of the same Outlook session.
            Outlook.Application outlook = new Outlook.Application();
            Outlook.MailItem mail = (Outlook.MailItem)outlook.CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = "bob@example.com";
            mail.Subject = "Not queued";
            mail.Body = "see attached";
            mail.Attachments.Add(NewFile("n.bin", 100));
            Outlook.Items drafts = outlook.GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDrafts).Items;
            bool cancel = false;
            runtimeconfigdata config = Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER);

            List<string> boxes = AnsweringMessageBoxes(() => new OutlookAppEventHelper(ref config).ItemSend(mail, ref cancel));

            // Exactly one box, the send-package error, is shown.
            Assert.Equal(globalizedstring.GetUIMessageString("ERROR_SEND_PACKAGE_ERROR_CAPTION"), Assert.Single(boxes));
            Assert.True(cancel);
            // SpinUntil returns false if Drafts never becomes empty within 2000 ms, so this
            // asserts that the drafts are still there after two seconds.
            Assert.False(SpinWait.SpinUntil(() => drafts.Count == 0, 2000));
        }

        [Fact]
        public void SendLoopDeliversTheQueuedPackage()
        {
            // Built by hand as ItemSend would queue it, so the loop is tested on its own without
            // Outlook.
            packagedata package = new packagedata();
            package.subject = "Looped " + Guid.NewGuid().ToString("N");
            package.message = "two files";
            package.lstTo.Add("bob@example.com");
            // The 200000-byte file makes the upload noticeably larger than the small second file.
            string first = NewFile("l-first.bin", 200000), second = NewFile("l-second.txt", 10);
            // The temp copies that ItemSend queues.
            string queued = Directory.CreateDirectory(Path.Combine(folder, "queued")).FullName;
            foreach (string file in new[] { first, second })
            {
                // Copies are queued rather than the sources, because the loop removes the queued
                // files after sending. The originals stay for the byte comparison.
                File.Copy(file, Path.Combine(queued, Path.GetFileName(file)));
                package.lstFileList.Add(Path.Combine(queued, Path.GetFileName(file)));
            }
            // The loop works on this static list, so the test keeps a reference to the same
            // package object and can read its status afterwards.
            packagemanager.packageList = new ArrayList { package };

            SendViaZenriVex(Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER));

            // A completed send leaves the completed status, 100 percent progress, no files in the
            // queued folder, and a package the recipient can download.
            Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT"), package.status);
            Assert.Equal(100, package.progressPercentage);
            Assert.Empty(Directory.GetFiles(queued));
            AssertBobReceives(package.subject, first, second);
        }

        [Fact]
        public void PackageThatCannotBeBuiltIsMarkedFailedAndTheLoopGoesOn()
        {
            // A queued package with no message: building it throws.
            packagedata package = new packagedata();
            package.subject = "No message";
            package.lstTo.Add("bob@example.com");
            // The package has no message and no files. The test checks that the loop marks it
            // failed and returns normally instead of throwing.
            packagemanager.packageList = new ArrayList { package };

            SendViaZenriVex(Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER));

            Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT"), package.status);
        }

        [Fact]
        public void SendingStatusRowsFollowTheirPackagesPastADeletedOne()
        {
            // One package already deleted and one partly sent. The status window is expected to
            // list only the partly sent one.
            packagedata deleted = new packagedata();
            deleted.subject = "Deleted";
            deleted.status = globalizedstring.GetUIString("ZENRIVEX_DELETED_TEXT");
            packagedata partial = new packagedata();
            partial.subject = "Partial";
            partial.status = globalizedstring.GetUIString("ZENRIVEX_PARTIAL_SENT_TEXT");
            packagemanager.packageList = new ArrayList { deleted, partial };
            packagemanager.updatelistview = true;
            // The handlers and the list view are private members of the form, so each is reached
            // through reflection with these flags.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (frmProgressStatus form = new frmProgressStatus())
            {
                // Reading Handle creates the form's window and its controls, which the list-view
                // code needs before rows and embedded buttons can be added.
                IntPtr handle = form.Handle;
                typeof(frmProgressStatus).GetMethod("PopulateListView", flags).Invoke(form, null);
                // Single shows that the deleted package got no row. The only row therefore belongs
                // to the second package in the queue, not the first.
                ListViewItem row = Assert.Single(((ListView)typeof(frmProgressStatus).GetField("lsttv", flags).GetValue(form)).Items.Cast<ListViewItem>());

                // The Resume button of the partly sent package's row, then a refresh pass.
                Control resume = ((EXControlListViewSubItem)row.SubItems[5]).MyControl;
                // The click handler gets the Resume button of sub-item 5 as sender, as a real
                // click would pass it. The refresh pass then redraws the rows from the package
                // states.
                typeof(frmProgressStatus).GetMethod("btnResumePKG_Click", flags).Invoke(form, new object[] { resume, EventArgs.Empty });
                typeof(frmProgressStatus).GetMethod("UpdateListView", flags).Invoke(form, null);

                // Resume must change the package of the clicked row and leave the deleted one
                // alone. The row's status column must show the resumed state.
                Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"), partial.status);
                Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_DELETED_TEXT"), deleted.status);
                row = ((ListView)typeof(frmProgressStatus).GetField("lsttv", flags).GetValue(form)).Items[0];
                Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_IN_PROGRESS_TEXT"), row.SubItems[1].Text);
            }
        }

        [Fact]
        public void PackageRefusedForLackOfStorageIsMarkedFailed()
        {
            // (1L << 30) + 1 is 1073741825 bytes, one byte more than 1 GiB.
            string huge = Path.Combine(folder, "huge.bin");
            // Larger than the server's quota; a sparse file, refused by its size before any upload.
            using (FileStream stream = File.Create(huge))
                stream.SetLength((1L << 30) + 1);
            packagedata package = new packagedata();
            package.subject = "Too large";
            package.message = "one file";
            package.lstTo.Add("bob@example.com");
            package.lstFileList.Add(huge);
            // The queue holds only this package, so the one box and the failed status must both
            // come from it.
            packagemanager.packageList = new ArrayList { package };

            List<string> boxes = AnsweringMessageBoxes(() => SendViaZenriVex(Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER)));

            // The loop must report the lack of storage in one message box and mark the package
            // failed rather than send it.
            Assert.Equal(globalizedstring.GetUIMessageString("ERROR_INSUFFICIENT_STORAGE_MSG_CAPTION"), Assert.Single(boxes));
            Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_FAILED_TEXT"), package.status);
        }

        [Fact]
        public void PartlySentPackageIsResumedToCompletion()
        {
            runtimeconfigdata config = Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER);
            string first = NewFile("p-first.bin", 150000), second = NewFile("p-second.txt", 20);
            // The package is created on the server but its files never uploaded, as when Outlook is
            // closed in the middle of a send.
            LCTransferAPI alice = new LCTransferAPI(fixture.Url, "alice@example.com", "alice-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            LCSendPackageDTO dto = new LCSendPackageDTO("Partly " + Guid.NewGuid().ToString("N"), "resume me", 5, "", 1, 1, false);
            dto.Files = new ArrayList { new FileInfo(first), new FileInfo(second) };
            dto.addRecipient("bob@example.com");
            // createPkg creates the package with its files listed, leaving the upload to the
            // resume path.
            alice.createPkg(dto);

            // As PopulateListPartialPKG finds it at start-up and the Resume button requeues it.
            sendpackage outbox = new sendpackage(ref config);
            // The partly sent package must be listed by its name and have retrievable items before
            // the loop runs, or the resume has nothing to work from.
            LCOutboxDTO partial = outbox.GetPartialPKG().Cast<LCOutboxDTO>().Single(x => x.PackageName == dto.Name);
            Assert.NotNull(outbox.GetPartialPKGItems(partial.TransactionId));
            // Only the subject and the two server ids are set. The package has no local files, so
            // the loop must take the files from the server record to finish it.
            packagedata package = new packagedata();
            package.subject = partial.PackageName;
            package.transID = partial.TransactionId;
            package.PackageId = partial.PackageId;
            packagemanager.packageList = new ArrayList { package };

            SendViaZenriVex(config);

            Assert.Equal(globalizedstring.GetUIString("ZENRIVEX_COMPLETED_TEXT"), package.status);
            // Once completed, the package's transaction must no longer be listed as partly sent.
            Assert.DoesNotContain(outbox.GetPartialPKG().Cast<LCOutboxDTO>(), x => x.TransactionId == partial.TransactionId);
            AssertBobReceives(package.subject, first, second);
        }

        [Fact]
        public void DeletedPartlySentPackageLeavesTheOutbox()
        {
            runtimeconfigdata config = Config("alice-pass", runtimeconfigdata.SendToStorageOptions.NEVER);
            // Creates a partly sent package on the server, as in the resume test, but with a
            // single file.
            LCTransferAPI alice = new LCTransferAPI(fixture.Url, "alice@example.com", "alice-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            LCSendPackageDTO dto = new LCSendPackageDTO("Deleted " + Guid.NewGuid().ToString("N"), "delete me", 5, "", 1, 1, false);
            dto.Files = new ArrayList { new FileInfo(NewFile("d-only.bin", 100)) };
            dto.addRecipient("bob@example.com");
            alice.createPkg(dto);

            // As the Sending Status window's delete button, with the package id read at start-up.
            sendpackage outbox = new sendpackage(ref config);
            LCOutboxDTO partial = outbox.GetPartialPKG().Cast<LCOutboxDTO>().Single(x => x.PackageName == dto.Name);
            // Deletion is by package id. It must return true, and the transaction must then be
            // missing from the partly sent list.
            Assert.True(outbox.DeletePartialPackage(partial.PackageId));
            Assert.DoesNotContain(outbox.GetPartialPKG().Cast<LCOutboxDTO>(), x => x.TransactionId == partial.TransactionId);
        }
    }
}
