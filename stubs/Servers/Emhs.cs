// Stand-in for Royal Mail's eMHS service (MailmarkWS.IPosterUpload, http://127.0.0.1:8733/emhs): a
// small working replacement that keeps its manifests, batches and items while it runs.
// - The account (user name, password, participant id) and the supply chains it may use are read
//   from stubs/Servers/emhs_account.xml. Every call checks the Basic credentials sent in the
//   HTTP Authorization header (Hlp.CreateSoapAuthHeader) and the participant id, else answers
//   with an error code.
// - Manifests are "Open" (status code 0) until confirmed ("Confirmed", 1); confirming again
//   answers error code 12. Batches are "Created", then "Submitted" or "Cancelled". A batch's item
//   count is every item appended to it, removed ones included.
// - Item ids are unique within a supply chain; those of a cancelled batch may be used again.
// - The operations nothing calls answer "not supported".
using IxleLix.MailmarkWS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Servers
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class Emhs : IPosterUpload
    {
        private const int ErrorLogin = 1;
        private const int ErrorParticipant = 2;
        private const int ErrorSupplyChain = 3;
        private const int ErrorHandoverDate = 4;
        private const int ErrorManifest = 5;
        private const int ErrorManifestNotOpen = 6;
        private const int ErrorBatch = 7;
        private const int ErrorBatchStatus = 8;
        private const int ErrorItemCount = 9;
        private const int ErrorNotSupported = 10;
        private const int ErrorAlreadyConfirmed = 12;

        private readonly string userName;
        private readonly string password;
        private readonly string participantID;
        private readonly List<SupplyChain> supplyChains = new List<SupplyChain>();

        private readonly Dictionary<long, Manifest> manifests = new Dictionary<long, Manifest>();
        private readonly Dictionary<long, Batch> batches = new Dictionary<long, Batch>();
        // Item ids of each batch, true once removed.
        private readonly Dictionary<long, Dictionary<long, bool>> batchItems = new Dictionary<long, Dictionary<long, bool>>();
        // Item ids used in each supply chain.
        private readonly Dictionary<long, HashSet<long>> usedItemIDs = new Dictionary<long, HashSet<long>>();
        private long lastManifestID = 100000;
        private long lastBatchID = 200000;

        /// <summary>
        /// accountFile: &lt;EmhsAccount UserName Password ParticipantID&gt; with &lt;SupplyChain&gt;
        /// elements whose attributes are the SupplyChain members.
        /// </summary>
        public Emhs(string accountFile)
        {
            XElement account = XDocument.Load(accountFile).Root;
            userName = (string)account.Attribute("UserName");
            password = (string)account.Attribute("Password");
            participantID = (string)account.Attribute("ParticipantID");
            foreach (XElement e in account.Elements("SupplyChain"))
            {
                SupplyChain s = new SupplyChain
                {
                    SupplyChainID = (long)e.Attribute("SupplyChainID"),
                    MailOriginatorName = (string)e.Attribute("MailOriginatorName"),
                    MailingAgentName = (string)e.Attribute("MailingAgentName"),
                    CarrierName = (string)e.Attribute("CarrierName"),
                    PayerName = (string)e.Attribute("PayerName"),
                    SAPAccountNo = (string)e.Attribute("SAPAccountNo"),
                    EndDate = (DateTime)e.Attribute("EndDate")
                };
                supplyChains.Add(s);
                usedItemIDs[s.SupplyChainID] = new HashSet<long>();
            }
        }

        /// <summary>
        /// 0 when the call carries the account's Basic credentials and participant id, else the
        /// error code, with its text in message.
        /// </summary>
        private int refused(string participant, out string message)
        {
            message = null;
            HttpRequestMessageProperty http = null;
            if (OperationContext.Current.IncomingMessageProperties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                http = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            }
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            if (http == null || http.Headers["Authorization"] != expected)
            {
                message = "Authentication failed: user name or password not recognised";
                return ErrorLogin;
            }
            if (participant != participantID)
            {
                message = "Participant ID not recognised";
                return ErrorParticipant;
            }
            return 0;
        }

        private static Batch copy(Batch b)
        {
            return new Batch
            {
                BatchID = b.BatchID,
                BatchNumber = b.BatchNumber,
                ManifestID = b.ManifestID,
                BatchReference = b.BatchReference,
                BatchStatus = b.BatchStatus,
                ItemCount = b.ItemCount,
                RemovedItemCount = b.RemovedItemCount,
                StatusDateTime = b.StatusDateTime
            };
        }

        /// <summary>
        /// The manifest with its batches and the item counts of those not cancelled.
        /// </summary>
        private Manifest review(Manifest m)
        {
            Batch[] list = batches.Values.Where(b => b.ManifestID == m.ManifestID).OrderBy(b => b.BatchNumber).Select(copy).ToArray();
            return new Manifest
            {
                ManifestID = m.ManifestID,
                SupplyChainID = m.SupplyChainID,
                HandoverDate = m.HandoverDate,
                SubmissionDate = m.SubmissionDate,
                SubmissionDeadline = m.SubmissionDeadline,
                ManifestStatusCode = m.ManifestStatusCode,
                ManifestStatusDesc = m.ManifestStatusDesc,
                ItemCount = list.Where(b => b.BatchStatus != "Cancelled").Sum(b => b.ItemCount),
                RemovedItemCount = list.Where(b => b.BatchStatus != "Cancelled").Sum(b => b.RemovedItemCount),
                Batches = list
            };
        }

        /// <summary>
        /// The open manifest of that id (of the supply chain when supplyChainID > 0), else the
        /// error code.
        /// </summary>
        private int openManifest(long manifestID, long supplyChainID, out Manifest m, out string message)
        {
            message = null;
            if (!manifests.TryGetValue(manifestID, out m) || (supplyChainID > 0 && m.SupplyChainID != supplyChainID))
            {
                message = "Manifest not found";
                return ErrorManifest;
            }
            if (m.ManifestStatusDesc != "Open")
            {
                message = "Manifest is not open";
                return ErrorManifestNotOpen;
            }
            return 0;
        }

        /// <summary>
        /// The batch of that id whose status is the one given (any when null), else the error code.
        /// </summary>
        private int findBatch(long batchID, string status, out Batch b, out string message)
        {
            message = null;
            if (!batches.TryGetValue(batchID, out b))
            {
                message = "Batch not found";
                return ErrorBatch;
            }
            if (status != null && b.BatchStatus != status)
            {
                message = "Batch status is " + b.BatchStatus;
                return ErrorBatchStatus;
            }
            return 0;
        }

        #region Supply chains and manifests

        public RetrieveActiveSupplyChainsResponse RetrieveActiveSupplyChains(RetrieveActiveSupplyChainsRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            return new RetrieveActiveSupplyChainsResponse(error, message, error == 0 ? supplyChains.Where(s => s.EndDate >= DateTime.Today).ToArray() : null);
        }

        /// <summary>
        /// Opens a manifest of a supply chain of the participant for a handover date of today or
        /// later; submissions close at 23:59 on the handover date.
        /// </summary>
        public CreateManifestResponse CreateManifest(CreateManifestRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            if (error == 0 && !supplyChains.Any(s => s.SupplyChainID == request.SupplyChainID && s.EndDate >= DateTime.Today))
            {
                error = ErrorSupplyChain;
                message = "Supply chain not found";
            }
            else if (error == 0 && request.HandoverDate.Date < DateTime.Today)
            {
                error = ErrorHandoverDate;
                message = "Handover date is in the past";
            }
            if (error != 0) return new CreateManifestResponse(error, message, null);

            Manifest m = new Manifest
            {
                ManifestID = ++lastManifestID,
                SupplyChainID = request.SupplyChainID,
                HandoverDate = request.HandoverDate.Date,
                SubmissionDate = DateTime.MinValue,
                SubmissionDeadline = request.HandoverDate.Date.AddHours(23).AddMinutes(59),
                ManifestStatusCode = 0,
                ManifestStatusDesc = "Open"
            };
            manifests[m.ManifestID] = m;
            return new CreateManifestResponse(0, null, review(m));
        }

        public ReviewManifestResponse ReviewManifest(ReviewManifestRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Manifest m = null;
            if (error == 0 && !manifests.TryGetValue(request.ManifestID, out m))
            {
                error = ErrorManifest;
                message = "Manifest not found";
            }
            return new ReviewManifestResponse(error, message, error == 0 ? review(m) : null);
        }

        public ConfirmManifestResponse ConfirmManifest(ConfirmManifestRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Manifest m = null;
            if (error == 0)
            {
                error = openManifest(request.ManifestID, 0, out m, out message);
                if (error == ErrorManifestNotOpen)
                {
                    error = ErrorAlreadyConfirmed;
                    message = "Manifest already confirmed";
                }
            }
            if (error != 0) return new ConfirmManifestResponse(error, message, request.ManifestID, 0, null);

            m.ManifestStatusCode = 1;
            m.ManifestStatusDesc = "Confirmed";
            m.SubmissionDate = DateTime.Now;
            return new ConfirmManifestResponse(0, null, m.ManifestID, m.ManifestStatusCode, m.ManifestStatusDesc);
        }

        #endregion

        #region Batches

        public CreateBatchResponse CreateBatch(CreateBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Manifest m = null;
            if (error == 0) error = openManifest(request.ManifestID, request.SupplyChainID, out m, out message);
            if (error != 0) return new CreateBatchResponse(error, message, 0);

            Batch b = new Batch
            {
                BatchID = ++lastBatchID,
                BatchNumber = batches.Values.Count(x => x.ManifestID == m.ManifestID) + 1,
                ManifestID = m.ManifestID,
                BatchReference = request.BatchReference,
                BatchStatus = "Created",
                StatusDateTime = DateTime.Now
            };
            batches[b.BatchID] = b;
            batchItems[b.BatchID] = new Dictionary<long, bool>();
            return new CreateBatchResponse(0, null, b.BatchID);
        }

        /// <summary>
        /// Takes the items with the fields the item data requires (ItemID, Product, Format, Class,
        /// Weight, MailType, Machinable, Postcode) whose item id is not yet used in the supply
        /// chain; ItemsAppendedCount is the number taken, and ErrorMessage tells of the others.
        /// </summary>
        public AppendToBatchResponse AppendToBatch(AppendToBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            if (error == 0) error = findBatch(request.BatchID, "Created", out b, out message);
            if (error != 0) return new AppendToBatchResponse(error, message, request.BatchID, 0);

            HashSet<long> used = usedItemIDs[manifests[b.ManifestID].SupplyChainID];
            long appended = 0;
            int incomplete = 0;
            int duplicate = 0;
            foreach (ManifestItem item in request.Items ?? new ManifestItem[0])
            {
                if (item.ItemID <= 0 || item.Weight <= 0 || string.IsNullOrWhiteSpace(item.Product) || string.IsNullOrWhiteSpace(item.Format)
                    || string.IsNullOrWhiteSpace(item.Class) || string.IsNullOrWhiteSpace(item.MailType) || string.IsNullOrWhiteSpace(item.Machinable)
                    || string.IsNullOrWhiteSpace(item.Postcode))
                {
                    incomplete++;
                }
                else if (!used.Add(item.ItemID))
                {
                    duplicate++;
                }
                else
                {
                    batchItems[b.BatchID][item.ItemID] = false;
                    appended++;
                }
            }
            b.ItemCount += appended;
            b.StatusDateTime = DateTime.Now;
            if (incomplete + duplicate > 0)
            {
                message = string.Format("{0} items rejected: {1} missing required fields, {2} item ID already used in the supply chain", incomplete + duplicate, incomplete, duplicate);
            }
            return new AppendToBatchResponse(0, message, b.BatchID, appended);
        }

        public RemoveItemsFromBatchResponse RemoveItemsFromBatch(RemoveItemsFromBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            if (error == 0) error = findBatch(request.BatchID, "Created", out b, out message);
            if (error != 0) return new RemoveItemsFromBatchResponse(error, message, request.BatchID, 0);

            Dictionary<long, bool> items = batchItems[b.BatchID];
            long removed = 0;
            foreach (ManifestItem item in request.Items ?? new ManifestItem[0])
            {
                bool wasRemoved;
                if (items.TryGetValue(item.ItemID, out wasRemoved) && !wasRemoved)
                {
                    items[item.ItemID] = true;
                    removed++;
                }
            }
            b.RemovedItemCount += removed;
            b.StatusDateTime = DateTime.Now;
            return new RemoveItemsFromBatchResponse(0, null, b.BatchID, removed);
        }

        public ReviewUploadActivityResponse ReviewUploadActivity(ReviewUploadActivityRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            if (error == 0) error = findBatch(request.BatchID, null, out b, out message);
            return new ReviewUploadActivityResponse(error, message, error == 0 ? copy(b) : null);
        }

        /// <summary>
        /// Submits a created batch when the item count given equals the batch's.
        /// </summary>
        public SubmitBatchResponse SubmitBatch(SubmitBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            if (error == 0) error = findBatch(request.BatchID, "Created", out b, out message);
            if (error == 0 && request.ItemCount != b.ItemCount)
            {
                error = ErrorItemCount;
                message = string.Format("Item count {0} does not match the {1} items of the batch", request.ItemCount, b.ItemCount);
            }
            if (error != 0) return new SubmitBatchResponse(error, message, request.BatchID, b == null ? null : b.BatchStatus, DateTime.MinValue);

            b.BatchStatus = "Submitted";
            b.StatusDateTime = DateTime.Now;
            return new SubmitBatchResponse(0, null, b.BatchID, b.BatchStatus, b.StatusDateTime);
        }

        /// <summary>
        /// Cancels a batch of an open manifest; its item ids may be used again.
        /// </summary>
        public CancelBatchResponse CancelBatch(CancelBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            Manifest m;
            if (error == 0) error = findBatch(request.BatchID, null, out b, out message);
            if (error == 0 && b.BatchStatus == "Cancelled")
            {
                error = ErrorBatchStatus;
                message = "Batch already cancelled";
            }
            if (error == 0) error = openManifest(b.ManifestID, 0, out m, out message);
            if (error != 0) return new CancelBatchResponse(error, message, request.BatchID, b == null ? null : b.BatchStatus);

            usedItemIDs[manifests[b.ManifestID].SupplyChainID].ExceptWith(batchItems[b.BatchID].Keys);
            b.BatchStatus = "Cancelled";
            b.StatusDateTime = DateTime.Now;
            return new CancelBatchResponse(0, null, b.BatchID, b.BatchStatus);
        }

        /// <summary>
        /// Moves a batch that is not cancelled from its open manifest to another open manifest of
        /// the same supply chain.
        /// </summary>
        public RescheduleBatchResponse RescheduleBatch(RescheduleBatchRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            Batch b = null;
            Manifest from;
            Manifest to = null;
            if (error == 0) error = findBatch(request.BatchID, null, out b, out message);
            if (error == 0 && b.BatchStatus == "Cancelled")
            {
                error = ErrorBatchStatus;
                message = "Batch is cancelled";
            }
            if (error == 0) error = openManifest(b.ManifestID, 0, out from, out message);
            if (error == 0) error = openManifest(request.ManifestID, manifests[b.ManifestID].SupplyChainID, out to, out message);
            if (error == 0 && to.ManifestID == b.ManifestID)
            {
                error = ErrorManifest;
                message = "The batch is already in that manifest";
            }
            if (error != 0) return new RescheduleBatchResponse(error, message, request.BatchID, b == null ? 0 : b.ManifestID);

            b.BatchNumber = batches.Values.Count(x => x.ManifestID == to.ManifestID) + 1;
            b.ManifestID = to.ManifestID;
            b.StatusDateTime = DateTime.Now;
            return new RescheduleBatchResponse(0, null, b.BatchID, b.ManifestID);
        }

        #endregion

        #region Operations nothing calls (not supported)

        public ReviewAllUploadActivityResponse ReviewAllUploadActivity(ReviewAllUploadActivityRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            return new ReviewAllUploadActivityResponse(error == 0 ? ErrorNotSupported : error, error == 0 ? "Operation not supported" : message, null);
        }

        public RetrieveAllActiveSupplyChainsResponse RetrieveAllActiveSupplyChains(RetrieveAllActiveSupplyChainsRequest request)
        {
            string message;
            int error = refused(request.ParticipantID, out message);
            return new RetrieveAllActiveSupplyChainsResponse(error == 0 ? ErrorNotSupported : error, error == 0 ? "Operation not supported" : message, null);
        }

        #endregion

        #region Task-based forms of the operations (a Mono host needs them)

        public Task<CreateManifestResponse> CreateManifestAsync(CreateManifestRequest request) { return Task.FromResult(CreateManifest(request)); }
        public Task<CreateBatchResponse> CreateBatchAsync(CreateBatchRequest request) { return Task.FromResult(CreateBatch(request)); }
        public Task<AppendToBatchResponse> AppendToBatchAsync(AppendToBatchRequest request) { return Task.FromResult(AppendToBatch(request)); }
        public Task<RemoveItemsFromBatchResponse> RemoveItemsFromBatchAsync(RemoveItemsFromBatchRequest request) { return Task.FromResult(RemoveItemsFromBatch(request)); }
        public Task<SubmitBatchResponse> SubmitBatchAsync(SubmitBatchRequest request) { return Task.FromResult(SubmitBatch(request)); }
        public Task<CancelBatchResponse> CancelBatchAsync(CancelBatchRequest request) { return Task.FromResult(CancelBatch(request)); }
        public Task<RescheduleBatchResponse> RescheduleBatchAsync(RescheduleBatchRequest request) { return Task.FromResult(RescheduleBatch(request)); }
        public Task<ReviewManifestResponse> ReviewManifestAsync(ReviewManifestRequest request) { return Task.FromResult(ReviewManifest(request)); }
        public Task<ConfirmManifestResponse> ConfirmManifestAsync(ConfirmManifestRequest request) { return Task.FromResult(ConfirmManifest(request)); }
        public Task<ReviewUploadActivityResponse> ReviewUploadActivityAsync(ReviewUploadActivityRequest request) { return Task.FromResult(ReviewUploadActivity(request)); }
        public Task<ReviewAllUploadActivityResponse> ReviewAllUploadActivityAsync(ReviewAllUploadActivityRequest request) { return Task.FromResult(ReviewAllUploadActivity(request)); }
        public Task<RetrieveActiveSupplyChainsResponse> RetrieveActiveSupplyChainsAsync(RetrieveActiveSupplyChainsRequest request) { return Task.FromResult(RetrieveActiveSupplyChains(request)); }
        public Task<RetrieveAllActiveSupplyChainsResponse> RetrieveAllActiveSupplyChainsAsync(RetrieveAllActiveSupplyChainsRequest request) { return Task.FromResult(RetrieveAllActiveSupplyChains(request)); }

        #endregion
    }
}
