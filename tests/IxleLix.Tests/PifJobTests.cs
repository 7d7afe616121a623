using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// The jobs on the PIF files: PIF Data Setup's import (StartForm → Setup → PIF_Import) into the
    /// per-letter databases of the Access engine's stand-in, and a DPS job matched against them on
    /// this machine. The PIF set under data/pif covers the OX, CB and YO addresses of
    /// addresses.csv but for Dave Dixon's.
    /// </summary>
    public class PifJobTests
    {
        [Fact]
        public void PifDataSetupImportsThePifSetIntoLetterDatabases()
        {
            TestEnv.Run(() =>
            {
                int seen = TestEnv.Messages.Count;
                Import();
                Assert.Contains("PIF Import: PIF Import Complete...", TestEnv.Messages.Skip(seen));
                foreach (string letter in new[] { "o", "c", "y" })
                    Assert.True(File.Exists(Path.Combine(Hlp.PifFolder, "pif_" + letter + ".accdb")), letter);
                Assert.Equal(3, Directory.GetFiles(Hlp.PifFolder).Length);
            });
        }

        /// <summary>
        /// A new user's Mailmark job (service 122) on addresses without a DPS column, after the
        /// import: each address takes the DPS and check digit of its PIF line, the address the PIF
        /// set does not hold the code's default (9Z and the computed check digit), and addresses.csv
        /// carries the DPS.
        /// </summary>
        [Fact]
        public void DpsJobMatchesItsAddressesAgainstTheImportedPifSet()
        {
            TestEnv.Run(() =>
            {
                Import();
                Assert.Equal("N", Hlp.Parameters.GetItemValue("Application", "Parameters", "RunDpsOnline"));
                Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = true;
                Dictionary<string, string> matched;
                try
                {
                    Hlp.PifIndex = null;
                    Mailsort_Status status = MailsortJobTests.NewJob(122, "DPS LOCAL", null);
                    matched = TestEnv.Get<MailsortProcessing>(status, "process").MailsortRecords.Skip(1).ToDictionary(r => r.AddressName, r => r.DPS + r.CheckDigit);
                    status.Close();
                }
                finally { Hlp.MsoWS.AllowMailsort = Hlp.MsoWS.AllowMailmark = Hlp.MsoWS.AllowBarcoding = false; }

                Assert.Equal(30, matched.Count);
                Assert.Equal("1AT", matched["Alice Archer"]);
                Assert.Equal("2EQ", matched["Ben Baker"]);
                Assert.Equal("2AL", matched["Liam Long"]);
                Assert.Equal("3GA", matched["Xavier Young"]);
                Assert.Equal("3QH", matched["Cath Clark"]);
                Assert.Equal("9Z" + Hlp.GetCheckDigit("YO310BN9Z"), matched["Dave Dixon"]);

                string[] lines = File.ReadAllLines(Path.Combine(Hlp.ResultFilesFolder, Hlp.JobID, "mailsort", "addresses.csv")).Where(l => l.Trim() != "").ToArray();
                string[] header = Hlp.SplitSpecial(lines[0], ",");
                int name = System.Array.IndexOf(header, "Name");
                int dps = System.Array.IndexOf(header, "DPS");
                Assert.Equal(30, lines.Length - 1);
                foreach (string[] f in lines.Skip(1).Select(l => Hlp.SplitSpecial(l, ",")))
                    Assert.Equal(matched[f[name]].Substring(0, 2), f[dps]);
            });
        }

        /// <summary>
        /// The rules that pick an address's delivery point among its postcode's PIF rows: the
        /// building number, a flat by its number, a house name as a whole, the second address line
        /// when the first names no delivery point, and nothing when none fits.
        /// </summary>
        [Fact]
        public void DpsIsPickedByNumberFlatNameOrSecondLine()
        {
            TestEnv.Run(() =>
            {
                TestEnv.InitLikeStartForm();
                PifRecords rows = new PifRecords
                {
                    new PifRecord { Displaytext = "14", Dps = "1A", Checkdigit = "Z" },
                    new PifRecord { Displaytext = "FLAT 2, 16", Add1 = "FLAT 2", Add2 = "16", Dps = "3A", Checkdigit = "X" },
                    new PifRecord { Displaytext = "ROSE COTTAGE", Dps = "4B", Checkdigit = "Y" }
                };
                string[] cases = { "14 High Street||1AZ", "Flat 2|16 High Street|3AX", "Rose Cottage||4BY", "Acme Ltd|14 High Street|1AZ", "9 High Street||" };
                foreach (string[] c in cases.Select(x => x.Split('|')))
                {
                    string dps = "", checkDigit = "";
                    rows.GetDps(new MailsortRecord { AddressLine1 = c[0], AddressLine2 = c[1] }, ref dps, ref checkDigit);
                    Assert.Equal(c[2], dps + checkDigit);
                }
            });
        }

        /// <summary>
        /// Setup → PIF Data Setup as a new user has it (no matching setting stored yet), the PIF set
        /// imported behind the licence check, then Setup's OK.
        /// </summary>
        internal static void Import()
        {
            MailsortJobTests.Start();
            Modal.Reset();
            StartForm start = new StartForm();
            start.Show();
            Hlp.Parameters.SetItemValue("Application", "Parameters", "RunDpsOnline", "");
            Modal.Click(start, "cmdSetup");
            Setup setup = TestEnv.OpenForm<Setup>();
            Modal.Click(setup, "cmdOpenPIF_Import");
            PIF_Import pif = TestEnv.OpenForm<PIF_Import>();
            Assert.False(TestEnv.Get<Button>(pif, "cmdStartImport").Enabled);
            // The set's second part is picked in the file dialog: the import takes all five parts.
            Modal.OnShown(typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), dialog =>
            {
                OpenFileDialog files = TestEnv.Get<OpenFileDialog>(pif, "openFileDialog1");
                Control Part(string name) => (Control)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files);
                Part("fileNameComboBox").Text = Path.Combine(TestEnv.DataFolder, "pif", "pif.c02");
                ((Button)Part("openSaveButton")).PerformClick();
            });
            Modal.Click(pif, "cmdOpenFileDialog");
            Hlp.MsoWS.AllowBarcoding = true;
            try
            {
                Modal.Answer("Start PIF Import?", DialogResult.Yes);
                Modal.Click(pif, "cmdStartImport");
            }
            finally { Hlp.MsoWS.AllowBarcoding = false; }
            Modal.Click(setup, "cmdOK");
            start.Close();
        }
    }
}
