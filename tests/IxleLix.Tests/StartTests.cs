/*
 * Two tests drive the start form on the shared forms thread through TestEnv.Run, which clicks
 * buttons by field name and collects message box texts. The first checks that starting loads the
 * stores, creates the work and result folders, and makes each job button ask for a sign-in. The
 * second enters login details in Setup, reads them back encrypted after reloading parameters, and
 * confirms the service refuses them. It then blanks the user name, since the home folder is
 * emptied only once per run and later tests would otherwise see it.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheStoresAndMakesTheFolders()
        {
            TestEnv.Run(() =>
            {
                StartForm start = new StartForm();
                start.Show();
                Application.DoEvents();
                // The collected message texts become the failure text, so an error box raised
                // while loading shows up in the test output.
                Assert.True(start.Visible, string.Join(" | ", TestEnv.Messages));
                Assert.NotNull(Hlp.Parameters);
                Assert.NotNull(Hlp.Profiles);
                Assert.NotNull(Hlp.Jobs);
                Assert.NotNull(Hlp.Mailmark);
                Assert.True(Directory.Exists(Hlp.WorkFilesFolder));
                Assert.True(Directory.Exists(Hlp.ResultFilesFolder));
                Assert.EndsWith("IxleLix/ResultFiles", Hlp.ResultFilesFolder.Replace('\\', '/'));

                // Without a sign-in every job button sends the user to Setup.
                foreach (string button in new[] { "cmdOpenMailsort", "cmdOpenMailsortExistingJob", "cmdOpenMailmark",
                    "cmdOpenMailmarkExistingJob", "cmdGenerateBarodes", "cmdManageManifest", "cmdExternalFileImport" })
                {
                    // Cleared for each button so the assert sees only the message that one click
                    // raised.
                    TestEnv.Messages.Clear();
                    TestEnv.Click(start, button);
                    Assert.Equal(new[] { "Login issue: Please click Setup to register or enter your login details" }, TestEnv.Messages);
                }
                start.Close();
            });
        }

        [Fact]
        public void SetupSavesLoginDetailsThatTheNextStartReads()
        {
            TestEnv.Run(() =>
            {
                StartForm start = new StartForm();
                start.Show();
                TestEnv.Click(start, "cmdSetup");
                // OpenForm returns the last open Setup, which is the one cmdSetup just showed.
                Setup setup = TestEnv.OpenForm<Setup>();
                TestEnv.Get<TextBox>(setup, "txtMsoUserName").Text = "ixle.user";
                TestEnv.Get<TextBox>(setup, "txtMsoPassword").Text = "secret pw";
                TestEnv.Click(setup, "cmdOK");
                Assert.False(setup.Visible);
                start.Close();

                // The next start reads them back as CheckLogin does.
                Hlp.InitParameters();
                // The key is stored encrypted, so the lookup passes the encrypted key name; the
                // value is encrypted too, as the next asserts check.
                string stored = Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("UserName"), "");
                Assert.NotEqual("ixle.user", stored);
                Assert.Equal("ixle.user", Encrypter.Decrypt(stored));
                Assert.Equal("secret pw", Encrypter.Decrypt(Hlp.Parameters.GetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("Password"), "")));
                // The sign-in is refused by the back-end service, not lost to a network error.
                Assert.Equal("Error: Login details not recognised...", Hlp.MsoWS.Login("ixle.user", "secret pw").Message);
                Assert.False(Hlp.MsoWS.LoggedIn);

                // No login left behind for the other tests' Setup to try.
                Hlp.Parameters.SetItemValue(Hlp.MsoWS.AppGroup, Hlp.MsoWS.AppName, Encrypter.Encrypt("UserName"), "");
                // Saving writes the blank user name out, so parameters reloaded in later tests
                // find no login.
                Hlp.Parameters.Save(true);
            });
        }
    }
}
