using System;
using System.IO;
using System.Linq;
using IxleLix.IxleLixWS;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// Orders that customers place on the website, run by a Processor (ProcessorJobTests.
    /// StartProcessor) on the SQL Server stand-in. Each order is placed as the website places it,
    /// through the back end's own operations: the order, its zipped file in the upload folder, the
    /// file marked uploaded.
    /// </summary>
    public class ProcessorOrderTests
    {
        [Fact]
        public void MailsortOrderEndsWithItsResultFilesFiguresAnd100Percent()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                // A Processor started afresh has matched no DPS yet.
                Hlp.PifIndex = null;
                long orderID = Run(122, "M", EManifestJobTests.SortedAddresses(), "itemFormat=Letters", "itemWeight=20", "minimumSelection=25", "orderRef=WEB MSO 1",
                    "accountNumber=1234567", "accountName=Ixle Mailings", "posterName=Ixle Mailings Ltd", "posterAd1=1 High Street",
                    "posterPostcode=OX1 1AA", "container=Bags", "maxContainerWeight=11000", "maxContainerSize=0", "useExistingDPS=Y", "useDatabase=2013R3");

                ProcessorOrder order = Order(orderID);
                Assert.Equal(100, order.PercentComplete);
                string id = orderID.ToString("0000000");
                string folder = Path.Combine(Download, id + "_R_" + order.PickupID);
                foreach (string file in new[] { "_report_cpr.htm", "_report_line_listing.htm", "_job.xml", "_resultfiles.zip" })
                    Assert.True(File.Exists(Path.Combine(folder, id + file)), file);
                Assert.True(File.Exists(Path.Combine(Download, id + "_M_" + order.PickupID, "addresses.zip")));
                Assert.True(File.Exists(Path.Combine(Download, id + "_P_" + order.PickupID, "resultfiles_sample.zip")));
                Assert.Equal("30", GeneralDB.Processor_Order_Item_Get(orderID, "full_postcode_eligible_items"));
                Assert.Equal("0", GeneralDB.Processor_Order_Item_Get(orderID, "no_dps"));
                // The Processor's log has the order (a Processor that has matched no DPS too).
                string log = Path.Combine(Hlp.ResultFilesFolder, string.Format("processor_{0:yyyy_MM}_log.txt", DateTime.Today));
                Assert.Contains(orderID + ", Bus-Lo-MMK-2, ", File.ReadAllText(log));

                // An order that names no selection data is sorted on the current set all the same.
                orderID = Run(122, "M", EManifestJobTests.SortedAddresses(), "itemFormat=Letters", "itemWeight=20", "minimumSelection=25", "orderRef=WEB MSO 2",
                    "accountNumber=1234567", "accountName=Ixle Mailings", "posterName=Ixle Mailings Ltd", "posterAd1=1 High Street",
                    "posterPostcode=OX1 1AA", "container=Bags", "maxContainerWeight=11000", "maxContainerSize=0", "useExistingDPS=Y");
                Assert.Equal(100, Order(orderID).PercentComplete);
                Assert.Equal("30", GeneralDB.Processor_Order_Item_Get(orderID, "full_postcode_eligible_items"));
            });
        }

        /// <summary>
        /// A barcode order (service 850): its barcode images and samples in the order's folders and
        /// its row marked processed.
        /// </summary>
        [Fact]
        public void BarcodeOrderEndsWithItsImagesAndItsRowProcessed()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                string data = Path.Combine(Hlp.WorkFilesFolder, "web_barcodes.csv");
                File.WriteAllLines(data, new[] { "id,filename,barcode" }.Concat(Enumerable.Range(1, 12).Select(n => string.Format("{0},ticket_{0}.png,TICKET-{0:0000}", n))));
                long orderID = Run(850, "Z", data, "barcodeType=Data Matrix", "barcodeSize=16x16", "barcodeLength=30");

                ProcessorOrder order = Order(orderID);
                Assert.Equal("Y", order.Processed);
                Assert.Equal("Stage 2 complete", order.ProcessingStatus);
                string id = orderID.ToString("0000000");
                Assert.True(File.Exists(Path.Combine(Download, id + "_R_" + order.Download, id + "_barcode_images.zip")));
                Assert.True(File.Exists(Path.Combine(Download, id + "_P_" + order.PickupID, id + "_barcode_image_samples.zip")));
            });
        }

        /// <summary>
        /// A manifest-import order (service 811): the manifest's items and the fee, less the
        /// customer's discount, on the order.
        /// </summary>
        [Fact]
        public void ManifestImportOrderEndsWithItsItemsAndFee()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                long orderID = Run(811, "X", Path.Combine(TestEnv.DataFolder, "manifest_items.csv"), "mmk_supply_chain_id=1000001");

                Assert.Equal("C", Order(orderID).ProcessType);
                Assert.Equal("12", GeneralDB.Processor_Order_Item_Get(orderID, "mmk_item_count"));
                Assert.Equal("SPRING-24", GeneralDB.Processor_Order_Item_Get(orderID, "orderRef"));
                // 12 items at 1.50 a thousand fall to the 5.00 minimum, less 10%.
                Assert.Equal("4.50", GeneralDB.Processor_Order_Item_Get(orderID, "feePaypal"));
                Assert.True(File.Exists(Path.Combine(Download, orderID.ToString("0000000") + "_M_" + Order(orderID).Download, orderID.ToString("0000000") + "_item_data.zip")));
            });
        }

        /// <summary>An order whose file never arrived ends with the code's error status.</summary>
        [Fact]
        public void OrderWithoutItsFileEndsInError()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                long orderID = Run(811, "X", null, "mmk_supply_chain_id=1000001");

                ProcessorOrder order = Order(orderID);
                Assert.Equal("E", order.Processed);
                Assert.Equal(0, order.PercentComplete);
                Assert.Equal("Error: something went wrong. please try again", order.ProcessingStatus);
            });
        }

        private static string Download => Path.Combine(Hlp.FolderHosts, "IxleLix", "download");

        private static ProcessorOrder Order(long orderID)
        {
            return Hlp.MsoWS.Desktop_GetOrder(orderID, true).Order;
        }

        /// <summary>
        /// Places an order of the customer of backoffice.xml as the website does, its file zipped
        /// into the upload folder as &lt;order&gt;_&lt;pickup&gt;.zip (none when file is null), and
        /// runs a Processor until it has taken the order.
        /// </summary>
        internal static long Run(long service, string processType, string file, params string[] items)
        {
            string pickup;
            long orderID = Place(service, processType, out pickup, items);
            Upload(orderID, file, orderID.ToString("0000000") + "_" + pickup + ".zip", null);
            Process(orderID);
            return orderID;
        }

        /// <summary>Places an order as the website does: its service, process type and items.</summary>
        internal static long Place(long service, string processType, out string pickup, params string[] items)
        {
            using (WebServiceSoapClient svc = new WebServiceSoapClient())
            {
                wsProcessorOrder o = new wsProcessorOrder { CustomerID = 1, ProductID = service, ServiceID = service, ProcessType = processType, FileUploaded = "N", Items = new ArrayOfWsProcessorOrderItem() };
                foreach (string[] item in items.Select(i => i.Split(new[] { '=' }, 2)))
                    o.Items.Add(new wsProcessorOrderItem { Key = item[0], Value = item[1] });
                long orderID = svc.Desktop_NewJob("website", o).OrderID;
                pickup = svc.Desktop_GetOrder("website", orderID, false).Order.PickupID;
                return orderID;
            }
        }

        /// <summary>
        /// Uploads file zipped as name into folder under the back end's download path (the upload
        /// folder when null), when there is a file, and marks the order's file uploaded.
        /// </summary>
        internal static void Upload(long orderID, string file, string name, string folder)
        {
            using (WebServiceSoapClient svc = new WebServiceSoapClient())
            {
                if (file != null)
                {
                    string zip = Path.Combine(Hlp.WorkFilesFolder, name);
                    Hlp.DeleteFile(zip);
                    Hlp.ZipAddToZipFile(zip, file, Path.GetFileName(file));
                    svc.Processor_UploadFile("website", File.ReadAllBytes(zip), name, folder == null ? svc.GetUploadPath("website") : svc.GetDownloadPath("website") + "\\" + folder);
                }
                svc.Processor_SetFileUploaded("website", orderID);
            }
        }

        /// <summary>
        /// The website's next stage of an order: its process type and items changed in the back
        /// office's database, and its file marked uploaded again.
        /// </summary>
        internal static void NextStage(long orderID, string processType, params string[] items)
        {
            GeneralDB.DUpdate("ProcessType", "Orders", "[OrderID] = " + orderID, "'" + processType + "'");
            foreach (string[] item in items.Select(i => i.Split(new[] { '=' }, 2)))
                GeneralDB.Processor_Order_Item_Save(orderID, item[0], item[1]);
            Upload(orderID, null, null, null);
        }

        /// <summary>Runs a Processor until it has taken the order.</summary>
        internal static void Process(long orderID)
        {
            Processor processor = ProcessorJobTests.StartProcessor();
            // The Processor runs an order within the poll that takes it.
            try { TestEnv.WaitFor(() => GeneralDB.DLookup("Processor", "Orders", "[OrderID] = " + orderID) != "", 120); }
            finally { processor.Close(); }
        }
    }
}
