// Stand-ins for UK Mail's Mailmark item manifest service (UKMailWS.mailmark,
// http://127.0.0.1:8734/sst/item_manifest-1) and spoils service (UKMailSpoilsWS.mailmark,
// http://127.0.0.1:8734/sst/spoil-1): a small working replacement that keeps, while it runs, the
// item ids received for each supply chain id (SCID) and batch reference.
// - item_manifest1 checks the ukmail header (user name set, message type "item_manifest-1"), each
//   item's required fields and the item ids, and answers "success"; otherwise a FaultException
//   with reason "Data Integrity Error" and a code named after UK Mail's error code (the program
//   reads ex.Code.Name). Machinable can't be missing: its schema type always gives E.
// - spoils1 removes the listed item ids of the batch and answers Status "success", or a fault for
//   ids it never received (reason: UK Mail's text for the error, shown by the program).
// Mono 6.8 never reads message headers of [XmlSerializerFormat] operations, so under Mono the
// service gets null for the ukmail header: the header is checked only when it arrives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Manifest = IxleLix.UKMailWS;
using Spoils = IxleLix.UKMailSpoilsWS;

namespace Servers
{
    /// <summary>
    /// What both UK Mail services share: the item ids received, by SCID, with their batch
    /// reference.
    /// </summary>
    public class UKMailStore
    {
        public readonly Dictionary<string, Dictionary<int, string>> Items = new Dictionary<string, Dictionary<int, string>>();

        public Dictionary<int, string> ItemsOf(string scid)
        {
            Dictionary<int, string> items;
            if (!Items.TryGetValue(scid, out items))
            {
                items = new Dictionary<int, string>();
                Items[scid] = items;
            }
            return items;
        }

        /// <summary>
        /// The fault the program reads (ex.Code.Name), typed as the operations' fault contract
        /// (a Mono host turns any other exception into an internal service fault).
        /// </summary>
        public static FaultException Fault(string errorCode, string reason = "Data Integrity Error")
        {
            return new FaultException<string>(errorCode, new FaultReason(reason), new FaultCode(errorCode));
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class UKMailManifest : Manifest.mailmark
    {
        private readonly UKMailStore store;

        public UKMailManifest(UKMailStore store)
        {
            this.store = store;
        }

        public Manifest.item_manifest1Response item_manifest1(Manifest.item_manifest1Request request)
        {
            if (request.ukmail != null)
            {
                if (string.IsNullOrEmpty(request.ukmail.Username)) throw UKMailStore.Fault("ERR037");
                if (request.ukmail.MessageType != "item_manifest-1") throw UKMailStore.Fault("ERR0026");
            }
            Manifest.ItemsBatch batch = request.ItemsBatch;
            if (batch == null || string.IsNullOrEmpty(batch.BatchReference) || string.IsNullOrEmpty(batch.SCID) || batch.Items == null || batch.Items.Length == 0)
            {
                throw UKMailStore.Fault("ERR005");
            }
            foreach (Manifest.Item item in batch.Items)
            {
                if (string.IsNullOrEmpty(item.Class) || item.EIBItemId == 0 || string.IsNullOrEmpty(item.Format)
                    || string.IsNullOrEmpty(item.MailType) || item.NumberOfAddressLines == 0 || string.IsNullOrEmpty(item.PostCode)
                    || string.IsNullOrEmpty(item.Product) || string.IsNullOrEmpty(item.Spare8) || string.IsNullOrEmpty(item.Weight))
                {
                    throw UKMailStore.Fault("ERR005");
                }
            }
            if (batch.Items.Select(x => x.EIBItemId).Distinct().Count() != batch.Items.Length) throw UKMailStore.Fault("ERR006");
            Dictionary<int, string> received = store.ItemsOf(batch.SCID);
            if (batch.Items.Any(x => received.ContainsKey(x.EIBItemId))) throw UKMailStore.Fault("ERR007");

            foreach (Manifest.Item item in batch.Items)
            {
                received[item.EIBItemId] = batch.BatchReference;
            }
            return new Manifest.item_manifest1Response(request.ukmail, "success");
        }

        public Task<Manifest.item_manifest1Response> item_manifest1Async(Manifest.item_manifest1Request request)
        {
            return Task.FromResult(item_manifest1(request));
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class UKMailSpoils : Spoils.mailmark
    {
        private readonly UKMailStore store;

        public UKMailSpoils(UKMailStore store)
        {
            this.store = store;
        }

        public Spoils.spoils1Response spoils1(Spoils.spoils1Request request)
        {
            Spoils.Spoils spoils = request.Spoils;
            if (spoils == null || string.IsNullOrEmpty(spoils.BatchReference) || string.IsNullOrEmpty(spoils.SCID))
            {
                throw UKMailStore.Fault("ERR0031", "Please specify the Batch Reference and/or the Item IDs");
            }
            Dictionary<int, string> received = store.ItemsOf(spoils.SCID);
            Spoils.Item[] items = spoils.Items ?? new Spoils.Item[0];
            string batchReference;
            if (items.Any(x => !received.TryGetValue(x.EIBItemId, out batchReference) || batchReference != spoils.BatchReference))
            {
                throw UKMailStore.Fault("ERR0028", "At least one item could not be deleted");
            }

            foreach (Spoils.Item item in items)
            {
                received.Remove(item.EIBItemId);
            }
            return new Spoils.spoils1Response(request.ukmail, new Spoils.SpoilsResponse { Status = "success" });
        }

        public Task<Spoils.spoils1Response> spoils1Async(Spoils.spoils1Request request)
        {
            return Task.FromResult(spoils1(request));
        }
    }
}
