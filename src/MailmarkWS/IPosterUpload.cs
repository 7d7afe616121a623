using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Drawing.Printing;


using System.Data.SqlTypes;

using TECIT.TBarCode;
using System.Net.NetworkInformation;
using System.Resources;

namespace IxleLix.MailmarkWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://rm-manifest.com/2014/01/service", ConfigurationName="MailmarkWS.IPosterUpload")]
    public interface IPosterUpload {

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateManifestResponse")]
        IxleLix.MailmarkWS.CreateManifestResponse CreateManifest(IxleLix.MailmarkWS.CreateManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateManifestResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CreateManifestResponse> CreateManifestAsync(IxleLix.MailmarkWS.CreateManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateBatchResponse")]
        IxleLix.MailmarkWS.CreateBatchResponse CreateBatch(IxleLix.MailmarkWS.CreateBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CreateBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CreateBatchResponse> CreateBatchAsync(IxleLix.MailmarkWS.CreateBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/AppendToBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/AppendToBatchResponse")]
        IxleLix.MailmarkWS.AppendToBatchResponse AppendToBatch(IxleLix.MailmarkWS.AppendToBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/AppendToBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/AppendToBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.AppendToBatchResponse> AppendToBatchAsync(IxleLix.MailmarkWS.AppendToBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RemoveItemsFromBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RemoveItemsFromBatchResponse")]
        IxleLix.MailmarkWS.RemoveItemsFromBatchResponse RemoveItemsFromBatch(IxleLix.MailmarkWS.RemoveItemsFromBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RemoveItemsFromBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RemoveItemsFromBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RemoveItemsFromBatchResponse> RemoveItemsFromBatchAsync(IxleLix.MailmarkWS.RemoveItemsFromBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/SubmitBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/SubmitBatchResponse")]
        IxleLix.MailmarkWS.SubmitBatchResponse SubmitBatch(IxleLix.MailmarkWS.SubmitBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/SubmitBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/SubmitBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.SubmitBatchResponse> SubmitBatchAsync(IxleLix.MailmarkWS.SubmitBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CancelBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CancelBatchResponse")]
        IxleLix.MailmarkWS.CancelBatchResponse CancelBatch(IxleLix.MailmarkWS.CancelBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/CancelBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/CancelBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CancelBatchResponse> CancelBatchAsync(IxleLix.MailmarkWS.CancelBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RescheduleBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RescheduleBatchResponse")]
        IxleLix.MailmarkWS.RescheduleBatchResponse RescheduleBatch(IxleLix.MailmarkWS.RescheduleBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RescheduleBatch", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RescheduleBatchResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RescheduleBatchResponse> RescheduleBatchAsync(IxleLix.MailmarkWS.RescheduleBatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewManifestResponse")]
        IxleLix.MailmarkWS.ReviewManifestResponse ReviewManifest(IxleLix.MailmarkWS.ReviewManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewManifestResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewManifestResponse> ReviewManifestAsync(IxleLix.MailmarkWS.ReviewManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ConfirmManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ConfirmManifestResponse")]
        IxleLix.MailmarkWS.ConfirmManifestResponse ConfirmManifest(IxleLix.MailmarkWS.ConfirmManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ConfirmManifest", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ConfirmManifestResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ConfirmManifestResponse> ConfirmManifestAsync(IxleLix.MailmarkWS.ConfirmManifestRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewUploadActivity", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewUploadActivityResponse")]
        IxleLix.MailmarkWS.ReviewUploadActivityResponse ReviewUploadActivity(IxleLix.MailmarkWS.ReviewUploadActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewUploadActivity", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewUploadActivityResponse")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewUploadActivityResponse> ReviewUploadActivityAsync(IxleLix.MailmarkWS.ReviewUploadActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewAllUploadActivity", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewAllUploadActivityResponse" +
            "")]
        IxleLix.MailmarkWS.ReviewAllUploadActivityResponse ReviewAllUploadActivity(IxleLix.MailmarkWS.ReviewAllUploadActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewAllUploadActivity", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/ReviewAllUploadActivityResponse" +
            "")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewAllUploadActivityResponse> ReviewAllUploadActivityAsync(IxleLix.MailmarkWS.ReviewAllUploadActivityRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveActiveSupplyChains", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveActiveSupplyChainsResponse" +
            "")]
        IxleLix.MailmarkWS.RetrieveActiveSupplyChainsResponse RetrieveActiveSupplyChains(IxleLix.MailmarkWS.RetrieveActiveSupplyChainsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveActiveSupplyChains", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveActiveSupplyChainsResponse" +
            "")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RetrieveActiveSupplyChainsResponse> RetrieveActiveSupplyChainsAsync(IxleLix.MailmarkWS.RetrieveActiveSupplyChainsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveAllActiveSupplyChains", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveAllActiveSupplyChainsResponse" +
            "")]
        IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsResponse RetrieveAllActiveSupplyChains(IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveAllActiveSupplyChains", ReplyAction="http://rm-manifest.com/2014/01/service/IPosterUpload/RetrieveAllActiveSupplyChainsResponse" +
            "")]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsResponse> RetrieveAllActiveSupplyChainsAsync(IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsRequest request);
    }
}
