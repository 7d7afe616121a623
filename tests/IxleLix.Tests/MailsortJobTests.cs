using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    public class MailsortJobTests
    {
        [Fact]
        public void NewMailsortJobWritesItsResultFiles()
        {
            TestEnv.Run(() =>
            {
                Start();
                Hlp.MsoWS.AllowMailsort = true;
                try
                {
                    NewJob(243, "MSO TEST 1", null);
                    string folder = Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort");
                    foreach (string file in new[] { "report_cpr.htm", "report_cpr.xml", "report_line_listing.htm", "report_line_listing.csv", "addresses.csv", "containers.csv", "labels.pdf" })
                        Assert.True(File.Exists(Path.Combine(folder, file)), file + " missing: " + string.Join(" | ", TestEnv.Messages));
                    string[] addresses = File.ReadAllLines(Path.Combine(folder, "addresses.csv"));
                    Assert.Equal(31, addresses.Length);
                    Assert.Contains("MSO TEST 1", File.ReadAllText(Path.Combine(folder, "report_cpr.htm")));
                    Assert.Equal("MSO TEST 1", Hlp.Jobs.GetItemValue("Mailsort", Hlp.JobID, "job_reference"));
                }
                finally { Hlp.MsoWS.AllowMailsort = false; }
            });
        }

        /// <summary>
        /// Program.Main's setting of the website address, then StartForm_Load's initialisation.
        /// </summary>
        internal static void Start()
        {
            object settings = typeof(Hlp).Assembly.GetType("IxleLix.Properties.Settings").GetProperty("Default").GetValue(null);
            Hlp.UrlIxleLix = (string)settings.GetType().GetProperty("UrlIxleLix").GetValue(settings);
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            TestEnv.InitLikeStartForm();
        }

        private static T Opened<T>() where T : Form
        {
            T form = TestEnv.OpenForm<T>();
            Assert.True(form != null && form.Visible, typeof(T).Name + " not open: " + string.Join(" | ", TestEnv.Messages));
            return form;
        }

        /// <summary>
        /// Drives a new job from Mailsort_Profile to Mailsort_Status and waits until it has processed.
        /// </summary>
        internal static Mailsort_Status NewJob(long defaultService, string reference, string container)
        {
            Mailsort_Profile profile = new Mailsort_Profile { DefaultService = defaultService };
            profile.Show();
            TestEnv.Get<TextBox>(profile, "txtProfileName").Text = "Test profile";
            TestEnv.Click(profile, "cmdNewProfile");
            TestEnv.Click(profile, "cmdNext");

            Mailsort_Service service = Opened<Mailsort_Service>();
            TestEnv.Click(service, "cmdNext");

            Mailsort_Parameters1 p1 = Opened<Mailsort_Parameters1>();
            TestEnv.Get<TextBox>(p1, "txtJobReference").Text = reference;
            TestEnv.Get<CheckBox>(p1, "chkProduceLabels").Checked = true;
            TestEnv.Click(p1, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(p1, "lblErrorMsg").Text);

            Mailsort_Parameters2 p2 = Opened<Mailsort_Parameters2>();
            TestEnv.Get<TextBox>(p2, "txtAccountNumber").Text = "1234567";
            TestEnv.Get<TextBox>(p2, "txtAccountName").Text = "Ixle Mailings";
            TestEnv.Get<TextBox>(p2, "txtPosterName").Text = "Ixle Mailings Ltd";
            TestEnv.Get<TextBox>(p2, "txtPosterAddressLine1").Text = "1 High Street";
            TestEnv.Get<TextBox>(p2, "txtPosterPostcode").Text = "OX1 1AA";
            TestEnv.Click(p2, "cmdAdvancedOptions");
            Assert.Equal("", TestEnv.Get<Label>(p2, "lblErrorMsg").Text);

            Mailsort_Parameters3 p3 = Opened<Mailsort_Parameters3>();
            if (container != null) TestEnv.Get<ComboBox>(p3, "cboContainer").Text = container;
            TestEnv.Click(p3, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(p3, "lblErrorMsg").Text);

            Mailsort_Datafile datafile = Opened<Mailsort_Datafile>();
            TestEnv.Get<TextBox>(datafile, "txtFileName").Text = Path.Combine(TestEnv.DataFolder, "addresses.csv");
            TestEnv.Click(datafile, "cmdNext");
            Assert.Equal("", TestEnv.Get<Label>(datafile, "lblErrorMsg").Text);

            Mailsort_Status status = Opened<Mailsort_Status>();
            TestEnv.WaitFor(() => TestEnv.Get<Button>(status, "cmdNext").Enabled, 120);
            return status;
        }
    }
}
