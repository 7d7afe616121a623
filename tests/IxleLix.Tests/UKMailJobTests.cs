using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    public class UKMailJobTests
    {
        [Fact]
        public void UKMailJobWritesTheUKMailFiles()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Hlp.CustomerID = 423;
                Hlp.MsoWS.AllowMailsort = true;
                try
                {
                    Mailsort_Profile profile = new Mailsort_Profile { DefaultService = 243 };
                    profile.Show();
                    TestEnv.Get<TextBox>(profile, "txtProfileName").Text = "UK Mail profile";
                    TestEnv.Click(profile, "cmdNewProfile");
                    TestEnv.Click(profile, "cmdNext");
                    Mailsort_Service service = TestEnv.OpenForm<Mailsort_Service>();
                    ListView codes = TestEnv.Get<ListView>(service, "lstSelectUKMail");
                    TestEnv.Get<TabControl>(service, "tabControl1").SelectTab("tabUKMail");
                    Application.DoEvents();
                    codes.Items.Cast<ListViewItem>().First(i => i.Text == "813").Selected = true;
                    TestEnv.Click(service, "cmdUKMail");

                    UKMail_Parameters1 p1 = TestEnv.OpenForm<UKMail_Parameters1>();
                    TestEnv.Get<TextBox>(p1, "txtItemWeight").Text = "20";
                    TestEnv.Get<TextBox>(p1, "txtJobReference").Text = "UKM JOB";
                    TestEnv.Get<TextBox>(p1, "txtMaxContainerSize").Text = "4";
                    TestEnv.Click(p1, "cmdNext");

                    UKMail_Parameters2 p2 = TestEnv.OpenForm<UKMail_Parameters2>();
                    TestEnv.Get<TextBox>(p2, "txtUKMailAccountNumber").Text = "K123456789";
                    TestEnv.Get<TextBox>(p2, "txtCollectionDate").Text = DateTime.Today.AddDays(2).ToString("dd/MM/yyyy");
                    TestEnv.Get<TextBox>(p2, "txtAccountName").Text = "Ixle Ltd";
                    TestEnv.Get<TextBox>(p2, "txtPosterName").Text = "Ixle Ltd";
                    TestEnv.Get<TextBox>(p2, "txtPosterAddressLine1").Text = "1 High Street";
                    TestEnv.Get<TextBox>(p2, "txtPosterPostcode").Text = "OX1 1AA";
                    TestEnv.Click(p2, "cmdNext");

                    Mailsort_Datafile datafile = TestEnv.OpenForm<Mailsort_Datafile>();
                    TestEnv.Get<TextBox>(datafile, "txtFileName").Text = Path.Combine(TestEnv.DataFolder, "addresses.csv");
                    TestEnv.Click(datafile, "cmdNext");

                    Mailsort_Status status = TestEnv.OpenForm<Mailsort_Status>();
                    TestEnv.WaitFor(() => TestEnv.Get<Button>(status, "cmdNext").Enabled, 120);
                    string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                    foreach (string file in new[] { "ukmail_import_file.txt", "ukmail_item_level.csv", "ukmail_addresses.csv", "report_cpr.htm" })
                        Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing: " + string.Join(" | ", TestEnv.Messages));
                    Assert.Contains("K123456789", File.ReadAllText(Path.Combine(folder, "ukmail_import_file.txt")));
                    status.Close();
                }
                finally { Hlp.CustomerID = 0; Hlp.MsoWS.AllowMailsort = false; }
            });
        }
    }
}
