/*
 * Tests the storage browser's business calls on Storage against the local server, passing their
 * inputs the way the UI handlers do. Most operations take no arguments and read the static
 * Storage.arrlstParameters instead, so each call is preceded by setting that list in the order the
 * handler builds it. Results are checked by listing folder contents again, often as a second user,
 * rather than by trusting return values alone. Two tests drive WinForms pieces directly: a column
 * sorter on a ListView, and a click handler of uctlStorage reached through reflection.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.common.entity.fsobject.dto;
using com.zenrivex.common.entity.product.dto;
using com.zenrivex.epackage.outlookplugin.businesslayer;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using Xunit;

namespace Tests
{
    /// <summary>The storage browser jobs through Storage, called as uctlStorage calls it, against the local server.</summary>
    public class StorageTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Supplies the server URL and the base folder for local files.
        /// </summary>
        readonly ServerFixture fixture;

        public StorageTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        Storage StorageOf(string user, string password)
        {
            // Each call builds a new config, so the sending user and the recipient user get
            // separate Storage objects with their own logins.
            runtimeconfigdata config = new runtimeconfigdata();
            config.WebServiceURL = fixture.Url;
            config.UserName = user;
            config.EncryptDecryptPassword = password;
            config.OrgKey = "ORG-1";
            return new Storage(ref config);
        }

        Storage Alice()
        {
            return StorageOf("alice@example.com", "alice-pass");
        }

        /// <summary>The root at <paramref name="index"/>: 0 "My Storage", 1 "Shared Storage".</summary>
        static FSFolderObjectDTO Root(Storage storage, int index)
        {
            // Reloads the tree on every call, so a root taken after a share or a change reflects
            // the server's current state.
            storage.GetStorageTree();
            // Index 0 is the user's own storage and index 1 the storage shared with the user, as
            // the Root summary states.
            return (FSFolderObjectDTO) storage.arrlstStorageTree[index];
        }

        static FSFolderObjectDTO FolderIn(Storage storage, FSFolderObjectDTO parent, string name)
        {
            // GetSelectedNodeContent returns a list whose element 0 holds the folders and element
            // 1 the files. SingleOrDefault gives null when no entry has the name, which is how
            // tests assert removal, and throws if two entries share it.
            return ((ArrayList) storage.GetSelectedNodeContent(parent)[0]).Cast<FSFolderObjectDTO>().SingleOrDefault(x => x.FolderName == name);
        }

        static FSFileObjectDTO FileIn(Storage storage, FSFolderObjectDTO parent, string name)
        {
            return ((ArrayList) storage.GetSelectedNodeContent(parent)[1]).Cast<FSFileObjectDTO>().SingleOrDefault(x => x.FileName == name);
        }

        /// <summary>As NewFolder_Click: [parent, name], then NewFolder.</summary>
        static FSFolderObjectDTO NewFolder(Storage storage, FSFolderObjectDTO parent, string name)
        {
            // The parameter list is static and shared by every Storage instance. Each call must
            // therefore be directly preceded by setting it, and its order must match what the
            // operation reads.
            Storage.arrlstParameters = new ArrayList { parent, name };
            storage.NewFolder();
            // The folder is read back from a fresh listing because NewFolder does not return the
            // created object.
            return FolderIn(storage, parent, name);
        }

        /// <summary>As btnUnlock_Click keeps the password under the folder's name.</summary>
        static void Unlock(Storage storage, string name, string password)
        {
            // Adds the password to this instance's PasswordList under the folder's name. A later
            // listing of the protected folder on the same Storage uses it.
            Storage.ProtectedFolderPassword unlock = new Storage.ProtectedFolderPassword();
            unlock.NodeName = name;
            unlock.NodePassword = password;
            unlock.status = 1;
            storage.PasswordList.Add(unlock);
        }

        /// <summary>As StartAddingFileOrFolder uploads files, with its progress bar and status sub-item.</summary>
        static bool Upload(Storage storage, FSFolderObjectDTO folder, params string[] paths)
        {
            // AddFile takes everything by ref, so each argument is held in a local first. The
            // progress bar and status sub-item exist only to receive updates.
            ArrayList files = new ArrayList(paths.Select(x => new FileInfo(x)).ToList());
            ProgressBar bar = new ProgressBar();
            ListViewItem.ListViewSubItem status = new ListViewItem.ListViewSubItem();
            return storage.AddFile(ref folder, ref files, ref bar, ref status);
        }

        string LocalFile(string name, int size)
        {
            // Each file gets its own folder, so two uploads named "data.bin" in different tests
            // never overwrite each other. Seeding Random with the size keeps the bytes repeatable.
            string folder = Directory.CreateDirectory(Path.Combine(fixture.Folder, "local-" + Guid.NewGuid().ToString("N"))).FullName;
            byte[] bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void UploadedFileDownloadsWithEqualBytes()
        {
            Storage storage = Alice();
            FSFolderObjectDTO folder = NewFolder(storage, Root(storage, 0), "Up " + Guid.NewGuid().ToString("N"));
            // 200003 bytes gives a larger upload than the other tests, which use small files.
            string path = LocalFile("data.bin", 200003);
            Assert.True(Upload(storage, folder, path));

            // The download takes a list of file DTOs as read from the folder listing, and writes
            // each file by name into the target folder.
            ArrayList objects = new ArrayList { FileIn(storage, folder, "data.bin") };
            string target = Directory.CreateDirectory(Path.Combine(fixture.Folder, "down-" + Guid.NewGuid().ToString("N"))).FullName;
            ProgressBar bar = new ProgressBar();
            ListViewItem.ListViewSubItem status = new ListViewItem.ListViewSubItem();
            storage.RecievePkgFromStorage(ref objects, target, ref bar, ref status, null);

            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(Path.Combine(target, "data.bin")));
        }

        [Fact]
        public void DuplicatedFileIsListedBesideTheOriginal()
        {
            Storage storage = Alice();
            FSFolderObjectDTO folder = NewFolder(storage, Root(storage, 0), "Dup " + Guid.NewGuid().ToString("N"));
            Assert.True(Upload(storage, folder, LocalFile("data.bin", 3000)));

            // As Duplicate_Click: the DTO renamed "Copy of" + its name, then [files, folder].
            FSFileObjectDTO file = FileIn(storage, folder, "data.bin");
            // The name is joined without a space: "Copy of" + "data.bin" gives "Copy ofdata.bin",
            // and the copy is looked up by that name below.
            file.FileName = "Copy of" + file.FileName;
            Storage.arrlstParameters = new ArrayList { new ArrayList { file }, folder };
            storage.DuplicateItem();

            Assert.NotNull(FileIn(storage, folder, "data.bin"));
            // The original must still be listed, and the copy must have the same 3000-byte size.
            Assert.Equal(3000, FileIn(storage, folder, "Copy ofdata.bin").FileSize);
        }

        [Fact]
        public void NewFolderIsRenamedThenDeleted_ANameWithStarIsRefused()
        {
            Storage storage = Alice();
            FSFolderObjectDTO root = Root(storage, 0);
            string name = "New " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = NewFolder(storage, root, name);
            Assert.NotNull(folder);

            // Rename takes [item, new name, parent]. A name containing '*' must be refused,
            // leaving the folder listed under its old name.
            Storage.arrlstParameters = new ArrayList { folder, "a*b", root };
            storage.RenameFile();
            Assert.NotNull(FolderIn(storage, root, name));

            Storage.arrlstParameters = new ArrayList { folder, name + " renamed", root };
            // The folder DTO from before the refused rename is reused. It is then read again under
            // its new name, and the old name must be gone.
            storage.RenameFile();
            folder = FolderIn(storage, root, name + " renamed");
            Assert.NotNull(folder);
            Assert.Null(FolderIn(storage, root, name));

            // Delete takes a list of items and the parent, so several items could be removed in
            // one call.
            Storage.arrlstParameters = new ArrayList { new ArrayList { folder }, root };
            Assert.True(storage.DeleteFile());
            Assert.Null(FolderIn(storage, root, name + " renamed"));
        }

        [Fact]
        public void SharedFolderIsListedForTheSecondUserUntilUnshared()
        {
            Storage alice = Alice();
            FSFolderObjectDTO root = Root(alice, 0);
            string name = "Shared " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = NewFolder(alice, root, name);
            Storage bob = StorageOf("bob@example.com", "bob-pass");

            // As frmShare adds a share: [fsoId, name, writable, recipients, parent].
            Storage.arrlstParameters = new ArrayList { folder.FsoId, "Team", true, new ArrayList { "bob@example.com" }, root };
            alice.ShareItem();
            Assert.NotNull(FolderIn(bob, Root(bob, 1), name));

            // The share id is read from a fresh listing, because the folder DTO taken before
            // sharing does not carry it. GetShare then fills alice.share.
            Storage.arrlstParameters = new ArrayList { FolderIn(alice, root, name).ShareId };
            alice.GetShare();
            Assert.Equal("Team", alice.share.Name);
            Assert.Contains("bob@example.com", alice.share.ShareParticipants.Cast<object>().Select(x => x.ToString()));

            // RemoveShare takes the folder's id, not the share id. Afterwards the folder must no
            // longer appear under the recipient's shared root.
            Storage.arrlstParameters = new ArrayList { folder.FsoId, root };
            alice.RemoveShare();
            Assert.Null(FolderIn(bob, Root(bob, 1), name));
        }

        [Fact]
        public void EditedShareTakesItsNewNameAndDropsARemovedParticipant()
        {
            Storage alice = Alice();
            FSFolderObjectDTO root = Root(alice, 0);
            string name = "Edited " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = NewFolder(alice, root, name);
            Storage.arrlstParameters = new ArrayList { folder.FsoId, "Team", true, new ArrayList { "bob@example.com" }, root };
            alice.ShareItem();

            // As frmShare.populate reads the share and its OK button edits it:
            // [shareId, name, writable, recipients, parent].
            Storage.arrlstParameters = new ArrayList { FolderIn(alice, root, name).ShareId };
            alice.GetShare();
            long shareId = alice.share.ShareId;
            // Editing replaces the participant list, so naming only another user drops the first
            // one. The share is also renamed and made read-only.
            Storage.arrlstParameters = new ArrayList { shareId, "Team renamed", false, new ArrayList { "carol@example.com" }, root };
            alice.EditShare();

            Storage bob = StorageOf("bob@example.com", "bob-pass");
            // A new Storage for the dropped participant shows the folder is gone from their shared
            // root. The share is read again to confirm the new name.
            Assert.Null(FolderIn(bob, Root(bob, 1), name));
            Storage.arrlstParameters = new ArrayList { shareId };
            alice.GetShare();
            Assert.Equal("Team renamed", alice.share.Name);
        }

        [Fact]
        public void FolderPasswordIsAddedValidatedAndRemoved()
        {
            Storage storage = Alice();
            FSFolderObjectDTO root = Root(storage, 0);
            string name = "Locked " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = NewFolder(storage, root, name);

            // The added password must show as ProtectedFolder in a fresh listing.
            Storage.arrlstParameters = new ArrayList { folder, "secret" };
            storage.AddPassword();
            Assert.True(FolderIn(storage, root, name).ProtectedFolder);

            Storage.arrlstParameters = new ArrayList { folder, "wrong" };
            // Validation must fail for a wrong password and succeed for the right one.
            Assert.False(storage.ValidatePassword());
            Storage.arrlstParameters = new ArrayList { folder, "secret" };
            Assert.True(storage.ValidatePassword());

            Storage.arrlstParameters = new ArrayList { folder, "wrong" };
            // A wrong password must not remove protection. The folder stays protected until the
            // right password is given.
            Assert.False(storage.RemovePassword());
            Assert.True(FolderIn(storage, root, name).ProtectedFolder);
            Storage.arrlstParameters = new ArrayList { folder, "secret" };
            Assert.True(storage.RemovePassword());
            Assert.False(FolderIn(storage, root, name).ProtectedFolder);
        }

        [Fact]
        public void ChangedFolderPasswordReplacesTheOldOne()
        {
            Storage storage = Alice();
            FSFolderObjectDTO folder = NewFolder(storage, Root(storage, 0), "Change " + Guid.NewGuid().ToString("N"));
            Storage.arrlstParameters = new ArrayList { folder, "old" };
            storage.AddPassword();

            // As changePassword_Click: [folder, current password, new password].
            Storage.arrlstParameters = new ArrayList { folder, "old", "new" };
            Assert.True(storage.ChangePassword());

            Storage.arrlstParameters = new ArrayList { folder, "old" };
            Assert.False(storage.ValidatePassword());
            Storage.arrlstParameters = new ArrayList { folder, "new" };
            Assert.True(storage.ValidatePassword());
        }

        [Fact]
        public void ProtectedFolderIsListedWithItsUnlockPassword()
        {
            Storage storage = Alice();
            FSFolderObjectDTO root = Root(storage, 0);
            string name = "Protected " + Guid.NewGuid().ToString("N");
            FSFolderObjectDTO folder = NewFolder(storage, root, name);
            // The file is uploaded before the password is added, so it already exists inside the
            // protected folder.
            Assert.True(Upload(storage, folder, LocalFile("inside.bin", 500)));
            Storage.arrlstParameters = new ArrayList { folder, "secret" };
            storage.AddPassword();

            Unlock(storage, name, "secret");

            // With the password recorded under the folder's name, listing the folder must show the
            // uploaded file.
            Assert.NotNull(FileIn(storage, FolderIn(storage, root, name), "inside.bin"));
        }

        [Fact]
        public void SortByNameListsFoldersThenFilesEachInOrder()
        {
            ListView list = new ListView();
            new Form().Controls.Add(list);
            // Reading Handle creates the list's window inside its form, as the list has when the
            // control is shown.
            IntPtr handle = list.Handle;
            // As uctlStorage lists a folder: its folders (image 1) first, then its files (image 4).
            string[] names = { "d7", "d2", "d9", "d4", "d1", "f8", "f3", "f6", "f1", "f9", "f4", "f2", "f7", "f5", "f0", "f11", "f13", "f12", "f10", "f14" };
            foreach (string name in names)
                list.Items.Add(new ListViewItem(new[] { name, "", "" }, name[0] == 'd' ? 1 : 4));

            // As listView1_ColumnClick on column 0: one sort, then one with FirstTime set.
            StorageListviewColSorting sorter = new StorageListviewColSorting();
            sorter.SortColumn = 0;
            sorter.Order = SortOrder.Ascending;
            list.ListViewItemSorter = sorter;
            list.Sort();
            StorageListviewColSorting.FirstTime = true;
            list.Sort();
            // FirstTime is static, so it is reset here to keep it from changing later sorts.
            StorageListviewColSorting.FirstTime = false;

            // The expected order is plain string order within each group, not numeric order: the
            // files run f0, f1, f10, f11, f12, f13, f14, f2, f3 and so on up to f9.
            Assert.Equal(names.Where(x => x[0] == 'd').OrderBy(x => x).Concat(names.Where(x => x[0] == 'f').OrderBy(x => x)), list.Items.Cast<ListViewItem>().Select(x => x.Text));
        }

        [Fact]
        public void FirstOfTwoUnlockedFoldersGetsItsButtonsWhenClicked()
        {
            Storage storage = Alice();
            FSFolderObjectDTO root = Root(storage, 0);
            string[] names = { "Unlocked A " + Guid.NewGuid().ToString("N"), "Unlocked B " + Guid.NewGuid().ToString("N") };
            foreach (string name in names)
            {
                // Both folders are created, protected and unlocked with the same password, so
                // neither should be treated differently when clicked.
                Storage.arrlstParameters = new ArrayList { NewFolder(storage, root, name), "secret" };
                storage.AddPassword();
                Unlock(storage, name, "secret");
            }
            using (uctlStorage control = new uctlStorage())
            {
                control.objStorage = storage;
                // The control is given a selected tree node tagged with the root, standing for the
                // folder whose content is listed.
                control.tvStorage.SelectedNode = control.tvStorage.Nodes.Add("My Storage");
                control.tvStorage.SelectedNode.Tag = root;
                // Reading Handle creates the list view's window before items are added and
                // selected.
                IntPtr handle = control.listView1.Handle;
                // Protected folders are listed with image 6; the first is clicked.
                foreach (string name in names)
                    control.listView1.Items.Add(name, 6);
                // Only the first folder is selected before the click handler runs.
                control.listView1.Items[0].Selected = true;
                // The private mouse-click handler is invoked with a single left click at (0, 0),
                // as the list would raise it.
                typeof(uctlStorage).GetMethod("listView1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { control.listView1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

                // The private Retrieve menu item must be enabled for the clicked unlocked folder.
                Assert.True(((ToolStripItem) typeof(uctlStorage).GetField("Retrieve", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Enabled);
            }
        }

        [Fact]
        public void FilesSentFromStorageReachTheOtherInbox()
        {
            Storage storage = Alice();
            FSFolderObjectDTO folder = NewFolder(storage, Root(storage, 0), "Send " + Guid.NewGuid().ToString("N"));
            Assert.True(Upload(storage, folder, LocalFile("one.bin", 1000), LocalFile("two.bin", 2000)));
            string package = "From storage " + Guid.NewGuid().ToString("N");

            ArrayList objects = new ArrayList { FileIn(storage, folder, "one.bin"), FileIn(storage, folder, "two.bin") };
            // Sends the two stored files to one recipient as a package named with a GUID. The call
            // must report success.
            Assert.True(storage.SendStoragePackage(package, new ArrayList { "bob@example.com" }, "two files", objects));

            LCTransferAPI bob = new LCTransferAPI(fixture.Url, "bob@example.com", "bob-pass", "ORG-1", null, null, "", 0, new ProductVersionDTO(7, "3.6.1"));
            LCInboxDTO entry = bob.Inbox.Cast<LCInboxDTO>().Single(x => x.PackageName == package);
            Assert.Equal("alice@example.com", entry.Sender);
            // The inbox entry must name the sender and list both files. The names are sorted
            // because the test does not rely on the order the server returns.
            Assert.Equal(new[] { "one.bin", "two.bin" }, entry.Files.Cast<object>().Select(x => x.ToString()).OrderBy(x => x));
        }
    }
}
