using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZXing;

namespace IxleLix.Tests
{
    /// <summary>
    /// The job "Generate Barcodes": a finished Mailmark Mailsort job through
    /// Dialog_SupplyChain_Select → Dialog_Barcode_Job_Select → Mailmark_Job, begun behind the
    /// licence check as StartForm does, in supply chain 1000001 of the eMHS stand-in.
    /// </summary>
    public class BarcodeJobTests
    {
        private const string Chain = "1000001";

        [Fact]
        public void MailmarkJobWritesItemDataBarcodeImagesThatDecodeAndLabels()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                StartForm start = new StartForm();
                start.Show();
                Modal.Click(start, "cmdSetup");
                Setup setup = TestEnv.OpenForm<Setup>();
                Modal.Click(setup, "cmdMailmarkSetup");
                Mailmark_Setup mm = TestEnv.OpenForm<Mailmark_Setup>();
                TestEnv.Get<ComboBox>(mm, "cboUseEnvironment").Text = "Test";
                TestEnv.Get<TextBox>(mm, "txtEMHSTestUrl").Text = "http://127.0.0.1:8733/emhs";
                TestEnv.Get<TextBox>(mm, "txtEMHSTestUserName").Text = "ixlelix-emhs";
                TestEnv.Get<TextBox>(mm, "txtEMHSTestPassword").Text = "StandIn-8733";
                TestEnv.Get<TextBox>(mm, "txtEMHSTestParticipantID").Text = "9000123";
                TestEnv.Get<CheckBox>(mm, "chkRunBarcodeImagesOnline").Checked = false;
                Modal.Click(mm, "cmdOK");
                Modal.Click(setup, "cmdCancel");
                start.Close();

                Hlp.MsoWS.AllowMailsort = true;
                Hlp.MsoWS.AllowMailmark = true;
                Mailsort_Status status = null;
                Mailmark_Job job = null;
                try
                {
                    status = MailsortJobTests.NewJob(122, "MMK JOB", null);
                    string jobID = Hlp.JobID;
                    Assert.Equal("10", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));

                    // What StartForm's "Generate Barcodes" does after the licence check.
                    Modal.Answer("Refresh list of Supply Chain", DialogResult.Yes);
                    Modal.OnShown<Dialog_SupplyChain_Select>(d =>
                    {
                        Modal.Click(d, "cmdRefresh");
                        Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), Chain);
                        Modal.Click(d, "cmdOK");
                    });
                    Dialog_SupplyChain_Select select = new Dialog_SupplyChain_Select();
                    Assert.Equal(DialogResult.OK, select.ShowDialog());
                    Assert.Equal(Chain, Hlp.DialogMessage);

                    Modal.Answer("This job is not allocated to the supply chain", DialogResult.Yes);
                    Modal.OnShown<Dialog_Barcode_Job_Select>(d =>
                    {
                        TestEnv.Get<RadioButton>(d, "radioJobsAll").PerformClick();
                        Hlp.SetListViewValue(TestEnv.Get<ListView>(d, "lstSelect"), jobID);
                        Modal.Click(d, "cmdOK");
                    });
                    Dialog_Barcode_Job_Select jobSelect = new Dialog_Barcode_Job_Select { SupplyChainID = Hlp.DialogMessage };
                    Assert.Equal(DialogResult.OK, jobSelect.ShowDialog());
                    Assert.Equal(jobID, jobSelect.DialogResultValue);

                    Parameter chain = Hlp.Mailmark.SupplyChainIDList.GetParameter("Test", Chain);
                    long next = chain.GetItemValueLong("NextItemID");
                    job = new Mailmark_Job { PreviousFormName = "StartForm", SupplyChainID = select.SupplyChainID, UseEnvironment = select.UseEnvironment, JobID = jobSelect.DialogResultValue };
                    job.Show();
                    TestEnv.Get<CheckBox>(job, "chkProduceBarcodeImages").Checked = true;
                    TestEnv.Get<CheckBox>(job, "chkProduceLabels").Checked = true;
                    int seen = TestEnv.Messages.Count;
                    Modal.Click(job, "cmdProcess");
                    Assert.Contains(TestEnv.Messages.Skip(seen), m => m.EndsWith("Processing complete..."));

                    string folder = Path.Combine(Hlp.ResultFilesFolder, jobID, "mailmark");
                    string[] rows = File.ReadAllLines(Path.Combine(folder, "system", "item_data_" + jobID + ".csv")).Where(l => l.Trim() != "").ToArray();
                    string[] header = Hlp.SplitSpecial(rows[0], ",");
                    List<string[]> items = rows.Skip(1).Select(l => Hlp.SplitSpecial(l, ",")).ToList();
                    Assert.Equal(30, items.Count);
                    Assert.Equal(Enumerable.Range(0, 30).Select(n => (next + n).ToString()), items.Select(i => i[0]));
                    Assert.Equal((next + 30).ToString(), chain.GetItemValue("NextItemID"));

                    int barcode = Array.IndexOf(header, "Barcode");
                    BarcodeReader reader = new BarcodeReader();
                    reader.Options.PureBarcode = true;
                    reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.DATA_MATRIX };
                    foreach (string[] item in new[] { items[0], items[29] })
                    {
                        Assert.NotEqual("", item[barcode]);
                        // Through a stream: Mono hands a file name to libgdiplus as it stands.
                        using (Stream file = File.OpenRead(Path.Combine(folder, "Barcodes", "mailmark_" + item[0] + ".png")))
                        using (Bitmap image = new Bitmap(file))
                        {
                            Assert.Equal(item[barcode], reader.Decode(image)?.Text);
                        }
                    }
                    Assert.True(File.Exists(Path.Combine(folder, "labels.pdf")));
                    Assert.Equal("29", Hlp.Jobs.GetItemValue("Mailmark", jobID, "mmk_job_status_code"));
                }
                finally
                {
                    Hlp.MsoWS.AllowMailsort = false;
                    Hlp.MsoWS.AllowMailmark = false;
                    job?.Close();
                    status?.Close();
                }
            });
        }
    }
}
