/*
 * Keeps two file-backed stores (manifests and supply chains) and fixed lookup lists, and wraps
 * each eMHS operation in a method that returns a Response. Every public call runs in the same
 * order. getSettings copies the connection values into private fields, call opens a client and
 * runs one operation with the credentials attached, and checkError turns a non-zero error code
 * into a failed Response. Any exception becomes a failed Response through setException. Manifest
 * results are written to the Manifests store, the supply chain refresh rewrites SupplyChainIDList,
 * and item uploads and removals read an item data CSV and send it in chunks of AddItemsNumber.
 */
using IxleLix.MailmarkWS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace IxleLix
{
    /// <summary>
    /// Mailmark stores and lookup lists, and the calls to the Royal Mail eMHS service. Every
    /// service call returns a Response; a failure or fault comes back as Success false with the
    /// message, and a failure answered by the service also carries its error code in ReturnedID.
    /// </summary>
    public class Mailmark
    {
        /// <summary>
        /// Loaded from MSO_Manifests.XML in the constructor. Entries are grouped by supply chain ID
        /// and named by manifest ID, as saveManifest writes them, and the file is saved after each
        /// write.
        /// </summary>
        public Parameters Manifests = null;
        /// <summary>
        /// Loaded from MSO_SupplyChainIDs.XML. Entries are grouped by environment name and named by
        /// supply chain ID, and RefreshSupplyChainIDList rebuilds the group of the current
        /// environment.
        /// </summary>
        public Parameters SupplyChainIDList = null;

        /// <summary>
        /// Fixed lookup lists of Id and display text, each filled once by the constructor.
        /// </summary>
        public Items LetterFormats = null;
        public Items LetterClasses = null;
        public Items MailTypes = null;
        public Items BarcodeFormats = null;
        public Items PostcodeFormats = null;
        public Items InformationTypeIDs = null;
        public Items ProductsNonRegulated = null;
        public Items ProductsNetworkAccess = null;

        // Filled by ReviewManifest: Id = batch number, Value = batch id (the number the callers
        // show and cancel by), Tag = batch status.
        public Items ManifestSummaryBatches = null;
        /// <summary>
        /// Rebuilt by reviewManifest only when the service answers without error, so a failed
        /// review leaves the previous text and batch list in place.
        /// </summary>
        public string ManifestSummary = "";

        // Set by the Processor. While eMHS_Url is empty the desktop settings are used.
        public string eMHS_UseEnvironment = "";
        /// <summary>
        /// A non-empty value makes getSettings take the environment, url, user name, password and
        /// participant ID from these fields instead of the desktop settings.
        /// </summary>
        public string eMHS_Url = "";
        public string eMHS_Username = "";
        public string eMHS_Password = "";
        public string eMHS_ParticipantID = "";
        public string eMHS_SAPAccountNo = "";
        public long OrderID = 0;

        // Items sent in one AppendToBatch or RemoveItemsFromBatch call.
        public int AddItemsNumber = 500;

        /// <summary>
        /// Working copies refilled by getSettings at the start of every service call. call reads
        /// url, userName and password, each request is built with participantID, and environment
        /// selects the SupplyChainIDList group.
        /// </summary>
        private string environment = "";
        private string url = "";
        private string userName = "";
        private string password = "";
        private string participantID = "";

        /// <summary>
        /// Both stores are read from files under Hlp.WorkFilesFolder when the object is created, so
        /// that folder is resolved at construction time.
        /// </summary>
        public Mailmark()
        {
            this.Manifests = new Parameters();
            this.Manifests.FileName = Hlp.WorkFilesFolder + "\\MSO_Manifests.XML";
            this.Manifests.Load();

            this.SupplyChainIDList = new Parameters();
            this.SupplyChainIDList.FileName = Hlp.WorkFilesFolder + "\\MSO_SupplyChainIDs.XML";
            this.SupplyChainIDList.Load();

            // Values match the Mailsort item_format texts.
            this.LetterFormats = new Items();
            this.LetterFormats.AddItem("0", "Null or Test");
            this.LetterFormats.AddItem("1", "Letter");
            this.LetterFormats.AddItem("2", "Large Letter");
            this.LetterFormats.AddItem("3", "Parcel");
            this.LetterFormats.AddItem("4", "A3 Parcel");

            this.LetterClasses = new Items();
            this.LetterClasses.AddItem("0", "Null or Test");
            this.LetterClasses.AddItem("1", "1st Class");
            this.LetterClasses.AddItem("2", "2nd Class");
            this.LetterClasses.AddItem("3", "Economy Class");
            this.LetterClasses.AddItem("8", "Premium");
            this.LetterClasses.AddItem("9", "Standard");

            this.MailTypes = new Items();
            this.MailTypes.AddItem("0", "Business");
            this.MailTypes.AddItem("1", "Advertising");
            this.MailTypes.AddItem("2", "Publishing");

            this.BarcodeFormats = new Items();
            this.BarcodeFormats.AddItem("7-2D", "2D Type 7 (24 x 24)");
            this.BarcodeFormats.AddItem("9-2D", "2D Type 9 (32 x 32)");
            this.BarcodeFormats.AddItem("29-2D-H", "2D Type 29 (16 x 48) horizontal");
            this.BarcodeFormats.AddItem("29-2D-V", "2D Type 29 (16 x 48) vertical");
            this.BarcodeFormats.AddItem("4-L", "4-state L");
            this.BarcodeFormats.AddItem("4-C", "4-state C");

            // Id = Hlp.GetStringFormat of a postcode. "N" and "NA" are an outward code with the
            // sector digit, without or with the first letter of the unit.
            this.PostcodeFormats = new Items();
            // Six outward patterns with four entries each give 24 formats. For example, "AN"
            // yields "AN NAA" (full), "AN" (outward), "AN NA" and "AN N".
            foreach (string outward in new string[] { "AN", "ANN", "AAN", "AANN", "ANA", "AANA" })
            {
                this.PostcodeFormats.AddItem(outward + " NAA", "full");
                this.PostcodeFormats.AddItem(outward, "outward");
                this.PostcodeFormats.AddItem(outward + " NA", "NA");
                this.PostcodeFormats.AddItem(outward + " N", "N");
            }

            this.InformationTypeIDs = new Items();
            this.InformationTypeIDs.AddItem("0", "Domestic Sorted & Unsorted");
            this.InformationTypeIDs.AddItem("A", "Online Postage");
            this.InformationTypeIDs.AddItem("B", "Franking");
            this.InformationTypeIDs.AddItem("C", "Consolidation");

            this.ProductsNonRegulated = new Items();
            // Each product carries sub-items sort_type and information_type. The information type
            // "0" used here is the same key as the first InformationTypeIDs entry.
            addProduct(this.ProductsNonRegulated, "BMA1", "Business Mail Advanced 1st Class", "Low Sort", "0");
            addProduct(this.ProductsNonRegulated, "BMA2", "Business Mail Advanced 2nd Class", "Low Sort", "0");
            addProduct(this.ProductsNonRegulated, "AMA", "Advertising Mail Advanced", "Low Sort", "0");
            addProduct(this.ProductsNonRegulated, "PMA", "Publishing Mail Advanced", "High Sort", "0");

            this.ProductsNetworkAccess = new Items();
            addProduct(this.ProductsNetworkAccess, "NAN", "Network Access National", "National", "0");
            addProduct(this.ProductsNetworkAccess, "NAZ", "Network Access Zonal", "Zonal", "0");
        }

        /// <summary>
        /// Builds one product entry with a nested Items list holding its two attributes, then
        /// appends it to the given list.
        /// </summary>
        private void addProduct(Items products, string id, string name, string sortType, string informationType)
        {
            Item item = new Item(id, name);
            item.Items = new Items();
            item.Items.AddItem("sort_type", sortType);
            item.Items.AddItem("information_type", informationType);
            products.Add(item);
        }

        #region eMHS calls

        /// <summary>
        /// On success the new manifest is stored under its supply chain, and ReturnedID and
        /// ReturnedString carry the manifest ID and status description.
        /// </summary>
        public Response CreateManifest(long supplyChainID, DateTime handoverDate)
        {
            Response response = new Response();
            try
            {
                getSettings();
                CreateManifestResponse r = call(c => c.CreateManifest(new CreateManifestRequest(participantID, supplyChainID, handoverDate)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    // The store is written before the response fields are set. If saving throws,
                    // the catch reports failure even though the service has already created the
                    // manifest.
                    saveManifest(supplyChainID.ToString(), r.Manifest);
                    response.ReturnedID = r.Manifest.ManifestID;
                    response.ReturnedString = r.Manifest.ManifestStatusDesc;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            // Set on every path, including error codes and exceptions, so callers always get a
            // completion time.
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        public Response ReviewManifest(long supplyChainID, long manifestID)
        {
            return reviewManifest(supplyChainID.ToString(), manifestID);
        }

        /// <summary>
        /// As ReviewManifest, without writing the Manifests store.
        /// </summary>
        public Response ReviewManifest2(long manifestID)
        {
            return reviewManifest("", manifestID);
        }

        /// <summary>
        /// An empty supplyChainID skips saveManifest, which is how ReviewManifest2 avoids touching
        /// the store. The summary text and batch list are rebuilt on each successful review.
        /// </summary>
        private Response reviewManifest(string supplyChainID, long manifestID)
        {
            Response response = new Response();
            try
            {
                getSettings();
                ReviewManifestResponse r = call(c => c.ReviewManifest(new ReviewManifestRequest(participantID, manifestID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    Manifest m = r.Manifest;
                    if (supplyChainID != "")
                    {
                        saveManifest(supplyChainID, m);
                    }

                    // Replaced with a new list instead of cleared, so batches from an earlier
                    // manifest never mix with this one.
                    this.ManifestSummaryBatches = new Items();
                    this.ManifestSummary = string.Format("Manifest ID: {0}\r\nSupply chain ID: {1}\r\nStatus: {2} ({3})\r\nHandover date: {4}\r\nSubmission deadline: {5}\r\nItems: {6}, removed: {7}\r\n",
                        m.ManifestID, m.SupplyChainID, m.ManifestStatusDesc, m.ManifestStatusCode, Hlp.FormatDate(m.HandoverDate), Hlp.FormatDateTime(m.SubmissionDeadline), m.ItemCount, m.RemovedItemCount);
                    // A null batch array is treated as empty, leaving a summary with the manifest
                    // lines only.
                    foreach (Batch b in m.Batches ?? new Batch[0])
                    {
                        // The batch number is the Id and the batch ID is the Value, with the
                        // status as Tag, so a lookup by batch number gives the ID used for
                        // cancelling.
                        this.ManifestSummaryBatches.AddItem(b.BatchNumber.ToString(), b.BatchID.ToString(), b.BatchStatus);
                        this.ManifestSummary += string.Format("\r\nBatch {0} (ID {1}, {2}): {3}, items: {4}, removed: {5}",
                            b.BatchNumber, b.BatchID, b.BatchReference, b.BatchStatus, b.ItemCount, b.RemovedItemCount);
                    }

                    response.ReturnedID = m.ManifestID;
                    response.ReturnedString = m.ManifestStatusDesc;
                    // The manifest's item count as reported by the service; removed items are
                    // shown separately in the summary.
                    response.AffectedCount = m.ItemCount;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// On failure ReturnedID holds the service's error code (12: already confirmed).
        /// </summary>
        public Response ConfirmManifest(long manifestID)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // Only the manifest ID and status come back; the Manifests store is not updated
                // here, so a later ReviewManifest call refreshes the saved status.
                ConfirmManifestResponse r = call(c => c.ConfirmManifest(new ConfirmManifestRequest(participantID, manifestID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    response.ReturnedID = r.ManifestID;
                    response.ReturnedString = r.ManifestStatusDesc;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        public Response CreateBatch(long supplyChainID, long manifestID, Parameter jobMailmark)
        {
            // Reads the job_reference item of the job parameter and sends it as the batch
            // reference.
            return CreateBatch2(supplyChainID, manifestID, jobMailmark.GetItemValue("job_reference"));
        }

        public Response CreateBatch2(long supplyChainID, long manifestID, string jobReference)
        {
            Response response = new Response();
            try
            {
                getSettings();
                CreateBatchResponse r = call(c => c.CreateBatch(new CreateBatchRequest(participantID, supplyChainID, manifestID, jobReference)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    // The new batch ID, which AppendToBatch, SubmitBatch, CancelBatch and the
                    // other batch calls take.
                    response.ReturnedID = r.BatchID;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        public Response AppendToBatch(long batchID, string itemDataCsv)
        {
            return AppendToBatch2(batchID, itemDataCsv);
        }

        /// <summary>
        /// Sends the items of the item data CSV, AddItemsNumber a call. AffectedCount is the number
        /// of items the service accepted, also when a later call fails.
        /// </summary>
        public Response AppendToBatch2(long batchID, string itemDataCsv)
        {
            Response response = new Response();
            try
            {
                getSettings();
                List<ManifestItem> items = readItemDataCsv(itemDataCsv);
                // The loop advances by AddItemsNumber, so it must be greater than zero. With 1,234
                // items and 500 a call, i runs 0, 500, 1000 and the chunks hold 500, 500 and 234
                // items. An empty CSV skips the loop and succeeds with AffectedCount 0.
                for (int i = 0; i < items.Count; i += AddItemsNumber)
                {
                    ManifestItem[] part = items.Skip(i).Take(AddItemsNumber).ToArray();
                    AppendToBatchResponse r = call(c => c.AppendToBatch(new AppendToBatchRequest(participantID, batchID, part)));
                    // On an error code the method returns at once. AffectedCount keeps the items
                    // accepted by earlier chunks, and ReturnedID holds the error code rather than
                    // the batch ID.
                    if (!checkError(response, r.ErrorCode, r.ErrorMessage))
                    {
                        response.TimeCompleted = DateTime.Now;
                        return response;
                    }
                    response.AffectedCount += r.ItemsAppendedCount;
                    // 100L makes the product long before dividing, so large counts cannot overflow
                    // int. With 1,234 items the progress reads 40, 81 and then 100.
                    Hlp.ProgressPercent = Convert.ToInt32((i + part.Length) * 100L / items.Count);
                    // Lets pending UI events run between chunks, so the progress value can be
                    // shown while the upload continues.
                    Hlp.DoEvents();
                }
                response.ReturnedID = batchID;
                response.Success = true;
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// Removes the items of the item data CSV whose ItemID is listed. AffectedCount is the
        /// number of items the service removed.
        /// </summary>
        public Response RemoveItemsFromBatch_List(long batchID, string itemDataCsv, List<long> itemIDs)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // Keeps the CSV rows whose ItemID is in the list. An ID in the list but not in the
                // file is silently skipped, and a duplicated ID in the list does not duplicate
                // rows.
                List<ManifestItem> items = readItemDataCsv(itemDataCsv).Where(x => itemIDs.Contains(x.ItemID)).ToList();
                // With no matching rows the loop is skipped and the method ends with this message,
                // ReturnedID set to the batch and Success false.
                if (items.Count == 0)
                {
                    response.Message = "None of the items was found in the item data file";
                }
                for (int i = 0; i < items.Count; i += AddItemsNumber)
                {
                    ManifestItem[] part = items.Skip(i).Take(AddItemsNumber).ToArray();
                    RemoveItemsFromBatchResponse r = call(c => c.RemoveItemsFromBatch(new RemoveItemsFromBatchRequest(participantID, batchID, part)));
                    // As in AppendToBatch2, a failed chunk returns with AffectedCount holding only
                    // the removals of earlier chunks.
                    if (!checkError(response, r.ErrorCode, r.ErrorMessage))
                    {
                        response.TimeCompleted = DateTime.Now;
                        return response;
                    }
                    response.AffectedCount += r.ItemsRemovedCount;
                }
                response.ReturnedID = batchID;
                response.Success = items.Count > 0;
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// AffectedCount = items uploaded to the batch (removed ones included). The batch status
        /// is written to the job.
        /// </summary>
        public Response ReviewUploadActivity(long batchID, Parameter job)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // The job's status items are overwritten only when the service answers without
                // error; on failure the job keeps its previous values.
                ReviewUploadActivityResponse r = call(c => c.ReviewUploadActivity(new ReviewUploadActivityRequest(participantID, batchID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    Batch b = r.Batch;
                    job.SetItemValue("status_item_count", b.ItemCount.ToString());
                    job.SetItemValue("status_removed_item_count", b.RemovedItemCount.ToString());
                    // Hlp.FormatDateTime formats the service's status time, so the job holds text
                    // rather than a DateTime.
                    job.SetItemValue("status_date_time", Hlp.FormatDateTime(b.StatusDateTime));
                    job.SetItemValue("progress_status_desc", b.BatchStatus);

                    response.ReturnedID = b.BatchID;
                    response.ReturnedString = b.BatchStatus;
                    response.AffectedCount = b.ItemCount;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// ReturnedString is the batch status ("Submitted") and TimeCompleted the service's time of
        /// submission.
        /// </summary>
        public Response SubmitBatch(long batchID, long itemCount)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // The item count passed in is sent to the service and echoed back as AffectedCount
                // without being checked here.
                SubmitBatchResponse r = call(c => c.SubmitBatch(new SubmitBatchRequest(participantID, batchID, itemCount)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    response.ReturnedID = r.BatchID;
                    response.ReturnedString = r.BatchStatus;
                    response.AffectedCount = itemCount;
                    response.Success = true;
                    response.TimeCompleted = r.SubmittedDateTime;
                    // Returns early so the service's submission time is not overwritten by the
                    // DateTime.Now assignment at the end.
                    return response;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        public Response CancelBatch(long batchID)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // The batch status returned by the service is passed back in ReturnedString;
                // nothing local is updated.
                CancelBatchResponse r = call(c => c.CancelBatch(new CancelBatchRequest(participantID, batchID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    response.ReturnedID = r.BatchID;
                    response.ReturnedString = r.BatchStatus;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        public Response RescheduleBatch(long batchID, long newManifestID)
        {
            Response response = new Response();
            try
            {
                getSettings();
                // ReturnedID is the manifest ID from the service's answer, which callers can
                // compare with newManifestID.
                RescheduleBatchResponse r = call(c => c.RescheduleBatch(new RescheduleBatchRequest(participantID, batchID, newManifestID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    response.ReturnedID = r.ManifestID;
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        /// <summary>
        /// Replaces the supply chains of the current environment with the active ones of the
        /// service, keeping each remaining chain's NextItemID, and saves the list.
        /// </summary>
        public Response RefreshSupplyChainIDList()
        {
            Response response = new Response();
            try
            {
                getSettings();
                RetrieveActiveSupplyChainsResponse r = call(c => c.RetrieveActiveSupplyChains(new RetrieveActiveSupplyChainsRequest(participantID)));
                if (checkError(response, r.ErrorCode, r.ErrorMessage))
                {
                    // The NextItemID counters of the current environment are copied out before the
                    // group is removed, so they can be restored onto the chains that are still
                    // active.
                    Items nextItemIDs = new Items();
                    foreach (Parameter p in this.SupplyChainIDList.Where(x => x.Group == environment))
                    {
                        nextItemIDs.AddItem(p.Name, p.GetItemValue("NextItemID"));
                    }
                    // Only entries of the current environment are dropped; entries stored under
                    // other environments stay untouched.
                    this.SupplyChainIDList.RemoveAll(x => x.Group == environment);

                    foreach (SupplyChain s in r.SupplyChains ?? new SupplyChain[0])
                    {
                        string id = s.SupplyChainID.ToString();
                        // The group was just emptied, so this is the entry for the chain in the
                        // current environment, filled afresh with the service's values.
                        Parameter p = this.SupplyChainIDList.GetParameter(environment, id);
                        p.SetItemValue("MailOriginatorName", s.MailOriginatorName);
                        p.SetItemValue("MailingAgentName", s.MailingAgentName);
                        p.SetItemValue("CarrierName", s.CarrierName);
                        p.SetItemValue("PayerName", s.PayerName);
                        p.SetItemValue("SAPAccountNo", s.SAPAccountNo);
                        p.SetItemValue("EndDate", Hlp.FormatDate(s.EndDate));
                        // A chain already listed keeps its counter, for example 57 stays 57. A
                        // chain new to the list starts at "1", and a chain no longer active is
                        // dropped together with its counter.
                        p.SetItemValue("NextItemID", nextItemIDs.GetValueFromId(id, "1"));
                        response.AffectedCount++;
                    }
                    // Saved only after every chain is written. If an exception occurs midway, the
                    // file keeps its old contents while the list in memory is partly rebuilt.
                    this.SupplyChainIDList.Save(true);
                    response.Success = true;
                }
            }
            catch (Exception ex)
            {
                setException(response, ex);
            }
            response.TimeCompleted = DateTime.Now;
            return response;
        }

        #endregion

        /// <summary>
        /// The values given to this instance (the Processor's) when eMHS_Url is set, else the
        /// desktop settings of the environment chosen in Mailmark Setup.
        /// </summary>
        private void getSettings()
        {
            // Runs before every service call, so changing the public eMHS fields or the desktop
            // settings takes effect on the next call without recreating the object.
            if (this.eMHS_Url != "")
            {
                environment = this.eMHS_UseEnvironment;
                url = this.eMHS_Url;
                userName = this.eMHS_Username;
                password = this.eMHS_Password;
                participantID = this.eMHS_ParticipantID;
            }
            else
            {
                environment = Hlp.Parameters.GetValue("Mailmark", "UseEnvironment", "Test");
                // Only the exact value "Production" selects the production entry; "Test", the
                // default, or any other value uses the test entry.
                Parameter p = Hlp.Parameters.GetParameter("Mailmark", environment == "Production" ? "eMHS_Production" : "eMHS_Test");
                url = p.GetItemValue("Url", "");
                userName = p.GetItemValue("UserName", "");
                password = p.GetItemValue("Password", "");
                participantID = p.GetItemValue("ParticipantID", "");
            }
        }

        /// <summary>
        /// Runs one operation with the user name and password sent as Basic authentication.
        /// </summary>
        private T call<T>(Func<IPosterUpload, T> operation)
        {
            // The scheme check ignores case. An https address uses transport security, and any
            // other address is sent without transport security.
            BasicHttpBinding binding = new BasicHttpBinding(url.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            // Raises the WCF receive limit from its default of 65,536 bytes to 10,000,000 bytes,
            // so larger answers such as manifests with many batches can be received.
            binding.MaxReceivedMessageSize = 10000000;
            using (PosterUploadClient client = new PosterUploadClient(binding, new EndpointAddress(url)))
            {
                // The scope makes this client's channel the current operation context. The header
                // call sits inside it so that whatever it adds applies to this request only.
                using (new OperationContextScope(client.InnerChannel))
                {
                    Hlp.CreateSoapAuthHeader(userName, password);
                    // Returning inside both using blocks means the scope ends and the client is
                    // disposed as soon as the operation returns or throws.
                    return operation(client);
                }
            }
        }

        /// <summary>
        /// Returns true only for error code 0. Any other code marks the response failed with the
        /// code in ReturnedID; for example, code 5 with text "Invalid batch" gives the message
        /// "Invalid batch (error 5)".
        /// </summary>
        private bool checkError(Response response, int errorCode, string errorMessage)
        {
            if (errorCode != 0)
            {
                response.Success = false;
                response.ReturnedID = errorCode;
                response.Message = string.Format("{0} (error {1})", errorMessage, errorCode);
            }
            return errorCode == 0;
        }

        /// <summary>
        /// ReturnedID and AffectedCount are left as they were, so a chunked call that throws still
        /// reports the items already processed.
        /// </summary>
        private void setException(Response response, Exception ex)
        {
            response.Success = false;
            response.Message = ex.Message;
            response.Exception = ex;
        }

        private void saveManifest(string supplyChainID, Manifest m)
        {
            Parameter p = this.Manifests.GetParameter(supplyChainID, m.ManifestID.ToString());
            p.SetItemValue("handover_date", Hlp.FormatDate(m.HandoverDate));
            // DateTime.MinValue stands for a manifest not yet submitted and is stored as an empty
            // string.
            p.SetItemValue("submission_date", m.SubmissionDate == DateTime.MinValue ? "" : Hlp.FormatDate(m.SubmissionDate));
            p.SetItemValue("submission_deadline", Hlp.FormatDateTime(m.SubmissionDeadline));
            p.SetItemValue("manifest_status_code", m.ManifestStatusCode.ToString());
            p.SetItemValue("manifest_status_desc", m.ManifestStatusDesc);
            // The whole store is written after each manifest, so it survives if a later step
            // fails.
            this.Manifests.Save(true);
        }

        /// <summary>
        /// Reads the item data CSV written by MailmarkRecords.ExportItemDataCsv: each column goes
        /// to the ManifestItem member of the same name as its header.
        /// </summary>
        private List<ManifestItem> readItemDataCsv(string fileName)
        {
            // The first non-blank line is the header, and blank lines are skipped wherever they
            // occur. Unknown header names are ignored, a short row leaves the remaining members at
            // their defaults, and extra columns beyond the header are dropped.
            List<ManifestItem> items = new List<ManifestItem>();
            string[] header = null;
            foreach (string line in System.IO.File.ReadAllLines(fileName))
            {
                if (line.Trim().Length == 0) continue;
                string[] columns = Hlp.SplitSpecial(line, ",");
                if (header == null)
                {
                    header = columns;
                    continue;
                }
                ManifestItem item = new ManifestItem();
                for (int n = 0; n < header.Length && n < columns.Length; n++)
                {
                    // The property lookup is case-sensitive after trimming, so a header must match
                    // the ManifestItem member name exactly.
                    System.Reflection.PropertyInfo property = typeof(ManifestItem).GetProperty(header[n].Trim());
                    if (property != null)
                    {
                        // Convert.ChangeType parses with the current culture. A value that cannot
                        // be converted throws, and the calling method's catch then fails the whole
                        // call before anything is sent.
                        property.SetValue(item, Convert.ChangeType(columns[n], property.PropertyType));
                    }
                }
                items.Add(item);
            }
            return items;
        }
    }
}
