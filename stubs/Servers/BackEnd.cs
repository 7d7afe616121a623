// Stand-in for the program's own back-end web service (IxleLixWS.WebServiceSoap,
// http://127.0.0.1:8731/ws/webservice.asmx): the maker's account, licence, order and file server,
// which is not rebuilt here.
// - Login and Login2 always refuse (Success false, no customer). This is the program's licence
//   check: nothing here may make it succeed.
// - Orders (Desktop_NewJob) live in the back office's database; pay-as-you-go ones stay unpaid.
//   Processor_GetJob hands a Processor the orders whose file is uploaded and its unprinted
//   invoices, and the status calls record what the Processor reports.
// - GetRoyalMailItemPrice prices from the product list the stand-in website serves, 0 when not
//   listed; WriteProductObject writes that list afresh from Products.
// - File operations act on the back end's folder; the operations nothing calls return an empty
//   answer.
using IxleLix;
using IxleLix.IxleLixWS;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Servers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class BackEnd : WebServiceSoap
    {
        private readonly string productListFolder;
        private readonly string productListWritten;
        private readonly string root;
        private readonly BackOffice backOffice;

        /// <summary>
        /// websiteFolder is stubs/website (its product list gives the prices); filesFolder is the
        /// folder the file operations act on; backOffice holds the orders.
        /// </summary>
        public BackEnd(string websiteFolder, string filesFolder, BackOffice backOffice)
        {
            this.backOffice = backOffice;
            productListFolder = Path.Combine(websiteFolder, "content", "system_data_files", "productList");
            root = Path.GetFullPath(filesFolder);
            // The list WriteProductObject writes, which the website serves in place of its own.
            productListWritten = Path.Combine(root, "content", "system_data_files", "productList");
            if (Directory.Exists(productListWritten)) Directory.Delete(productListWritten, true);
            // The back office's Products hold the product list the website serves.
            foreach (DesktopProduct product in ReadProductList().Products)
            {
                backOffice.Execute("INSERT OR IGNORE INTO Products (ProductID, Name) VALUES (?, ?)", product.ProductID, product.Name);
            }
            Directory.CreateDirectory(Path.Combine(root, "upload"));
            Directory.CreateDirectory(Path.Combine(root, "download"));
            Directory.CreateDirectory(Path.Combine(root, "invoices"));
        }

        #region Sign-in (always refused)

        public LoginResponse Login(LoginRequest request)
        {
            return new LoginResponse(new LoginResponseBody(new wsResponse { Success = false }));
        }

        public Login2Response Login2(Login2Request request)
        {
            return new Login2Response(new Login2ResponseBody(new wsResponse { Success = false }));
        }

        #endregion

        #region Orders

        /// <summary>
        /// Records an order as given; its service is the given service or else its product (950
        /// desktop DPS, 960 desktop barcode images, ...).
        /// </summary>
        public Desktop_NewJobResponse Desktop_NewJob(Desktop_NewJobRequest request)
        {
            wsProcessorOrder given = request.Body.processOrder ?? new wsProcessorOrder();
            string token = Guid.NewGuid().ToString();
            long orderID = backOffice.Insert("INSERT INTO Orders (CustomerID, ProductID, ServiceID, PickupID, SessionToken, ProcessType, Filename, ProcessingStatus, PercentComplete, Processed, FileUploaded, Accepted, FinalProcess, Processor) VALUES (?, ?, ?, ?, ?, ?, ?, 'Awaiting payment', 0, 'N', ?, 'N', 'N', NULL)",
                given.CustomerID, given.ProductID, given.ServiceID != 0 ? given.ServiceID : given.ProductID, Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(),
                token, given.ProcessType ?? "", given.Filename ?? "", given.FileUploaded ?? "N");
            foreach (wsProcessorOrderItem item in given.Items ?? new ArrayOfWsProcessorOrderItem())
            {
                backOffice.Execute("INSERT INTO Order_Items (OrderID, OrderKey, ValueText) VALUES (?, ?, ?)", orderID, item.Key, item.Value);
            }
            return new Desktop_NewJobResponse(new Desktop_NewJobResponseBody(new wsProcessorResponse
            {
                Success = true,
                OrderID = orderID,
                CustomerID = given.CustomerID,
                SessionToken = token,
                ServerTime = DateTime.Now
            }));
        }

        public Desktop_GetOrderResponse Desktop_GetOrder(Desktop_GetOrderRequest request)
        {
            wsProcessorResponse r = new wsProcessorResponse { ServerTime = DateTime.Now };
            List<Dictionary<string, object>> rows = backOffice.Query("SELECT * FROM Orders WHERE OrderID = ?", request.Body.orderID);
            if (rows.Count > 0)
            {
                r.Success = true;
                r.Order = Order(rows[0], request.Body.includeItems);
                r.OrderID = r.Order.OrderID;
                r.CustomerID = r.Order.CustomerID;
                r.SessionToken = (string)rows[0]["SessionToken"];
            }
            else
            {
                r.ErrorMessage = "Order not found";
            }
            return new Desktop_GetOrderResponse(new Desktop_GetOrderResponseBody(r));
        }

        /// <summary>
        /// Hands out, oldest first, an order whose file is uploaded and that no processor has taken
        /// (desktop DPS orders only to a processor that includes DPS), with its items and its
        /// customer from Customers; otherwise no order and a short wait.
        /// </summary>
        public Processor_GetJobResponse Processor_GetJob(Processor_GetJobRequest request)
        {
            Processor_GetJobRequestBody b = request.Body;
            wsProcessorResponse r = new wsProcessorResponse { Success = true, ServerName = "127.0.0.1", ServerTime = DateTime.Now, ActiveProcessors = 1, WaitSeconds = 5 };
            lock (backOffice)
            {
                wsInvoice[] invoices = Invoices();
                if (invoices.Length > 0) r.Invoices = invoices;
                List<Dictionary<string, object>> rows = backOffice.Query("SELECT * FROM Orders WHERE FileUploaded = 'Y' AND Processor IS NULL AND (ServiceID <> 950 OR ?) ORDER BY OrderID LIMIT 1", b.includeDps);
                if (rows.Count > 0)
                {
                    r.Order = Order(rows[0], true);
                    r.OrderID = r.Order.OrderID;
                    r.CustomerID = r.Order.CustomerID;
                    List<Dictionary<string, object>> customers = backOffice.Query("SELECT * FROM Customers WHERE CustomerID = ?", r.CustomerID);
                    r.Customer = new wsProcessorCustomer { CustomerID = r.CustomerID };
                    if (customers.Count > 0)
                    {
                        r.Customer.CustomerName = customers[0]["CustomerName"] as string;
                        r.Customer.Email = customers[0]["Email"] as string;
                    }
                    backOffice.Execute("UPDATE Orders SET Processor = ? WHERE OrderID = ?", b.processorName ?? "", r.OrderID);
                }
            }
            return new Processor_GetJobResponse(new Processor_GetJobResponseBody(r));
        }

        private wsProcessorOrder Order(Dictionary<string, object> row, bool includeItems)
        {
            wsProcessorOrder order = new wsProcessorOrder
            {
                OrderID = (long)row["OrderID"],
                CustomerID = (long)row["CustomerID"],
                ProductID = (long)row["ProductID"],
                ServiceID = (long)row["ServiceID"],
                PickupID = (string)row["PickupID"],
                Download = (string)row["PickupID"],
                ProcessType = (string)row["ProcessType"],
                Filename = (string)row["Filename"],
                ProcessingStatus = (string)row["ProcessingStatus"],
                PercentComplete = (long)row["PercentComplete"],
                Processed = (string)row["Processed"],
                FileUploaded = (string)row["FileUploaded"],
                Accepted = (string)row["Accepted"],
                FinalProcess = (string)row["FinalProcess"]
            };
            if (includeItems)
            {
                order.Items = new ArrayOfWsProcessorOrderItem();
                foreach (Dictionary<string, object> item in backOffice.Query("SELECT OrderKey, ValueText FROM Order_Items WHERE OrderID = ? ORDER BY rowid", order.OrderID))
                {
                    order.Items.Add(new wsProcessorOrderItem { Key = (string)item["OrderKey"], Value = item["ValueText"] as string });
                }
            }
            return order;
        }

        #endregion

        #region Pricing

        /// <summary>
        /// The price of one item: the product whose Mailmark SAP code, product code or id is given,
        /// its price rows for the item format and service type (Direct, Residue, or a row for any
        /// type) in force today, the lowest weight band the weight fits and the volume band of the mailing; 0 when
        /// not listed.
        /// </summary>
        public GetRoyalMailItemPriceResponse GetRoyalMailItemPrice(GetRoyalMailItemPriceRequest request)
        {
            GetRoyalMailItemPriceRequestBody b = request.Body;
            double price = 0;
            DesktopProductList list = ReadProductList();
            if (list != null && list.Products != null)
            {
                ProductPrice row = list.Products
                    .Where(p => p.MailmarkSAPCode == b.productcode || p.ProductCode == b.productcode || (b.productid > 0 && p.ProductID == b.productid))
                    .Where(p => p.ProductPrices != null)
                    .SelectMany(p => p.ProductPrices)
                    .Where(x => x.ItemFormat == b.itemformat && ((x.Service ?? "") == "" || x.Service == b.servicetype) && x.WeightTo >= b.itemweight && x.EffectiveDate <= DateTime.Now)
                    .OrderBy(x => x.WeightTo)
                    .ThenByDescending(x => x.EffectiveDate)
                    .FirstOrDefault();
                if (row != null)
                {
                    long[] from = { row.VolumeBandFrom1, row.VolumeBandFrom2, row.VolumeBandFrom3, row.VolumeBandFrom4, row.VolumeBandFrom5 };
                    long[] to = { row.VolumeBandTo1, row.VolumeBandTo2, row.VolumeBandTo3, row.VolumeBandTo4, row.VolumeBandTo5 };
                    double[] prices = { row.Price1, row.Price2, row.Price3, row.Price4, row.Price5 };
                    for (int i = 0; i < 5; i++)
                    {
                        if (b.volume >= from[i] && (to[i] == 0 || b.volume <= to[i]) && prices[i] != 0)
                        {
                            price = prices[i];
                            break;
                        }
                    }
                }
            }
            return new GetRoyalMailItemPriceResponse(new GetRoyalMailItemPriceResponseBody(price));
        }

        /// <summary>
        /// Reads the product list as the program does: productlist_v1.txt holds the tag, and
        /// productlist_v1_{tag}.xml the list.
        /// </summary>
        private DesktopProductList ReadProductList()
        {
            string folder = Directory.Exists(productListWritten) ? productListWritten : productListFolder;
            string tagFile = Path.Combine(folder, "productlist_v1.txt");
            if (!File.Exists(tagFile)) return null;
            string xmlFile = Path.Combine(folder, "productlist_v1_" + File.ReadAllText(tagFile).Trim() + ".xml");
            if (!File.Exists(xmlFile)) return null;
            using (XmlReader reader = XmlReader.Create(xmlFile))
            {
                return (DesktopProductList)new XmlSerializer(typeof(DesktopProductList)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Writes the product list afresh from Products, under the next tag: the listed products
        /// that Products holds, with their names there, extracted now.
        /// </summary>
        public WriteProductObjectResponse WriteProductObject(WriteProductObjectRequest request)
        {
            DesktopProductList list = ReadProductList();
            Dictionary<long, string> names = backOffice.Query("SELECT ProductID, Name FROM Products").ToDictionary(p => (long)p["ProductID"], p => p["Name"] as string);
            list.Products = list.Products.Where(p => names.ContainsKey(p.ProductID)).ToList();
            foreach (DesktopProduct product in list.Products) product.Name = names[product.ProductID];
            list.DateExtracted = DateTime.Now;
            string folder = Directory.Exists(productListWritten) ? productListWritten : productListFolder;
            string tag = (long.Parse(File.ReadAllText(Path.Combine(folder, "productlist_v1.txt")).Trim()) + 1).ToString();
            Directory.CreateDirectory(productListWritten);
            using (XmlWriter writer = XmlWriter.Create(Path.Combine(productListWritten, "productlist_v1_" + tag + ".xml"), new XmlWriterSettings { Indent = true }))
            {
                new XmlSerializer(typeof(DesktopProductList)).Serialize(writer, list);
            }
            File.WriteAllText(Path.Combine(productListWritten, "productlist_v1.txt"), tag);
            return new WriteProductObjectResponse(new WriteProductObjectResponseBody(true));
        }

        #endregion

        #region Invoices

        /// <summary>
        /// Raises the invoice given for an order, with its lines; its files are named after the
        /// order (&lt;order&gt;_invoice.pdf in the order's download folder) unless given.
        /// </summary>
        public Processor_InvoiceOrderResponse Processor_InvoiceOrder(Processor_InvoiceOrderRequest request)
        {
            wsInvoice i = request.Body.invoice ?? new wsInvoice();
            wsProcessorResponse r = new wsProcessorResponse { ServerTime = DateTime.Now };
            List<Dictionary<string, object>> orders = backOffice.Query("SELECT * FROM Orders WHERE OrderID = ?", request.Body.orderID);
            if (orders.Count > 0)
            {
                string id = request.Body.orderID.ToString("0000000");
                long invoiceID = backOffice.Insert("INSERT INTO Invoices (OrderID, RecipientNameAddress, OrderReference, PaymentTerms, InvoiceDate, PdfOutputFile, PdfOutputFolder, InvoiceFileName, TotalNet, TotalVAT, InvoiceTotal, Printed) VALUES (?, ?, ?, ?, ?, ?, ?, '', ?, ?, ?, 'N')",
                    request.Body.orderID, i.RecipientNameAddress ?? "", i.OrderReference ?? "", i.PaymentTerms ?? "Due now", i.InvoiceDate == DateTime.MinValue ? DateTime.Today : i.InvoiceDate,
                    i.PdfOutputFile ?? id + "_invoice.pdf", i.PdfOutputFolder ?? Path.Combine(root, "download", id + "_R_" + orders[0]["PickupID"]), i.TotalNet, i.TotalVAT, i.InvoiceTotal);
                backOffice.Execute("UPDATE Invoices SET InvoiceFileName = ? WHERE InvoiceID = ?", i.InvoiceFileName ?? "invoice_" + invoiceID + ".pdf", invoiceID);
                foreach (wsInvoiceLine line in i.InvoiceLines ?? new wsInvoiceLine[0])
                {
                    backOffice.Execute("INSERT INTO InvoiceLines (InvoiceID, Description, Quantity, UnitPrice, Total, VAT) VALUES (?, ?, ?, ?, ?, ?)", invoiceID, line.Description, line.Quantity, line.UnitPrice, line.Total, line.VAT);
                }
                r.Success = true;
                r.OrderID = request.Body.orderID;
            }
            else
            {
                r.ErrorMessage = "Order not found";
            }
            return new Processor_InvoiceOrderResponse(new Processor_InvoiceOrderResponseBody(r));
        }

        /// <summary>The invoices not printed yet, with their lines.</summary>
        private wsInvoice[] Invoices()
        {
            return backOffice.Query("SELECT * FROM Invoices WHERE Printed = 'N' ORDER BY InvoiceID").Select(i => new wsInvoice
            {
                InvoiceID = (long)i["InvoiceID"],
                RecipientNameAddress = (string)i["RecipientNameAddress"],
                OrderReference = (string)i["OrderReference"],
                PaymentTerms = (string)i["PaymentTerms"],
                InvoiceDate = Convert.ToDateTime(i["InvoiceDate"]),
                PdfOutputFile = (string)i["PdfOutputFile"],
                PdfOutputFolder = (string)i["PdfOutputFolder"],
                InvoiceFileName = (string)i["InvoiceFileName"],
                TotalNet = Convert.ToDouble(i["TotalNet"]),
                TotalVAT = Convert.ToDouble(i["TotalVAT"]),
                InvoiceTotal = Convert.ToDouble(i["InvoiceTotal"]),
                InvoiceLines = backOffice.Query("SELECT * FROM InvoiceLines WHERE InvoiceID = ? ORDER BY rowid", i["InvoiceID"]).Select(l => new wsInvoiceLine
                {
                    Description = (string)l["Description"],
                    Quantity = (string)l["Quantity"],
                    UnitPrice = (string)l["UnitPrice"],
                    Total = (string)l["Total"],
                    VAT = (string)l["VAT"]
                }).ToArray()
            }).ToArray();
        }

        #endregion

        #region Files and paths

        public GetServerPathResponse GetServerPath(GetServerPathRequest request)
        {
            return new GetServerPathResponse(new GetServerPathResponseBody(root));
        }

        public GetUploadPathResponse GetUploadPath(GetUploadPathRequest request)
        {
            return new GetUploadPathResponse(new GetUploadPathResponseBody(Path.Combine(root, "upload")));
        }

        public GetDownloadPathResponse GetDownloadPath(GetDownloadPathRequest request)
        {
            return new GetDownloadPathResponse(new GetDownloadPathResponseBody(Path.Combine(root, "download")));
        }

        public GetInvoicesPathResponse GetInvoicesPath(GetInvoicesPathRequest request)
        {
            return new GetInvoicesPathResponse(new GetInvoicesPathResponseBody(Path.Combine(root, "invoices")));
        }

        /// <summary>
        /// The local path of a path the program built from the paths above (with "\"), or null
        /// when it lies outside the files folder.
        /// </summary>
        private string LocalPath(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = Path.GetFullPath(Path.Combine(root, name.Replace('\\', Path.DirectorySeparatorChar)));
            return path == root || path.StartsWith(root + Path.DirectorySeparatorChar) ? path : null;
        }

        public FileExistsResponse FileExists(FileExistsRequest request)
        {
            string path = LocalPath(request.Body.filename);
            return new FileExistsResponse(new FileExistsResponseBody(path != null && File.Exists(path)));
        }

        public FileDeleteResponse FileDelete(FileDeleteRequest request)
        {
            string path = LocalPath(request.Body.filename);
            bool deleted = path != null && File.Exists(path);
            if (deleted) File.Delete(path);
            return new FileDeleteResponse(new FileDeleteResponseBody(deleted));
        }

        public Processor_UploadFileResponse Processor_UploadFile(Processor_UploadFileRequest request)
        {
            wsProcessorResponse r = new wsProcessorResponse { ServerTime = DateTime.Now };
            string folder = LocalPath(request.Body.folderName);
            string file = folder == null ? null : LocalPath(Path.Combine(folder, request.Body.fileName ?? ""));
            if (file != null && file != folder && request.Body.file != null)
            {
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(file, request.Body.file);
                // The first file uploaded for an order, into one of its folders <order>_R_<pickup>
                // or <order>_M_<pickup> or into the upload folder as <order>_..., is the order's file.
                Match order = folder == Path.Combine(root, "upload") ? Regex.Match(request.Body.fileName, @"^(\d{7})_") : Regex.Match(Path.GetFileName(folder), @"^(\d{7})_[RM]_");
                if (order.Success) backOffice.Execute("UPDATE Orders SET Filename = ? WHERE Filename = '' AND OrderID = ?", request.Body.fileName, long.Parse(order.Groups[1].Value));
                r.Success = true;
            }
            else
            {
                r.ErrorMessage = "Invalid file or folder name";
            }
            return new Processor_UploadFileResponse(new Processor_UploadFileResponseBody(r));
        }

        /// <summary>
        /// Adds the file as entry fileName to the zip zipFileName in folderName (replacing an entry
        /// of that name); withDelete also deletes a loose file of that name in the folder.
        /// </summary>
        public Processor_UploadFile_AddToZipResponse Processor_UploadFile_AddToZip(Processor_UploadFile_AddToZipRequest request)
        {
            Processor_UploadFile_AddToZipRequestBody b = request.Body;
            wsProcessorResponse r = new wsProcessorResponse { ServerTime = DateTime.Now };
            string folder = LocalPath(b.folderName);
            string zip = folder == null ? null : LocalPath(Path.Combine(folder, b.zipFileName ?? ""));
            if (zip != null && zip != folder && !string.IsNullOrEmpty(b.fileName) && b.file != null)
            {
                Directory.CreateDirectory(folder);
                using (ZipArchive archive = ZipFile.Open(zip, File.Exists(zip) ? ZipArchiveMode.Update : ZipArchiveMode.Create))
                {
                    ZipArchiveEntry old = archive.Mode == ZipArchiveMode.Update ? archive.GetEntry(b.fileName) : null;
                    if (old != null) old.Delete();
                    using (Stream s = archive.CreateEntry(b.fileName).Open())
                    {
                        s.Write(b.file, 0, b.file.Length);
                    }
                }
                string loose = LocalPath(Path.Combine(folder, b.fileName));
                if (b.withDelete && loose != null && File.Exists(loose)) File.Delete(loose);
                r.Success = true;
            }
            else
            {
                r.ErrorMessage = "Invalid file or folder name";
            }
            return new Processor_UploadFile_AddToZipResponse(new Processor_UploadFile_AddToZipResponseBody(r));
        }

        public Processor_SetFileUploadedResponse Processor_SetFileUploaded(Processor_SetFileUploadedRequest request)
        {
            // A file marked uploaded is a new job for a Processor, also for an order's next stage.
            bool known = backOffice.Execute("UPDATE Orders SET FileUploaded = 'Y', Processor = NULL WHERE OrderID = ?", request.Body.orderID) > 0;
            return new Processor_SetFileUploadedResponse(new Processor_SetFileUploadedResponseBody(known));
        }

        #endregion

        #region Status calls (return true)

        /// <summary>
        /// Records the order's processed and final flags, its status text and its percent; a
        /// negative percent is the final status (100) once final is Y, and otherwise leaves the
        /// percent as it is.
        /// </summary>
        public Processor_UpdateStatusResponse Processor_UpdateStatus(Processor_UpdateStatusRequest request)
        {
            Processor_UpdateStatusRequestBody b = request.Body;
            bool known = backOffice.Execute("UPDATE Orders SET Processed = ?, FinalProcess = ?, ProcessingStatus = ?, PercentComplete = CASE WHEN ? >= 0 THEN ? WHEN ? = 'Y' THEN 100 ELSE PercentComplete END WHERE OrderID = ?",
                b.processed, b.finalprocess, b.processingStatus, b.percentComplete, b.percentComplete, b.finalprocess, b.orderID) > 0;
            return new Processor_UpdateStatusResponse(new Processor_UpdateStatusResponseBody(known));
        }

        /// <summary>Records a Mailmark barcoding stage's percent and status text on the order.</summary>
        public Processor_UpdateStatus_Mailmark_BResponse Processor_UpdateStatus_Mailmark_B(Processor_UpdateStatus_Mailmark_BRequest request)
        {
            Processor_UpdateStatus_Mailmark_BRequestBody b = request.Body;
            bool known = backOffice.Execute("UPDATE Orders SET PercentComplete = ?, ProcessingStatus = ? WHERE OrderID = ?", b.percentComplete, b.processingStatus, b.orderID) > 0;
            return new Processor_UpdateStatus_Mailmark_BResponse(new Processor_UpdateStatus_Mailmark_BResponseBody(known));
        }

        public Processor_UpdateStatus_Mailmark_JResponse Processor_UpdateStatus_Mailmark_J(Processor_UpdateStatus_Mailmark_JRequest request)
        {
            return new Processor_UpdateStatus_Mailmark_JResponse(new Processor_UpdateStatus_Mailmark_JResponseBody(true));
        }

        public Processor_UpdateStatus_ImportManifestFileResponse Processor_UpdateStatus_ImportManifestFile(Processor_UpdateStatus_ImportManifestFileRequest request)
        {
            return new Processor_UpdateStatus_ImportManifestFileResponse(new Processor_UpdateStatus_ImportManifestFileResponseBody(true));
        }

        /// <summary>Records the figures of a sort's first stage on the order.</summary>
        public Processor_UpdateStatus_PreprocessCompleteResponse Processor_UpdateStatus_PreprocessComplete(Processor_UpdateStatus_PreprocessCompleteRequest request)
        {
            Processor_UpdateStatus_PreprocessCompleteRequestBody b = request.Body;
            bool known = backOffice.Execute("UPDATE Orders SET ItemCount = ?, UnmatchedItems = ?, StraightLineTotal = ?, PostcodeLevel = ?, DpsLevel = ?, SelectionCount = ? WHERE OrderID = ?",
                b.itemCount, b.unmatchedItems, b.straightLineTotal, b.postcode_level, b.dps_level, b.selection_count, b.orderID) > 0;
            return new Processor_UpdateStatus_PreprocessCompleteResponse(new Processor_UpdateStatus_PreprocessCompleteResponseBody(known));
        }

        public Processor_Calculate_FeeResponse Processor_Calculate_Fee(Processor_Calculate_FeeRequest request)
        {
            return new Processor_Calculate_FeeResponse(new Processor_Calculate_FeeResponseBody(true));
        }

        public Processor_Invoice_SetPrintedResponse Processor_Invoice_SetPrinted(Processor_Invoice_SetPrintedRequest request)
        {
            bool known = backOffice.Execute("UPDATE Invoices SET Printed = 'Y' WHERE InvoiceID = ?", request.Body.invoiceID) > 0;
            return new Processor_Invoice_SetPrintedResponse(new Processor_Invoice_SetPrintedResponseBody(known));
        }

        #endregion

        #region Operations nothing calls (empty answer)

        public ServerTimeResponse ServerTime(ServerTimeRequest request)
        {
            return new ServerTimeResponse(new ServerTimeResponseBody());
        }

        public GetServerNameResponse GetServerName(GetServerNameRequest request)
        {
            return new GetServerNameResponse(new GetServerNameResponseBody());
        }

        public Processor_Execute_Mailmark_JResponse Processor_Execute_Mailmark_J(Processor_Execute_Mailmark_JRequest request)
        {
            return new Processor_Execute_Mailmark_JResponse(new Processor_Execute_Mailmark_JResponseBody(new wsProcessorResponse()));
        }

        public Processor_HousekeepingResponse Processor_Housekeeping(Processor_HousekeepingRequest request)
        {
            return new Processor_HousekeepingResponse(new Processor_HousekeepingResponseBody(new wsProcessorResponse()));
        }

        public Processor_GetPaymentsResponse Processor_GetPayments(Processor_GetPaymentsRequest request)
        {
            return new Processor_GetPaymentsResponse(new Processor_GetPaymentsResponseBody(new ArrayOfWsPayment()));
        }

        public Processor_SetPayment_StatusResponse Processor_SetPayment_Status(Processor_SetPayment_StatusRequest request)
        {
            return new Processor_SetPayment_StatusResponse(new Processor_SetPayment_StatusResponseBody(false));
        }

        public Processor_InvoiceOrder2Response Processor_InvoiceOrder2(Processor_InvoiceOrder2Request request)
        {
            return new Processor_InvoiceOrder2Response(new Processor_InvoiceOrder2ResponseBody(new wsProcessorResponse()));
        }

        #endregion

        #region Task-based forms of the operations (a Mono host needs them)

        public Task<ServerTimeResponse> ServerTimeAsync(ServerTimeRequest request) { return Task.FromResult(ServerTime(request)); }
        public Task<GetServerNameResponse> GetServerNameAsync(GetServerNameRequest request) { return Task.FromResult(GetServerName(request)); }
        public Task<GetServerPathResponse> GetServerPathAsync(GetServerPathRequest request) { return Task.FromResult(GetServerPath(request)); }
        public Task<GetUploadPathResponse> GetUploadPathAsync(GetUploadPathRequest request) { return Task.FromResult(GetUploadPath(request)); }
        public Task<GetDownloadPathResponse> GetDownloadPathAsync(GetDownloadPathRequest request) { return Task.FromResult(GetDownloadPath(request)); }
        public Task<GetInvoicesPathResponse> GetInvoicesPathAsync(GetInvoicesPathRequest request) { return Task.FromResult(GetInvoicesPath(request)); }
        public Task<LoginResponse> LoginAsync(LoginRequest request) { return Task.FromResult(Login(request)); }
        public Task<Login2Response> Login2Async(Login2Request request) { return Task.FromResult(Login2(request)); }
        public Task<Desktop_NewJobResponse> Desktop_NewJobAsync(Desktop_NewJobRequest request) { return Task.FromResult(Desktop_NewJob(request)); }
        public Task<Desktop_GetOrderResponse> Desktop_GetOrderAsync(Desktop_GetOrderRequest request) { return Task.FromResult(Desktop_GetOrder(request)); }
        public Task<Processor_GetJobResponse> Processor_GetJobAsync(Processor_GetJobRequest request) { return Task.FromResult(Processor_GetJob(request)); }
        public Task<Processor_Execute_Mailmark_JResponse> Processor_Execute_Mailmark_JAsync(Processor_Execute_Mailmark_JRequest request) { return Task.FromResult(Processor_Execute_Mailmark_J(request)); }
        public Task<Processor_HousekeepingResponse> Processor_HousekeepingAsync(Processor_HousekeepingRequest request) { return Task.FromResult(Processor_Housekeeping(request)); }
        public Task<FileExistsResponse> FileExistsAsync(FileExistsRequest request) { return Task.FromResult(FileExists(request)); }
        public Task<FileDeleteResponse> FileDeleteAsync(FileDeleteRequest request) { return Task.FromResult(FileDelete(request)); }
        public Task<Processor_UploadFileResponse> Processor_UploadFileAsync(Processor_UploadFileRequest request) { return Task.FromResult(Processor_UploadFile(request)); }
        public Task<Processor_UploadFile_AddToZipResponse> Processor_UploadFile_AddToZipAsync(Processor_UploadFile_AddToZipRequest request) { return Task.FromResult(Processor_UploadFile_AddToZip(request)); }
        public Task<Processor_UpdateStatusResponse> Processor_UpdateStatusAsync(Processor_UpdateStatusRequest request) { return Task.FromResult(Processor_UpdateStatus(request)); }
        public Task<Processor_SetFileUploadedResponse> Processor_SetFileUploadedAsync(Processor_SetFileUploadedRequest request) { return Task.FromResult(Processor_SetFileUploaded(request)); }
        public Task<Processor_UpdateStatus_Mailmark_BResponse> Processor_UpdateStatus_Mailmark_BAsync(Processor_UpdateStatus_Mailmark_BRequest request) { return Task.FromResult(Processor_UpdateStatus_Mailmark_B(request)); }
        public Task<Processor_UpdateStatus_Mailmark_JResponse> Processor_UpdateStatus_Mailmark_JAsync(Processor_UpdateStatus_Mailmark_JRequest request) { return Task.FromResult(Processor_UpdateStatus_Mailmark_J(request)); }
        public Task<Processor_UpdateStatus_ImportManifestFileResponse> Processor_UpdateStatus_ImportManifestFileAsync(Processor_UpdateStatus_ImportManifestFileRequest request) { return Task.FromResult(Processor_UpdateStatus_ImportManifestFile(request)); }
        public Task<Processor_UpdateStatus_PreprocessCompleteResponse> Processor_UpdateStatus_PreprocessCompleteAsync(Processor_UpdateStatus_PreprocessCompleteRequest request) { return Task.FromResult(Processor_UpdateStatus_PreprocessComplete(request)); }
        public Task<Processor_Calculate_FeeResponse> Processor_Calculate_FeeAsync(Processor_Calculate_FeeRequest request) { return Task.FromResult(Processor_Calculate_Fee(request)); }
        public Task<Processor_Invoice_SetPrintedResponse> Processor_Invoice_SetPrintedAsync(Processor_Invoice_SetPrintedRequest request) { return Task.FromResult(Processor_Invoice_SetPrinted(request)); }
        public Task<Processor_GetPaymentsResponse> Processor_GetPaymentsAsync(Processor_GetPaymentsRequest request) { return Task.FromResult(Processor_GetPayments(request)); }
        public Task<Processor_SetPayment_StatusResponse> Processor_SetPayment_StatusAsync(Processor_SetPayment_StatusRequest request) { return Task.FromResult(Processor_SetPayment_Status(request)); }
        public Task<Processor_InvoiceOrderResponse> Processor_InvoiceOrderAsync(Processor_InvoiceOrderRequest request) { return Task.FromResult(Processor_InvoiceOrder(request)); }
        public Task<Processor_InvoiceOrder2Response> Processor_InvoiceOrder2Async(Processor_InvoiceOrder2Request request) { return Task.FromResult(Processor_InvoiceOrder2(request)); }
        public Task<GetRoyalMailItemPriceResponse> GetRoyalMailItemPriceAsync(GetRoyalMailItemPriceRequest request) { return Task.FromResult(GetRoyalMailItemPrice(request)); }
        public Task<WriteProductObjectResponse> WriteProductObjectAsync(WriteProductObjectRequest request) { return Task.FromResult(WriteProductObject(request)); }

        #endregion
    }
}
