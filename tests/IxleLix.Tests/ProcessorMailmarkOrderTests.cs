using System;
using System.IO;
using System.Linq;
using Xunit;

namespace IxleLix.Tests
{
    /// <summary>
    /// The website's Mailmark and UK Mail orders run by a Processor, placed and moved on through
    /// their stages as the website does (ProcessorOrderTests' helpers).
    /// </summary>
    public class ProcessorMailmarkOrderTests
    {
        private static string Download => Path.Combine(Hlp.FolderHosts, "IxleLix", "download");

        /// <summary>
        /// A Mailmark barcoding order (process type B) on sorted addresses in its Mailmark folder,
        /// run in the Processor's "New Thread" dialog: the address, item data, label and image
        /// files in that folder and the order at 100.
        /// </summary>
        [Fact]
        public void MailmarkBOrderEndsWithItsFilesAnd100()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                string pickup;
                long orderID = ProcessorOrderTests.Place(122, "B", out pickup, "container=Bags", "mmk_supply_chain_id=1000001", "mmk_product=BMA2",
                    "mmk_class=2", "mmk_format=1", "mmk_mail_type=0", "mmk_item_weight=20", "mmk_job_reference=WEB MMK B", "mmk_barcode_format=9-2D",
                    "mmk_barcode_file_type=png", "mmk_produce_barcode_images=Y", "mmk_produce_labels=Y", "mmk_label_type=Avery L4772", "mmk_next_item_id=1");
                string id = orderID.ToString("0000000");
                ProcessorOrderTests.Upload(orderID, EManifestJobTests.SortedAddresses(), "addresses.zip", id + "_M_" + pickup);
                ProcessorOrderTests.Process(orderID);
                TestEnv.WaitFor(() => Hlp.MsoWS.Desktop_GetOrder(orderID, false).Order.ProcessingStatus != "Awaiting payment", 120);

