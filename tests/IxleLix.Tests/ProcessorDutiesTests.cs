using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using IxleLix.IxleLixWS;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// The Processor's other duties: invoices, the back office's schedule, the USO manager and the
    /// product update, each from the Processor form against the stand-ins.
    /// </summary>
    public class ProcessorDutiesTests
    {
        /// <summary>
        /// An invoice the website raises for an order comes out as a PDF in the invoices folder and
        /// in the order's result files, and is marked printed.
        /// </summary>
        [Fact]
        public void InvoiceRaisedForAnOrderIsMadeUploadedAndMarkedPrinted()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                string pickup;
                long orderID = ProcessorOrderTests.Place(811, "X", out pickup);
                string invoices;
                using (WebServiceSoapClient svc = new WebServiceSoapClient())
                {
                    wsInvoice invoice = new wsInvoice
                    {
                        RecipientNameAddress = "Ixle Mailings Ltd\r\n1 High Street\r\nOXFORD\r\nOX1 1AA",
                        OrderReference = "WEB INV 1",
                        InvoiceDate = DateTime.Today,
                        TotalNet = 5,
                        TotalVAT = 1,
                        InvoiceTotal = 6,
                        InvoiceLines = new[] { new wsInvoiceLine { Description = "Mailmark XML to eManifest", Quantity = "1", UnitPrice = "5.00", Total = "5.00", VAT = "1.00" } }
                    };
                    Assert.True(svc.Processor_InvoiceOrder("website", orderID, invoice).Success);
                    invoices = svc.GetInvoicesPath("website");
                }

                Processor processor = ProcessorJobTests.StartProcessor();
                string invoiceID = GeneralDB.DLookup("InvoiceID", "Invoices", "[OrderID] = " + orderID);
                try { TestEnv.WaitFor(() => GeneralDB.DLookup("Printed", "Invoices", "[InvoiceID] = " + invoiceID) == "Y", 120); }
                finally { processor.Close(); }

                string pdf = Path.Combine(invoices, "invoice_" + invoiceID + ".pdf");
                string text = Path.Combine(Hlp.WorkFilesFolder, "invoice.txt");
                Assert.Equal("Conversion successful", new PdfToHtmlManager().ConvertPdf(pdf, text));
                Assert.Contains("WEB INV 1", File.ReadAllText(text));
                string zip = Path.Combine(Hlp.FolderHosts, "IxleLix", "download", orderID.ToString("0000000") + "_R_" + pickup, orderID.ToString("0000000") + "_resultfiles.zip");
                string unzipped = Path.Combine(Hlp.WorkFilesFolder, "invoice_zip");
                Hlp.DeleteFolder(unzipped);
                Hlp.ZipUnzipFolder(zip, unzipped);
                Assert.True(File.Exists(Path.Combine(unzipped, orderID.ToString("0000000") + "_invoice.pdf")));
            });
        }

        /// <summary>
        /// A Processor that runs the schedule, on an idle poll: the due MSO backup row has the SQL
        /// Server write the database's backup, the day's backup archived with the hour in its name
        /// (at 10, 14 and 18 o'clock only, when the row is marked Success) and the row's next run
        /// moved on past now.
        /// </summary>
        [Fact]
        public void DueBackupRowIsBackedUpArchivedAtItsHoursAndMovedOn()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                Processor processor = ProcessorJobTests.StartProcessor(true);
                try { TestEnv.WaitFor(() => Convert.ToDateTime(GeneralDB.DLookup("NextRun", "Schedule", "[ScheduleID] = 1")) > DateTime.Now, 120); }
                finally { processor.Close(); }

                int weekday = (int)DateTime.Now.DayOfWeek + 1;
                int hour = DateTime.Now.Hour;
                string backups = GeneralDB.GetParameter("Path_Sql_Backup");
                Assert.True(File.Exists(Path.Combine(backups, "IxleLix_" + weekday + ".bak")));
                bool archiveHour = hour == 10 || hour == 14 || hour == 18;
                Assert.Equal(archiveHour, File.Exists(Path.Combine(GeneralDB.GetParameter("Path_Sql_Backup_Archive"), "IxleLix_" + weekday + "_" + hour + ".bak")));
                Assert.Equal(archiveHour ? "Success" : "", GeneralDB.DLookup("Status", "Schedule", "[ScheduleID] = 1"));
            });
        }

        /// <summary>
        /// Processor → USO Manager → Import Access: a USO forward-calendar file lands in the
        /// per-letter fc_ databases copied from the template in the code's USO folder, and the next
        /// week's file adds its delivery points to the same databases.
        /// </summary>
        [Fact]
        public void UsoManagerImportsAForwardCalendarIntoLetterDatabases()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                // The code's USO folders, H:\rawaddress\USO and its CSV Files\Extract, lie under the
                // working folder here, with the template in the first; the import makes the second.
                string uso = Path.Combine(Environment.CurrentDirectory, "H:", "rawaddress", "USO");
                string extract = Path.Combine(uso, "CSV Files", "Extract");
                if (Directory.Exists(extract)) Directory.Delete(extract, true);
                Directory.CreateDirectory(uso);
                File.Copy(Path.Combine(Hlp.CurrentFolder, "templates", "fc_template.accdb"), Path.Combine(uso, "fc_template.accdb"), true);
                string file = Path.Combine(Hlp.WorkFilesFolder, "uso_forward_calendar.csv");
                File.WriteAllLines(file, new[] { "WeekCommencing,14/12/2026", "CB11AP1B,2", "OX11AA1A,1", "OX12AB2E,3", "YO18BA1A,4" });
                string next = Path.Combine(Hlp.WorkFilesFolder, "uso_forward_calendar_2.csv");
                File.WriteAllLines(next, new[] { "WeekCommencing,21/12/2026", "BA11AA1A,5", "OX13AC1A,2" });

                Processor processor = ProcessorJobTests.StartProcessor();
                try
                {
                    Modal.Click(processor, "cmdUSOManager");
                    Processor_USO_DataManager manager = TestEnv.OpenForm<Processor_USO_DataManager>();
                    TestEnv.Get<TextBox>(manager, "txtFileName").Text = file;
                    Modal.Click(manager, "cmdImportAccess");
                    Assert.Equal("5", TestEnv.Get<Label>(manager, "lblRecordCount").Text);
                    TestEnv.Get<TextBox>(manager, "txtFileName").Text = next;
                    Modal.Click(manager, "cmdImportAccess");
                    Assert.Equal("3", TestEnv.Get<Label>(manager, "lblRecordCount").Text);
                    manager.Close();
                }
                finally { processor.Close(); }

                Assert.Equal(new[] { "fc_b.accdb", "fc_c.accdb", "fc_o.accdb", "fc_y.accdb" }, Directory.GetFiles(extract).Select(Path.GetFileName).OrderBy(f => f));
                var reader = new AccessDb(Path.Combine(extract, "fc_o.accdb"), false).GetDataReaderSQL("select DeliveryPoint, Week from ForwardCalendar order by DeliveryPoint");
                Assert.True(reader.Read());
                Assert.Equal("OX11AA1A 1", reader["DeliveryPoint"] + " " + reader["Week"]);
                Assert.True(reader.Read());
                Assert.Equal("OX12AB2E 3", reader["DeliveryPoint"] + " " + reader["Week"]);
                Assert.True(reader.Read());
                Assert.Equal("OX13AC1A 2", reader["DeliveryPoint"] + " " + reader["Week"]);
                Assert.False(reader.Read());
                reader.Close();
            });
        }

        /// <summary>
        /// Processor → Product Update: the back end writes the product list the website serves
        /// afresh from its Products, under the next tag, and the Processor says so.
        /// </summary>
        [Fact]
        public void ProductUpdateRewritesTheProductListFromProducts()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                string list = Hlp.UrlIxleLix + "/content/system_data_files/productList/productlist_v1";
                WebClient web = new WebClient();
                long tag = long.Parse(web.DownloadString(list + ".txt").Trim());
                Processor processor = ProcessorJobTests.StartProcessor();
                string name = GeneralDB.DLookup("Name", "Products", "[ProductID] = 142");
                try
                {
                    // The back office renames a product, then updates the product list.
                    GeneralDB.DUpdate("Name", "Products", "[ProductID] = 142", "'Business Mail 2nd class Manual Low Sort (new)'");
                    int seen = TestEnv.Messages.Count;
                    Modal.Answer("Do you run the product update file?", DialogResult.Yes);
                    Modal.Click(processor, "cmdProductUpdate");
                    Assert.Contains(": Product object file creation successful", TestEnv.Messages.Skip(seen));
                }
                finally
                {
                    GeneralDB.DUpdate("Name", "Products", "[ProductID] = 142", "'" + name + "'");
                    processor.Close();
                }

                Assert.Equal((tag + 1).ToString(), web.DownloadString(list + ".txt").Trim());
                string written = web.DownloadString(list + "_" + (tag + 1) + ".xml");
                Assert.Contains("<Name>Business Mail 2nd class Manual Low Sort (new)</Name>", written);
                Assert.Contains("<ProductID>122</ProductID>", written);
                Assert.DoesNotContain("<ProductID>811</ProductID>", written);
            });
        }
    }
}
