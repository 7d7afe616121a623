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
                    UKMail_Parameters1 p1 = OpenParameters1();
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

                    // 10 addresses in each of the three areas, in containers of at most 4: 4, 4 and 2 each.
                    string[] import = File.ReadAllLines(Path.Combine(folder, "ukmail_import_file.txt"));
                    Assert.Equal(9, import.Length);
                    Assert.All(import, line => Assert.Equal("K123456789", line.Substring(26, 10)));
                    Assert.All(import, line => Assert.Equal(DateTime.Today.AddDays(2).ToString("ddMMyyyy"), line.Substring(96, 8)));
                    Assert.Equal(new[] { 4, 4, 2, 4, 4, 2, 4, 4, 2 }, import.Select(line => int.Parse(line.Substring(10, 5))));

                    string[] original = File.ReadAllLines(Path.Combine(TestEnv.DataFolder, "addresses.csv"));
                    string[] addresses = File.ReadAllLines(Path.Combine(folder, "ukmail_addresses.csv"));
                    Assert.Equal("LineNo,ContainerCode,SelectionCode,Zone,ZonalOptimisationRef,StopMarker,MatchCode,DPS,AltRef," + original[0], addresses[0]);
                    string[][] rows = addresses.Skip(1).Select(line => line.Split(new[] { ',' }, 10)).ToArray();
                    Assert.Equal(original.Skip(1).OrderBy(row => row), rows.Select(row => row[9]).OrderBy(row => row));
                    foreach (string[] row in rows)
                    {
                        // The container of each address is a line of the import file, with its selection and zonal reference.
                        string container = import.Single(line => line.Substring(56, 20).TrimEnd() == row[1]);
                        Assert.Equal(container.Substring(0, 10).TrimEnd(), row[2]);
                        Assert.Equal(container.Substring(234, 1), row[4]);
                    }
                    status.Close();
                }
                finally { Hlp.CustomerID = 0; Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        [Fact]
        public void NonNumericWeightIsRefusedWithTheFormsMessage()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Hlp.CustomerID = 423;
                Hlp.MsoWS.AllowMailsort = true;
                try
                {
                    UKMail_Parameters1 p1 = OpenParameters1();
                    TestEnv.Get<TextBox>(p1, "txtItemWeight").Text = "2O";
                    TestEnv.Get<TextBox>(p1, "txtJobReference").Text = "UKM WEIGHT";
                    TestEnv.Click(p1, "cmdNext");
                    Assert.Equal("Error: Item weight must be a number between 1 and 100", TestEnv.Get<Label>(p1, "lblErrorMsg").Text);
                    Assert.True(p1.Visible);
                    p1.Close();
                }
                finally { Hlp.CustomerID = 0; Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        /// <summary>
        /// A new profile through Mailsort_Service's UK Mail tab, service code 813 (Access 1400 Letters).
        /// </summary>
        private static UKMail_Parameters1 OpenParameters1()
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
            return TestEnv.OpenForm<UKMail_Parameters1>();
        }
    }
}
