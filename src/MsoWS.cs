/*
 * Wraps the licensing and job-processing web service. Login calls the service and keeps the
 * returned customer. VerifyLicence then turns that customer's accounts into per-feature permission
 * flags, and WriteLicenceInfo stores encrypted licence entries in the shared Hlp.Parameters. While
 * no customer is held, the permission checks fall back to entries in Hlp.Parameters that
 * WriteLicenceInfo2 records. The remaining methods are thin service calls for the processor and
 * desktop job workflow; each opens a WebServiceSoapClient per call and maps ws* reply types into
 * ProcessorResponse, ProcessorOrder and related local types. Several of them clear Customer first,
 * which moves later permission checks onto the stored entries.
 */
using IxleLix.IxleLixWS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxleLix
{
    class MsoWS
    {
        /// <summary>
        /// Last error text. The catching methods prefix it with "Error: ", and it is not cleared
        /// after a later success.
        /// </summary>
        public string Message = "";

        public bool LoggedIn = false;
        public bool LicenceIsValid = false;
        public bool AccountSuspended = false;
        public bool AccountExpired = false;
        public bool AllowMailsort = false;
        public bool AllowMailmark = false;
        public bool AllowBarcoding = false;
        public bool AllowMailsortUKMail = false;
        public bool AllowMailmarkUKMail = false;
        public bool AllowProcessor = false;
        /// <summary>
        /// Starts as the current time and is replaced only by a "Desktop 2016" account in
        /// VerifyLicence. WriteLicenceInfo stores it as dd/MM/yyyy.
        /// </summary>
        public DateTime ExpiryDate = DateTime.Now;

        /// <summary>
        /// Group and name under which WriteLicenceInfo stores its encrypted entries in
        /// Hlp.Parameters.
        /// </summary>
        public string AppGroup = "kjahgDsFtew";
        public string AppName = "adfUklsYjso";

        public string DefaultUrl = "";
        /// <summary>
        /// When empty or equal to the main site address, getClient uses the client's default
        /// configured endpoint instead.
        /// </summary>
        public string WebsiteUrl = "";
        /// <summary>
        /// Cached by Processor_GetJob. The Path_ fields are fetched again only when a reply names a
        /// different server.
        /// </summary>
        public string ServerName = "";
        public string Path_Server = "";
        public string Path_Upload = "";
        public string Path_Download = "";
        public string Path_Invoices = "";

        /// <summary>
        /// Set by a successful Login and set back to null by Login, Processor_GetJob,
        /// Desktop_NewJob and both upload methods. While it is null, VerifyLicence and
        /// AllowAccountType read stored parameters instead of live accounts.
        /// </summary>
        public wsCustomer Customer = null;
        public Items GraceDaysList;
        public int GraceDays = 0;

        public MsoWS()
        {
            this.ExpiryDate = DateTime.Now;
        }

        /// <summary>
        /// An empty username or password skips the web call and leaves Customer null. In every case
        /// VerifyLicence and WriteLicenceInfo run afterwards. A failed or skipped login therefore
        /// recomputes the flags from stored parameters and still overwrites the stored licence
        /// entries.
        /// </summary>
        public Response Login(string username, string password)
        {
            Response rsp = new Response();
            this.Customer = null;
            this.LoggedIn = false;

            try
            {
                if (username != "" && password != "")
                {
                    WebServiceSoapClient svc = new WebServiceSoapClient();
                    // Sends the application's build date as a dd/MM/yyyy string together with the
                    // credentials and the fixed "D" argument.
                    string buildDate = Hlp.GetBuildDate().ToString("dd/MM/yyyy");

                    wsResponse r = svc.Login2(username, password, "D", buildDate);

                    if (r.Success)
                    {
                        this.Customer = r.WsCustomer;
                        // Hlp.CustomerID is shared state that other code can read; it is only
                        // updated on a successful login.
                        Hlp.CustomerID = this.Customer.CustomerID;
                        rsp.Success = true;
                        this.LoggedIn = true;
                    }
                    else
                    {
                        rsp.Message = "Error: Login details not recognised...";
                    }
                }
            }
            catch (Exception ex)
            {
                this.Message = "Error: " + ex.Message;
                rsp.Message = this.Message;
                rsp.Success = false;
                this.LoggedIn = false;
            }
            this.VerifyLicence();
            this.WriteLicenceInfo();

            return rsp;
        }

        /// <summary>
        /// Resets every flag to false first, so no flag carries over from an earlier call or
        /// customer.
        /// </summary>
        public void VerifyLicence()
        {
            this.LicenceIsValid = false;
            this.AllowProcessor = false;
            this.AccountSuspended = false;
            this.AccountExpired = false;
            this.AllowMailsort = false;
            this.AllowMailmark = false;
            this.AllowBarcoding = false;
            this.AllowMailsortUKMail = false;
            this.AllowMailmarkUKMail = false;

            if (this.Customer != null)
            {
                if (this.Customer.Accounts != null)
                {
                    // Each known account type sets its own flag from its Suspended value. If the
                    // same type appears twice, the last one read wins, and unknown types are
                    // ignored.
                    foreach (wsCustomerAccount item in this.Customer.Accounts)
                    {
                        // Only a "Desktop 2016" account decides suspension and expiry. A customer
                        // without one keeps both false, so the licence counts as valid.
                        if (item.AccountType == "Desktop 2016")
                        {
                            this.AccountSuspended = item.Suspended;
                            this.ExpiryDate = item.ExpiryDate;
                            // The expiry is passed to Hlp.IsPast as a dd/MM/yyyy string, so the
                            // time of day is dropped before the check.
                            this.AccountExpired = Hlp.IsPast(this.ExpiryDate.ToString("dd/MM/yyyy"));
                        }
                        else if (item.AccountType == "Desktop Mailsort") { this.AllowMailsort = item.Suspended ? false : true; }
                        else if (item.AccountType == "Desktop Mailmark") { this.AllowMailmark = item.Suspended ? false : true; }
                        else if (item.AccountType == "Desktop Barcode") { this.AllowBarcoding = item.Suspended ? false : true; }
                        else if (item.AccountType == "Desktop Mailsort UKMail") { this.AllowMailsortUKMail = item.Suspended ? false : true; }
                        else if (item.AccountType == "Desktop Mailmark UKMail") { this.AllowMailmarkUKMail = item.Suspended ? false : true; }
                        else if (item.AccountType == "Processor") { this.AllowProcessor = item.Suspended ? false : true; }
                    }
                }
            }
            else
            {
                // Offline path: each flag comes from AllowAccountType's stored-parameter check.
                // AccountSuspended and AllowProcessor stay false here, so processor access needs a
                // live customer.
                this.AccountExpired = !this.AllowAccountType("Desktop 2016");
                this.AllowMailsort = this.AllowAccountType("Desktop Mailsort");
                this.AllowMailmark = this.AllowAccountType("Desktop Mailmark");
                this.AllowBarcoding = this.AllowAccountType("Desktop Barcode");
                this.AllowMailsortUKMail = this.AllowAccountType("Desktop Mailsort UKMail");
                this.AllowMailmarkUKMail = this.AllowAccountType("Desktop Mailmark UKMail");
            }

            // Holding both Mailsort and Mailmark grants barcoding even without a barcode account.
            // This runs before the validity check, so an invalid licence still clears it below.
            if (this.AllowMailsort && this.AllowMailmark) this.AllowBarcoding = true;

            if (!this.AccountSuspended && !this.AccountExpired)
            {
                this.LicenceIsValid = true;
            }

            // An invalid licence clears every feature flag, so callers can test the Allow flags
            // alone.
            if (!this.LicenceIsValid)
            {
                this.AllowProcessor = false;
                this.AllowMailsort = false;
                this.AllowMailmark = false;
                this.AllowBarcoding = false;
                this.AllowMailsortUKMail = false;
                this.AllowMailmarkUKMail = false;
            }
        }

        /// <summary>
        /// Always applies the expiry check.
        /// </summary>
        public bool AllowAccountType(string accountType)
        {
            return AllowAccountType(accountType, true);
        }

        /// <summary>
        /// With a customer, returns true for the first matching account that is not suspended and,
        /// when checkexpiry is set, whose ExpiryDate is later than this time yesterday. For
        /// example, an ExpiryDate at the start of a day passes throughout that day, because at
        /// 10:00 the comparison point is 10:00 the day before. At the start of the next day the two
        /// times are equal, so the check fails. Without a customer, checkexpiry and Suspended play
        /// no part, and any exception gives false.
        /// </summary>
        public bool AllowAccountType(string accountType, bool checkexpiry)
        {
            //1.7.1  Add checkexpiry parameter so we don't stop the user from generating
            //       barcodes for one-off reports.

            bool result = false;

            try
            {
                if (this.Customer != null)
                {
                    // A null Accounts list throws inside the try, and the method then returns
                    // false.
                    foreach (wsCustomerAccount item in Customer.Accounts)
                    {
                        if (item.AccountType == accountType && !item.Suspended)
                        {
                            if (checkexpiry)
                            {
                                if (DateTime.Compare(item.ExpiryDate, DateTime.Now.AddDays(-1)) > 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                            else
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The stored key is a DateTime.ToBinary value written by WriteLicenceInfo2. If
                    // it is 10 days old or more the check fails whatever the account expiry is.
                    // Example: a key written 9 days ago plus 10 days falls tomorrow, which is
                    // later than now, so the stored expiry for the account type is checked next.
                    if (DateTime.Compare(DateTime.FromBinary(Convert.ToInt64(Hlp.Parameters.GetItemValue("Application", "Licence", "Key"))).AddDays(10), DateTime.Now) > 0)
                    {
                        // Applies the same one-day allowance as the live branch to the date stored
                        // for this account type. An unparseable value throws and is caught, giving
                        // false.
                        if (DateTime.Compare(Convert.ToDateTime(Hlp.Parameters.GetItemValue("AccountType", accountType, "ExpiryDate")), DateTime.Now.AddDays(-1)) > 0)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Same rules as AllowAccountType with checkexpiry set to true.
        /// </summary>
        public bool AllowAccountTypexxx(string accountType)
        {
            bool result = false;
            try
            {
                if (this.Customer != null)
                {
                    foreach (wsCustomerAccount item in this.Customer.Accounts)
                    {
                        if (item.AccountType == accountType && !item.Suspended)
                        {
                            if (DateTime.Compare(item.ExpiryDate, DateTime.Now.AddDays(-1)) > 0)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (DateTime.Compare(DateTime.FromBinary(Convert.ToInt64(Hlp.Parameters.GetItemValue("Application", "Licence", "Key"))).AddDays(10), DateTime.Now) > 0)
                    {
                        if (DateTime.Compare(Convert.ToDateTime(Hlp.Parameters.GetItemValue("AccountType", accountType, "ExpiryDate")), DateTime.Now.AddDays(-1)) > 0)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Encrypts both the entry names and most values with Encrypter.Encrypt under
        /// AppGroup/AppName, then saves the whole parameter set.
        /// </summary>
        public void WriteLicenceInfo()
        {
            if (this.Customer != null)
            {
                Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("CustomerName"), Encrypter.Encrypt(this.Customer.CustomerName));
            }
            // Key records the time of this write through Hlp.FormatDateTime and is written even
            // when no customer is held.
            Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("Key"), Encrypter.Encrypt(Hlp.FormatDateTime(DateTime.Now)));
            Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("Desktop 2016"), Encrypter.Encrypt(this.ExpiryDate.ToString("dd/MM/yyyy")));
            // Each of these three permission entries stores one of two fixed strings chosen by its
            // flag, not an encrypted value. They copy whatever VerifyLicence last set, so
            // VerifyLicence must run first, as it does in Login.
            Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("Desktop Mailsort"), this.AllowMailsort ? "3hsywTsl" : "fasg");
            Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("Desktop Mailmark"), this.AllowMailmark ? "ghjkWgvj" : "hgfd");
            Hlp.Parameters.SetItemValue(this.AppGroup, this.AppName, Encrypter.Encrypt("Desktop Barcode"), this.AllowBarcoding ? "dgIuycg9" : "dgfhj");

            Hlp.Parameters.Save(true);
        }

        /// <summary>
        /// Records the data that AllowAccountType's offline branch reads. It stores the current
        /// time as a DateTime.ToBinary number under Application/Licence/Key. With a customer, it
        /// also stores one AccountType entry per account.
        /// </summary>
        public void WriteLicenceInfo2()
        {
            long l = DateTime.Now.ToBinary();
            Hlp.Parameters.SetItemValue("Application", "Licence", "Key", l.ToString());

            if (this.Customer != null)
            {
                // Existing AccountType rows are marked Deleted and have their items emptied. An
                // account type missing from the new account list therefore keeps no stored
                // ExpiryDate.
                foreach (Parameter row in Hlp.Parameters.Where(x => x.Group == "AccountType"))
                {
                    row.Status = ItemStatusCode.Deleted;
                    row.Items = new Items();
                }

                foreach (wsCustomerAccount item in this.Customer.Accounts)
                {
                    Hlp.Parameters.SetItemValue("AccountType", item.AccountType, "ExpiryDate", item.ExpiryDate.ToString("dd/MM/yyyy"));
                    // Suspended is only written when it is true.
                    if (item.Suspended)
                    {
                        Hlp.Parameters.SetItemValue("AccountType", item.AccountType, "Suspended", item.Suspended.ToString());
                    }
                }
            }
            Hlp.Parameters.Save(true);
        }

        /// <summary>
        /// When a non-default WebsiteUrl is set, points the client at WebsiteUrl plus
        /// /ws/webservice.asmx using the "WebServiceSoap" endpoint configuration. Otherwise the
        /// configured default endpoint is used. Desktop_NewJob and Desktop_GetOrder create their
        /// client directly and so always use the default.
        /// </summary>
        private WebServiceSoapClient getClient()
        {
            WebServiceSoapClient svc = null;
            if (this.WebsiteUrl != "https://www.ixlelix.com" && this.WebsiteUrl != "")
            {
                svc = new WebServiceSoapClient("WebServiceSoap", this.WebsiteUrl + @"/ws/webservice.asmx");
            }
            else
            {
                svc = new WebServiceSoapClient();
            }

            return svc;
        }

        /// <summary>
        /// Returns an empty response with Success false unless VerifyLicence granted
        /// AllowProcessor. Customer is cleared first, so after a poll the permission checks use
        /// stored parameters.
        /// </summary>
        public ProcessorResponse Processor_GetJob(string processorName, int priority, bool includeDps, bool includeApi)
        {
            ProcessorResponse res = new ProcessorResponse();
            this.Customer = null;
            try
            {
                if (this.AllowProcessor)
                {
                    using (WebServiceSoapClient svc = this.getClient())
                    {
                        wsProcessorResponse r = svc.Processor_GetJob("<processor-service-key>", processorName, priority, includeDps, includeApi);

                        if (r.Success)
                        {
                            res.ActiveProcessors = r.ActiveProcessors;

                            // ServerName starts empty, so the first successful reply with a
                            // non-empty server name fills all four paths. After that they are
                            // refreshed only when the server changes.
                            if (this.ServerName != r.ServerName)
                            {
                                this.ServerName = r.ServerName;
                                this.Path_Server = svc.GetServerPath("<path-service-key>");
                                this.Path_Download = svc.GetDownloadPath("<path-service-key>");
                                this.Path_Upload = svc.GetUploadPath("<path-service-key>");
                                this.Path_Invoices = svc.GetInvoicesPath("<invoices-path-service-key>");
                            }

                            // Invoices stays null when the reply carries none. Each invoice is
                            // copied field by field, and its lines are created only when the reply
                            // includes a line list.
                            if (r.Invoices != null)
                            {
                                res.Invoices = new List<Invoice>();
                                foreach (wsInvoice i in r.Invoices)
                                {
                                    Invoice inv = new Invoice();
                                    inv.InvoiceID = i.InvoiceID;
                                    inv.RecipientNameAddress = i.RecipientNameAddress;
                                    inv.OrderReference = i.OrderReference;
                                    inv.PaymentTerms = i.PaymentTerms;
                                    inv.InvoiceDate = i.InvoiceDate;
                                    inv.PdfOutputFile = i.PdfOutputFile;        //will be "" if it needs to be generated
                                    inv.PdfOutputFolder = i.PdfOutputFolder;
                                    inv.InvoiceFileName = i.InvoiceFileName;    //if it has already been generated
                                    inv.TotalNet = i.TotalNet;
                                    inv.TotalVAT = i.TotalVAT;
                                    inv.InvoiceTotal = i.InvoiceTotal;

                                    if (i.InvoiceLines != null)
                                    {
                                        inv.InvoiceLines = new List<InvoiceLine>();
                                        foreach (wsInvoiceLine ln in i.InvoiceLines)
                                        {
                                            inv.AddInvoiceLine(ln.Description, ln.Quantity, ln.UnitPrice, ln.Total, ln.VAT);
                                        }
                                    }

                                    res.Invoices.Add(inv);
                                }
                            }

                            res.OrderID = r.OrderID;
                            res.CustomerID = r.CustomerID;

                            //v1.7.4 only download new file if id>0 - and exit otherwise
                            if (r.OrderID > 0 && r.Order != null)
                            {
                                // An order is only built for a positive OrderID that comes with
                                // order data. Otherwise Order stays null and the caller sees just
                                // the IDs.
                                res.Order = new ProcessorOrder();
                                res.Order.OrderID = r.Order.OrderID;
                                res.Order.CustomerID = r.Order.CustomerID;
                                res.Order.ProductID = r.Order.ProductID;
                                res.Order.ServiceID = r.Order.ServiceID;
                                res.Order.PickupID = r.Order.PickupID;
                                res.Order.Download = r.Order.Download;
                                res.Order.ProcessType = r.Order.ProcessType;
                                res.Order.Filename = r.Order.Filename;

                                // Items is always created, and stays empty when the reply has no
                                // items, so callers can loop over it without a null check.
                                res.Order.Items = new Items();
                                if (r.Order.Items != null)
                                {
                                    foreach (wsProcessorOrderItem orderitem in r.Order.Items)
                                    {
                                        res.Order.Items.Add(new Item(orderitem.Key, orderitem.Value));
                                    }
                                }

                                if (r.Customer != null)
                                {
                                    // Customer details are copied only together with an order.
                                    res.Customer = new ProcessorCustomer();
                                    res.Customer.CustomerID = r.Customer.CustomerID;
                                    res.Customer.CustomerName = r.Customer.CustomerName;
                                    res.Customer.Telephone = r.Customer.Telephone;
                                    res.Customer.Email = r.Customer.Email;
                                    res.Customer.FilesAccepted = r.Customer.FilesAccepted;
                                    res.Customer.LastUsedDate = r.Customer.LastUsedDate;
                                    res.Customer.DenyDownload = r.Customer.DenyDownload;
                                    res.Customer.AnnualAccountExpiry = r.Customer.AnnualAccountExpiry;
                                    res.Customer.AnnualAccountClientID = r.Customer.AnnualAccountClientID;
                                    res.Customer.AnnualAccountBarcode = r.Customer.AnnualAccountBarcode;
                                    if (r.Customer.Accounts != null)
                                    {
                                        res.Customer.Accounts = new List<ProcessorCustomerAccount>();
                                        foreach (wsProcessorCustomerAccount acc in r.Customer.Accounts)
                                        {
                                            ProcessorCustomerAccount c = new ProcessorCustomerAccount();
                                            // Each account takes its CustomerID from the parent
                                            // customer record, not from the account reply.
                                            c.CustomerID = r.Customer.CustomerID;
                                            c.AccountID = acc.AccountID;
                                            c.AccountType = acc.AccountType;
                                            c.StartDate = acc.StartDate;
                                            c.ExpiryDate = acc.ExpiryDate;
                                            c.Suspended = acc.Suspended;
                                            c.AccountTypeValue = acc.AccountTypeValue;
                                            c.Comment = acc.Comment;
                                            res.Customer.Accounts.Add(c);
                                        }
                                    }
                                }
                            }
                        }

                        // Copied even when Success is false, so the caller also gets the server's
                        // error text, time and wait value.
                        res.Success = r.Success;
                        res.Message = r.ErrorMessage;
                        res.ServerTime = r.ServerTime;
                        res.WaitSeconds = r.WaitSeconds;
                    }
                }
            }
            catch (Exception ex)
            {
                // A transport or mapping failure leaves Success false and stores the text in both
                // Message fields. ServerTime and WaitSeconds keep their defaults.
                this.Message = "Error: " + ex.Message;
                res.Message = this.Message;
            }
            return res;
        }

        /// <summary>
        /// Sends OrderID 0 with the order's customer, product, items and status flags. The response
        /// carries back the IDs and session token the service returns. Customer is cleared as in
        /// Processor_GetJob.
        /// </summary>
        public ProcessorResponse Desktop_NewJob(ProcessorOrder order)
        {
            ProcessorResponse res = new ProcessorResponse();
            this.Customer = null;
            try
            {
                using (WebServiceSoapClient svc = new WebServiceSoapClient())
                {
                    wsProcessorOrder o = new wsProcessorOrder();
                    o.OrderID = 0;
                    o.CustomerID = order.CustomerID;
                    o.ProductID = order.ProductID;
                    // The items collection is always sent, and it is empty when the order has
                    // none.
                    o.Items = new ArrayOfWsProcessorOrderItem();
                    if (order.Items != null)
                    {
                        foreach (Item item in order.Items)
                        {
                            wsProcessorOrderItem i = new wsProcessorOrderItem();
                            i.Key = item.Id;
                            i.Value = item.Value;
                            o.Items.Add(i);
                        }
                    }
                    o.ProcessType = order.ProcessType;
                    o.FileUploaded = order.FileUploaded;
                    o.Processed = order.Processed;
                    o.Accepted = order.Accepted;
                    o.FinalProcess = order.FinalProcess;
                    o.PercentComplete = order.PercentComplete;

                    wsProcessorResponse r = svc.Desktop_NewJob("<new-job-service-key>", o);

                    if (r.Success)
                    {
                        res.OrderID = r.OrderID;
                        res.CustomerID = r.CustomerID;
                        res.SessionToken = r.SessionToken;
                        // The download and invoice paths are only fetched while Path_Download is
                        // still empty, so later calls reuse the cached values.
                        if (this.Path_Download == "")
                        {
                            this.Path_Download = svc.GetDownloadPath("<path-service-key>");
                            this.Path_Invoices = svc.GetInvoicesPath("<invoices-path-service-key>");
                        }
                    }

                    res.Success = r.Success;
                    res.Message = r.ErrorMessage;
                    res.ServerTime = r.ServerTime;
                    res.WaitSeconds = r.WaitSeconds;
                }
            }
            catch (Exception ex)
            {
                this.Message = "Error: " + ex.Message;
                res.Message = this.Message;
            }
            return res;
        }

        /// <summary>
        /// Leaves Customer untouched, unlike the processor methods. It also copies the order's
        /// status and progress fields, which Processor_GetJob does not.
        /// </summary>
        public ProcessorResponse Desktop_GetOrder(long orderID, bool includeItems)
        {
            ProcessorResponse res = new ProcessorResponse();
            try
            {
                using (WebServiceSoapClient svc = new WebServiceSoapClient())
                {
                    wsProcessorResponse r = svc.Desktop_GetOrder("<get-order-service-key>", orderID, includeItems);

                    if (r.Success)
                    {
                        res.OrderID = r.OrderID;
                        res.CustomerID = r.CustomerID;

                        if (r.OrderID > 0 && r.Order != null)
                        {
                            res.Order = new ProcessorOrder();

                            res.Order.OrderID = r.Order.OrderID;
                            res.Order.CustomerID = r.Order.CustomerID;
                            res.Order.ProductID = r.Order.ProductID;
                            res.Order.ServiceID = r.Order.ServiceID;
                            res.Order.PickupID = r.Order.PickupID;
                            res.Order.Download = r.Order.Download;
                            res.Order.ProcessingStatus = r.Order.ProcessingStatus;
                            res.Order.ProcessType = r.Order.ProcessType;
                            res.Order.Filename = r.Order.Filename;
                            res.Order.FileUploaded = r.Order.FileUploaded;
                            res.Order.Processed = r.Order.Processed;
                            res.Order.Accepted = r.Order.Accepted;
                            res.Order.FinalProcess = r.Order.FinalProcess;
                            res.Order.PercentComplete = r.Order.PercentComplete;
                            // Items is created empty when the reply carries none, for example when
                            // includeItems is false and no items come back.
                            res.Order.Items = new Items();
                            if (r.Order.Items != null)
                            {
                                foreach (wsProcessorOrderItem orderitem in r.Order.Items)
                                {
                                    res.Order.Items.Add(new Item(orderitem.Key, orderitem.Value));
                                }
                            }
                        }
                    }

                    res.Success = r.Success;
                    res.Message = r.ErrorMessage;
                    res.ServerTime = r.ServerTime;
                    res.WaitSeconds = r.WaitSeconds;
                }
            }
            catch (Exception ex)
            {
                this.Message = "Error: " + ex.Message;
                res.Message = this.Message;
            }
            return res;
        }

        /// <summary>
        /// Has no exception handling, so a service or connection failure reaches the caller. The
        /// same holds for the other bool status calls and Processor_Execute_Mailmark_J below.
        /// </summary>
        public bool FileExists(string filename)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.FileExists("<file-service-key>", filename);
            }
            return result;
        }

        /// <summary>
        /// Uses the same client choice and error behaviour as FileExists.
        /// </summary>
        public bool FileDelete(string filename)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.FileDelete("<file-service-key>", filename);
            }
            return result;
        }

        /// <summary>
        /// Reads the whole file into memory and sends it in one call. A missing source file, or one
        /// at or above the size limit, returns Success false with no message. Customer is cleared
        /// as in the other processor calls.
        /// </summary>
        public ProcessorResponse Processor_UploadFile(string sourcefilename, string destinationfilename, string destinationfoldername)
        {
            ProcessorResponse res = new ProcessorResponse();
            this.Customer = null;
            try
            {
                if (Hlp.FileExists(sourcefilename))
                {
                    try
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(sourcefilename);
                        long fileLength = fi.Length;
                        // The integer division runs before the conversion, so only whole millions
                        // of bytes count. 199,999,999 bytes gives 199 and is sent; 200,000,000
                        // bytes gives 200 and is skipped.
                        if (Convert.ToDouble(fi.Length / 1000000) < 200)
                        {
                            System.IO.BinaryReader binReader = new System.IO.BinaryReader(new System.IO.FileStream(sourcefilename, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                            byte[] data;
                            // The size check keeps fileLength below 200,000,000, which is within
                            // int range for this cast.
                            data = binReader.ReadBytes((int)fileLength);
                            binReader.Close();

                            using (WebServiceSoapClient svc = this.getClient())
                            {
                                wsProcessorResponse r = svc.Processor_UploadFile("<processor-service-key>", data, destinationfilename, destinationfoldername);
                                if (r.Success)
                                {
                                    res.Success = true;
                                }
                                res.Message = r.ErrorMessage;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read or upload failure reports the local time and a 120-second wait,
                        // filling the same timing fields a server reply provides.
                        res.Message = ex.Message;
                        res.ServerTime = DateTime.Now;
                        res.WaitSeconds = 120;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Message = "Error: " + ex.Message;
                res.Message = this.Message;
            }
            return res;
        }

        /// <summary>
        /// Uses the same reading, size limit and error reporting as Processor_UploadFile. The zip
        /// file name and withdelete are passed to the service unchanged.
        /// </summary>
        public ProcessorResponse Processor_UploadFile_AddToZip(string sourcefilename, string destinationfilename, string destinationfoldername, string zipfilename, bool withdelete)
        {
            ProcessorResponse res = new ProcessorResponse();
            this.Customer = null;
            try
            {
                if (Hlp.FileExists(sourcefilename))
                {
                    try
                    {
                        System.IO.FileInfo fi = new System.IO.FileInfo(sourcefilename);
                        long fileLength = fi.Length;
                        if (Convert.ToDouble(fi.Length / 1000000) < 200)
                        {
                            System.IO.BinaryReader binReader = new System.IO.BinaryReader(new System.IO.FileStream(sourcefilename, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                            byte[] data;
                            data = binReader.ReadBytes((int)fileLength);
                            binReader.Close();

                            using (WebServiceSoapClient svc = this.getClient())
                            {
                                wsProcessorResponse r = svc.Processor_UploadFile_AddToZip("<processor-service-key>", data, destinationfilename, destinationfoldername, zipfilename, withdelete);
                                if (r.Success)
                                {
                                    res.Success = true;
                                }
                                res.Message = r.ErrorMessage;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        res.Message = ex.Message;
                        res.ServerTime = DateTime.Now;
                        res.WaitSeconds = 120;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Message = "Error: " + ex.Message;
                res.Message = this.Message;
            }
            return res;
        }

        public bool Processor_SetFileUploaded(long orderID)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.Processor_SetFileUploaded("<status-service-key>", orderID);
            }
            return result;
        }

        /// <summary>
        /// Copies only OrderID, Success and Message from the reply.
        /// </summary>
        public ProcessorResponse Processor_Execute_Mailmark_J(long orderID)
        {
            ProcessorResponse res = new ProcessorResponse();
            using (WebServiceSoapClient svc = this.getClient())
            {
                wsProcessorResponse r = svc.Processor_Execute_Mailmark_J("<mailmark-service-key>", orderID);
                res.OrderID = r.OrderID;
                res.Success = r.Success;
                res.Message = r.ErrorMessage;
            }
            return res;
        }

        public bool Processor_UpdateStatus(long orderID, string processed, string finalprocess, int percentComplete, string processingStatus)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.Processor_UpdateStatus("<status-service-key>", orderID, processed, finalprocess, percentComplete, processingStatus);
            }
            return result;
        }

        public bool Processor_UpdateStatus_Mailmark_B(long orderID, int percentComplete, string processingStatus, long supplyChainID, long finishItemID)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.Processor_UpdateStatus_Mailmark_B("<status-b-service-key>", orderID, percentComplete, processingStatus, supplyChainID, finishItemID);
            }
            return result;
        }

        public bool Processor_UpdateStatus_ImportManifestFile(long orderID, int percentComplete, string processingStatus)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.Processor_UpdateStatus_ImportManifestFile("<status-b-service-key>", orderID, percentComplete, processingStatus);
            }
            return result;
        }

        /// <summary>
        /// Passes the counts and the three price levels to the service unchanged and returns its
        /// result.
        /// </summary>
        public bool Processor_UpdateStatus_PreprocessComplete(long orderID, long itemCount, long unmatchedItems, double straightLineTotal, double postcode_level, double dps_level, long selection_count)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                // 1.8.0 - Added DPS count/price so we can use a different cost when DPS is used
                result = svc.Processor_UpdateStatus_PreprocessComplete("<status-service-key>", orderID, itemCount, unmatchedItems, straightLineTotal, postcode_level, dps_level, selection_count);
            }
            return result;
        }

        public bool Processor_Invoice_SetPrinted(long invoiceID)
        {
            bool result = false;
            using (WebServiceSoapClient svc = this.getClient())
            {
                result = svc.Processor_Invoice_SetPrinted("<invoice-service-key>", invoiceID);
            }
            return result;
        }

        /// <summary>
        /// Any exception is swallowed and gives 0.00, so a zero price can mean a failure as well as
        /// a real zero.
        /// </summary>
        public double GetRoyalMailItemPrice(string productcode, long productid, string servicetype, string itemformat, long itemweight, long volume)
        {
            double result = 0.00;
            try
            {
                using (WebServiceSoapClient svc = this.getClient())
                {
                    result = svc.GetRoyalMailItemPrice("<file-service-key>", productcode, productid, servicetype, itemformat, itemweight, volume);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns false on any exception as well as on a false service result.
        /// </summary>
        public bool WriteProductObject()
        {
            bool result = false;
            try
            {
                using (WebServiceSoapClient svc = this.getClient())
                {
                    result = svc.WriteProductObject("<product-service-key>");
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns the result of Processor_Calculate_Fee for the order and item count; any
        /// exception gives false.
        /// </summary>
        public bool Calculate_Fee(long orderid, long itemcount)
        {
            bool result = false;
            try
            {
                using (WebServiceSoapClient svc = this.getClient())
                {
                    result = svc.Processor_Calculate_Fee("<status-service-key>", orderid, itemcount);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return result;
        }
    }
}