                ProcessorOrder order = Hlp.MsoWS.Desktop_GetOrder(orderID, false).Order;
                Assert.Equal("Mailmark B complete", order.ProcessingStatus);
                Assert.Equal(100, order.PercentComplete);
                foreach (string file in new[] { "_mailmark_files.zip", "_item_data.zip", "_labels.zip", "_barcode_images.zip" })
                    Assert.True(File.Exists(Path.Combine(Download, id + "_M_" + pickup, id + file)), file);
            });
        }

        /// <summary>
        /// A manifest-import order moved on by the website to its eMHS upload (process type J), on
        /// a manifest of the customer's and with spoils: the batch at the eMHS stand-in holds the
        /// job's items less the spoils, submitted, and the order its upload figures and type K.
        /// </summary>
        [Fact]
        public void MailmarkJOrderUploadsItsItemsLessSpoilsToEMHS()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                // The customer's manifest at eMHS (the eMHS stand-in entered in Mailmark Setup).
                EManifestJobTests.Ready(false);
                Response manifest = Hlp.Mailmark.CreateManifest(1000001, DateTime.Today.AddDays(13));
                Assert.True(manifest.Success, manifest.Message);
                // The test manifest under item numbers of its own: eMHS takes an item number once a chain.
                string data = Path.Combine(Hlp.WorkFilesFolder, "manifest_items.csv");
                File.WriteAllLines(data, File.ReadAllLines(Path.Combine(TestEnv.DataFolder, "manifest_items.csv")).Select((l, n) => n == 0 ? l : "\"70" + l.Substring(3)));
                long orderID = ProcessorOrderTests.Run(811, "X", data, "mmk_supply_chain_id=1000001");
                string[] spoils = { "7001", "7002" };

                GeneralDB.DUpdate("ManifestID", "Orders", "[OrderID] = " + orderID, manifest.ReturnedID.ToString());
                ProcessorOrderTests.NextStage(orderID, "J", "mmk_spoils_list=" + string.Join(",", spoils));
                ProcessorOrderTests.Process(orderID);

                Assert.Equal("K", Hlp.MsoWS.Desktop_GetOrder(orderID, false).Order.ProcessType);
                Assert.Equal("100,eMHS Upload completed successfully", GeneralDB.Processor_Order_Item_Get(orderID, "status_mailmark_j"));
                Assert.Equal("2", GeneralDB.Processor_Order_Item_Get(orderID, "mmk_spoils_count"));
                Parameter batch = new Parameter();
                Response review = Hlp.Mailmark.ReviewUploadActivity(Convert.ToInt64(GeneralDB.Processor_Order_Item_Get(orderID, "mmk_batch_id")), batch);
                Assert.Equal("Submitted 12 2", string.Join(" ", review.ReturnedString, batch.GetItemValue("status_item_count"), batch.GetItemValue("status_removed_item_count")));
            });
        }

        /// <summary>
        /// A UK Mail order (service 401) through its two stages: the Mailsort stage sorts on the
        /// wholesale set, its UK Mail files giving each address its zone, and the Mailmark stage
        /// writes the national and the zonal manifest from the sort's containers.
        /// </summary>
        [Fact]
        public void UKMailOrderSortsByZoneThenWritesItsTwoManifests()
        {
            TestEnv.Run(() =>
            {
                MailsortJobTests.Start();
                Modal.Reset();
                long orderID = ProcessorOrderTests.Run(401, "M", Path.Combine(TestEnv.DataFolder, "addresses.csv"), "ukmail_product_id=243", "ukmail_service_code=813",
                    "ukmail_format=Letters", "ukmail_item_weight=20", "ukmail_min_selection=1", "orderRef=WEB UKM 1", "ukmail_account_number=K123456789",
                    "ukmail_poster_name=Ixle Ltd", "ukmail_poster_add1=1 High Street", "ukmail_poster_postcode=OX1 1AA",
                    "ukmail_collection_date=" + DateTime.Today.AddDays(2).ToString("dd/MM/yyyy"), "ukmail_container=Bags", "ukmail_max_container_weight=11000", "ukmail_max_container_size=4");
                string id = orderID.ToString("0000000");
                ProcessorOrder order = Hlp.MsoWS.Desktop_GetOrder(orderID, false).Order;
                Assert.Equal(100, order.PercentComplete);
                string zip = Path.Combine(Download, id + "_R_" + order.Download, id + "_resultfiles.zip");
                string unzipped = Path.Combine(Hlp.WorkFilesFolder, "resultfiles");
                Hlp.DeleteFolder(unzipped);
                Hlp.ZipUnzipFolder(zip, unzipped);
                foreach (string[] row in File.ReadAllLines(Path.Combine(unzipped, "ukmail_addresses.csv")).Skip(1).Select(l => l.Split(',')))
                {
                    // The wholesale set's zones: OX1 and OX2 A, OX3 and OX4 B, CB C, YO D.
                    string postcode = row.Last();
                    Assert.Equal(postcode.StartsWith("CB") ? "C" : postcode.StartsWith("YO") ? "D" : string.CompareOrdinal(postcode, "OX3") < 0 ? "A" : "B", row[3]);
                }

                ProcessorOrderTests.NextStage(orderID, "B", "mmk_product_national=NAN", "mmk_product_zonal=NAZ", "mmk_scid_national=2000001", "mmk_scid_zonal=2000002",
                    "next_item_id_national=1", "next_item_id_zonal=5000001", "mmk_item_weight=20", "mmk_class=2", "format=1", "ukmail_job_reference=WEB UKM 1");
                ProcessorOrderTests.Process(orderID);
                Assert.Equal("Mailmark B complete", Hlp.MsoWS.Desktop_GetOrder(orderID, false).Order.ProcessingStatus);
                string folder = Path.Combine(Hlp.ResultFilesFolder, "Processor", id);
                foreach (string zone in new[] { "N", "Z" })
                {
                    string manifest = File.ReadAllText(Path.Combine(folder, zone == "N" ? "ukmail_manifest_national.xml" : "ukmail_manifest_zonal.xml"));
                    Assert.Contains("<batch-reference>WEB UKM 1_" + zone + "</batch-reference>", manifest);
                    Assert.Contains("<item-count>" + (zone == "N" ? 20 : 10) + "</item-count>", manifest);
                }
            });
        }
    }
}