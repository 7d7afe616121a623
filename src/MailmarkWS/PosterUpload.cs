namespace IxleLix.MailmarkWS {
    using System;

    // Data and message types of the Royal Mail eMHS service (contract: IPosterUpload.cs). Every
    // request carries the ParticipantID; every response carries ErrorCode (0 = success) and
    // ErrorMessage.

    /// <summary>
    /// One eManifest of a supply chain: its dates, status and batches.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Manifest", Namespace="http://rm-manifest.com/2014/01/data")]
    public partial class Manifest : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManifestID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SupplyChainID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime HandoverDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SubmissionDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SubmissionDeadline { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManifestStatusCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManifestStatusDesc { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ItemCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RemovedItemCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxleLix.MailmarkWS.Batch[] Batches { get; set; }
    }

    /// <summary>
    /// One batch of a manifest: its number, status and item counts.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Batch", Namespace="http://rm-manifest.com/2014/01/data")]
    public partial class Batch : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BatchID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BatchNumber { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManifestID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatchReference { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatchStatus { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ItemCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RemovedItemCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StatusDateTime { get; set; }
    }

    /// <summary>
    /// One active supply chain of the participant.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupplyChain", Namespace="http://rm-manifest.com/2014/01/data")]
    public partial class SupplyChain : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SupplyChainID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailOriginatorName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingAgentName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayerName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SAPAccountNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate { get; set; }
    }

    /// <summary>
    /// One mail item; the members are the columns of the item data CSV (MailmarkRecords.ExportItemDataCsv), same names.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManifestItem", Namespace="http://rm-manifest.com/2014/01/data")]
    public partial class ManifestItem : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ItemID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Product { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Format { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Class { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Weight { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailSubType1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailSubType2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailSubType3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailSubType4 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvertisingAttribute1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvertisingAttribute2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvertisingAttribute3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdvertisingAttribute4 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Machinable { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine4 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine5 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine6 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine7 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine8 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine9 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfAddressLines { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postcode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DPS { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CampaignName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailerId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailOriginatorSubDivisionName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResellerUsed { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PAFResellerProduct { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PAFResellerProductVersion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PAFVersion { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseLicenceNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponsePostcode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseDPS { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseEIBSupplyChainID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseEIBItemID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseFormat { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare4 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare5 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare6 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare7 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare8 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare9 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Spare10 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatchReference { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContainerType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupplyChainID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateManifest", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CreateManifestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long SupplyChainID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public System.DateTime HandoverDate;
        
        public CreateManifestRequest() {
        }
        
        public CreateManifestRequest(string ParticipantID, long SupplyChainID, System.DateTime HandoverDate) {
            this.ParticipantID = ParticipantID;
            this.SupplyChainID = SupplyChainID;
            this.HandoverDate = HandoverDate;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateManifestResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CreateManifestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.Manifest Manifest;
        
        public CreateManifestResponse() {
        }
        
        public CreateManifestResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.Manifest Manifest) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.Manifest = Manifest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CreateBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long SupplyChainID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long ManifestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public string BatchReference;
        
        public CreateBatchRequest() {
        }
        
        public CreateBatchRequest(string ParticipantID, long SupplyChainID, long ManifestID, string BatchReference) {
            this.ParticipantID = ParticipantID;
            this.SupplyChainID = SupplyChainID;
            this.ManifestID = ManifestID;
            this.BatchReference = BatchReference;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CreateBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        public CreateBatchResponse() {
        }
        
        public CreateBatchResponse(int ErrorCode, string ErrorMessage, long BatchID) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppendToBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class AppendToBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.ManifestItem[] Items;
        
        public AppendToBatchRequest() {
        }
        
        public AppendToBatchRequest(string ParticipantID, long BatchID, IxleLix.MailmarkWS.ManifestItem[] Items) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
            this.Items = Items;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AppendToBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class AppendToBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public long ItemsAppendedCount;
        
        public AppendToBatchResponse() {
        }
        
        public AppendToBatchResponse(int ErrorCode, string ErrorMessage, long BatchID, long ItemsAppendedCount) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
            this.ItemsAppendedCount = ItemsAppendedCount;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveItemsFromBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RemoveItemsFromBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.ManifestItem[] Items;
        
        public RemoveItemsFromBatchRequest() {
        }
        
        public RemoveItemsFromBatchRequest(string ParticipantID, long BatchID, IxleLix.MailmarkWS.ManifestItem[] Items) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
            this.Items = Items;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveItemsFromBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RemoveItemsFromBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public long ItemsRemovedCount;
        
        public RemoveItemsFromBatchResponse() {
        }
        
        public RemoveItemsFromBatchResponse(int ErrorCode, string ErrorMessage, long BatchID, long ItemsRemovedCount) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
            this.ItemsRemovedCount = ItemsRemovedCount;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubmitBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class SubmitBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long ItemCount;
        
        public SubmitBatchRequest() {
        }
        
        public SubmitBatchRequest(string ParticipantID, long BatchID, long ItemCount) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
            this.ItemCount = ItemCount;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SubmitBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class SubmitBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public string BatchStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=4)]
        public System.DateTime SubmittedDateTime;
        
        public SubmitBatchResponse() {
        }
        
        public SubmitBatchResponse(int ErrorCode, string ErrorMessage, long BatchID, string BatchStatus, System.DateTime SubmittedDateTime) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
            this.BatchStatus = BatchStatus;
            this.SubmittedDateTime = SubmittedDateTime;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CancelBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        public CancelBatchRequest() {
        }
        
        public CancelBatchRequest(string ParticipantID, long BatchID) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class CancelBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public string BatchStatus;
        
        public CancelBatchResponse() {
        }
        
        public CancelBatchResponse(int ErrorCode, string ErrorMessage, long BatchID, string BatchStatus) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
            this.BatchStatus = BatchStatus;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RescheduleBatch", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RescheduleBatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long ManifestID;
        
        public RescheduleBatchRequest() {
        }
        
        public RescheduleBatchRequest(string ParticipantID, long BatchID, long ManifestID) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
            this.ManifestID = ManifestID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RescheduleBatchResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RescheduleBatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long BatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public long ManifestID;
        
        public RescheduleBatchResponse() {
        }
        
        public RescheduleBatchResponse(int ErrorCode, string ErrorMessage, long BatchID, long ManifestID) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.BatchID = BatchID;
            this.ManifestID = ManifestID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewManifest", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewManifestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long ManifestID;
        
        public ReviewManifestRequest() {
        }
        
        public ReviewManifestRequest(string ParticipantID, long ManifestID) {
            this.ParticipantID = ParticipantID;
            this.ManifestID = ManifestID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewManifestResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewManifestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.Manifest Manifest;
        
        public ReviewManifestResponse() {
        }
        
        public ReviewManifestResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.Manifest Manifest) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.Manifest = Manifest;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmManifest", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ConfirmManifestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long ManifestID;
        
        public ConfirmManifestRequest() {
        }
        
        public ConfirmManifestRequest(string ParticipantID, long ManifestID) {
            this.ParticipantID = ParticipantID;
            this.ManifestID = ManifestID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConfirmManifestResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ConfirmManifestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public long ManifestID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=3)]
        public int ManifestStatusCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=4)]
        public string ManifestStatusDesc;
        
        public ConfirmManifestResponse() {
        }
        
        public ConfirmManifestResponse(int ErrorCode, string ErrorMessage, long ManifestID, int ManifestStatusCode, string ManifestStatusDesc) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.ManifestID = ManifestID;
            this.ManifestStatusCode = ManifestStatusCode;
            this.ManifestStatusDesc = ManifestStatusDesc;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewUploadActivity", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewUploadActivityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long BatchID;
        
        public ReviewUploadActivityRequest() {
        }
        
        public ReviewUploadActivityRequest(string ParticipantID, long BatchID) {
            this.ParticipantID = ParticipantID;
            this.BatchID = BatchID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewUploadActivityResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewUploadActivityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.Batch Batch;
        
        public ReviewUploadActivityResponse() {
        }
        
        public ReviewUploadActivityResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.Batch Batch) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.Batch = Batch;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewAllUploadActivity", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewAllUploadActivityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public long ManifestID;
        
        public ReviewAllUploadActivityRequest() {
        }
        
        public ReviewAllUploadActivityRequest(string ParticipantID, long ManifestID) {
            this.ParticipantID = ParticipantID;
            this.ManifestID = ManifestID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReviewAllUploadActivityResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class ReviewAllUploadActivityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.Batch[] Batches;
        
        public ReviewAllUploadActivityResponse() {
        }
        
        public ReviewAllUploadActivityResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.Batch[] Batches) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.Batches = Batches;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveSupplyChains", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RetrieveActiveSupplyChainsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        public RetrieveActiveSupplyChainsRequest() {
        }
        
        public RetrieveActiveSupplyChainsRequest(string ParticipantID) {
            this.ParticipantID = ParticipantID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveSupplyChainsResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RetrieveActiveSupplyChainsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.SupplyChain[] SupplyChains;
        
        public RetrieveActiveSupplyChainsResponse() {
        }
        
        public RetrieveActiveSupplyChainsResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.SupplyChain[] SupplyChains) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.SupplyChains = SupplyChains;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllActiveSupplyChains", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RetrieveAllActiveSupplyChainsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public string ParticipantID;
        
        public RetrieveAllActiveSupplyChainsRequest() {
        }
        
        public RetrieveAllActiveSupplyChainsRequest(string ParticipantID) {
            this.ParticipantID = ParticipantID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllActiveSupplyChainsResponse", WrapperNamespace="http://rm-manifest.com/2014/01/service", IsWrapped=true)]
    public partial class RetrieveAllActiveSupplyChainsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=0)]
        public int ErrorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=1)]
        public string ErrorMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rm-manifest.com/2014/01/service", Order=2)]
        public IxleLix.MailmarkWS.SupplyChain[] SupplyChains;
        
        public RetrieveAllActiveSupplyChainsResponse() {
        }
        
        public RetrieveAllActiveSupplyChainsResponse(int ErrorCode, string ErrorMessage, IxleLix.MailmarkWS.SupplyChain[] SupplyChains) {
            this.ErrorCode = ErrorCode;
            this.ErrorMessage = ErrorMessage;
            this.SupplyChains = SupplyChains;
        }
    }
}
