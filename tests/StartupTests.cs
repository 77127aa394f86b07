/*
 * Drives the add-in through the host's connection callbacks against the local server fixture and
 * checks the toolbar, the saved account and background validation. The constructor reads the
 * settings file beside the add-in assembly, and Dispose writes those bytes back, so an account
 * saved by one test does not reach the next. Start and Stop call the callbacks in host order:
 * connection then startup complete, and begin shutdown then disconnection. Static state on
 * packagemanager and Connect is reset by the tests that assert on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using com.zenrivex.epackage.outlookplugin;
using com.zenrivex.epackage.outlookplugin.businesslayer.objects;
using com.zenrivex.epackage.outlookplugin.config;
using com.zenrivex.epackage.outlookplugin.ui.forms;
using Extensibility;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Tests
{
    /// <summary>
    /// The add-in started in the stand-in Outlook the way the host starts it. Each test puts the
    /// shipped settings file back afterwards.
    /// </summary>
    public class StartupTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture server;
        readonly string settingsFile = Path.Combine(Path.GetDirectoryName(typeof(Connect).Assembly.Location), "LCOutlookPluginConfiguration.config");
        readonly byte[] shippedSettings;

        public StartupTests(ServerFixture server)
        {
            this.server = server;
            shippedSettings = File.ReadAllBytes(settingsFile);
        }

        public void Dispose()
        {
            File.WriteAllBytes(settingsFile, shippedSettings);
        }

        static Connect Start(Outlook.Application outlook)
        {
            Connect addIn = new Connect();
            // The custom argument is passed by ref, so it needs a local array; an empty one is
            // enough.
            Array custom = new object[0];
            addIn.OnConnection(outlook, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            addIn.OnStartupComplete(ref custom);
            return addIn;
        }

        static void Stop(Connect addIn)
        {
            Array custom = new object[0];
            addIn.OnBeginShutdown(ref custom);
            addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        static ToolStrip ZenriVexBar(Outlook.Application outlook)
        {
            // The toolbar is looked up by key among the explorer window's controls, and the cast
            // fails if the add-in did not add a ToolStrip there.
            return (ToolStrip)outlook.ActiveExplorer().Window.Controls["ZenriVex"];
        }

        /// <summary>Types the account into the Account Setup form and presses Done.</summary>
        void SaveThroughAccountSetup(string user, string password)
        {
            // The form gets the services URL through this config, which points it at the fixture
            // server.
            runtimeconfigdata config = new runtimeconfigdata();
            config.WebServiceURL = server.Url;
            formaccountsetup form = new formaccountsetup(ref config);
            form.Show();
            form.Controls.Find("txtUserName", true)[0].Text = user;
            form.Controls.Find("txtPassword", true)[0].Text = password;
            // This key matches the organization key that both fixture accounts carry.
            form.Controls.Find("txtOrgKey", true)[0].Text = "ORG-1";
            ((Button)form.Controls.Find("btnDone", true)[0]).PerformClick();
        }

        [Fact]
        public void StartupBuildsTheToolbarAndThePackageList()
        {
            // Cleared first so the NotNull check proves this startup built the list rather than an
            // earlier test.
            packagemanager.packageList = null;
            Outlook.Application outlook = new Outlook.Application();
            Connect addIn = Start(outlook);
            try
            {
                string[] buttons = ZenriVexBar(outlook).Items.OfType<ToolStripButton>().Select(b => b.Text).ToArray();
                Assert.Equal(new[] { "Account Setup", "Inbox", "Storage", "Sending Status" }, buttons);
                Assert.NotNull(packagemanager.packageList);
            }
            finally
            {
                Stop(addIn);
            }
        }

        [Fact]
        public void SavedAccountIsLoadedAtTheNextStartWithThePasswordDecrypted()
        {
            SaveThroughAccountSetup("alice@example.com", "alice-pass");
            // The password must not appear as plain text in the saved file, yet the next start
            // must recover it, as the reopened form shows below.
            Assert.DoesNotContain("alice-pass", File.ReadAllText(settingsFile));

            Outlook.Application outlook = new Outlook.Application();
            Connect addIn = Start(outlook);
            try
            {
                ZenriVexBar(outlook).Items.OfType<ToolStripButton>().First(b => b.Text == "Account Setup").PerformClick();
                // Last picks the form the button just opened, since the form shown while saving
                // was never closed.
                Form reopened = Application.OpenForms.OfType<formaccountsetup>().Last();
                Assert.Equal("alice@example.com", reopened.Controls.Find("txtUserName", true)[0].Text);
                Assert.Equal("alice-pass", reopened.Controls.Find("txtPassword", true)[0].Text);
                reopened.Close();
            }
            finally
            {
                Stop(addIn);
            }
        }

        [Fact]
        public void StoredGoodAccountIsValidatedInTheBackground()
        {
            SaveThroughAccountSetup("alice@example.com", "alice-pass");
            // Validate is static, so it is reset in case an earlier test left it true.
            Connect.validate = false;
            Connect addIn = Start(new Outlook.Application());
            try
            {
                // Polls up to 100 times at 200 ms, about 20 seconds, for the background check to
                // set the flag.
                for (int i = 0; i < 100 && !Connect.validate; i++)
                    Thread.Sleep(200);
                Assert.True(Connect.validate);
            }
            finally
            {
                Stop(addIn);
            }
        }
    }
}
