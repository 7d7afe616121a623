namespace IxleLix.MailmarkWS
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PosterUploadClient : System.ServiceModel.ClientBase<IPosterUpload>, IPosterUpload {

        #region Constructors
        public PosterUploadClient() {
        }

        public PosterUploadClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public PosterUploadClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public PosterUploadClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public PosterUploadClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        #endregion

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.CreateManifestResponse IxleLix.MailmarkWS.IPosterUpload.CreateManifest(IxleLix.MailmarkWS.CreateManifestRequest request) {
            return base.Channel.CreateManifest(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CreateManifestResponse> IxleLix.MailmarkWS.IPosterUpload.CreateManifestAsync(IxleLix.MailmarkWS.CreateManifestRequest request) {
            return base.Channel.CreateManifestAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.CreateBatchResponse IxleLix.MailmarkWS.IPosterUpload.CreateBatch(IxleLix.MailmarkWS.CreateBatchRequest request) {
            return base.Channel.CreateBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CreateBatchResponse> IxleLix.MailmarkWS.IPosterUpload.CreateBatchAsync(IxleLix.MailmarkWS.CreateBatchRequest request) {
            return base.Channel.CreateBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.AppendToBatchResponse IxleLix.MailmarkWS.IPosterUpload.AppendToBatch(IxleLix.MailmarkWS.AppendToBatchRequest request) {
            return base.Channel.AppendToBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.AppendToBatchResponse> IxleLix.MailmarkWS.IPosterUpload.AppendToBatchAsync(IxleLix.MailmarkWS.AppendToBatchRequest request) {
            return base.Channel.AppendToBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.RemoveItemsFromBatchResponse IxleLix.MailmarkWS.IPosterUpload.RemoveItemsFromBatch(IxleLix.MailmarkWS.RemoveItemsFromBatchRequest request) {
            return base.Channel.RemoveItemsFromBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RemoveItemsFromBatchResponse> IxleLix.MailmarkWS.IPosterUpload.RemoveItemsFromBatchAsync(IxleLix.MailmarkWS.RemoveItemsFromBatchRequest request) {
            return base.Channel.RemoveItemsFromBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.SubmitBatchResponse IxleLix.MailmarkWS.IPosterUpload.SubmitBatch(IxleLix.MailmarkWS.SubmitBatchRequest request) {
            return base.Channel.SubmitBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.SubmitBatchResponse> IxleLix.MailmarkWS.IPosterUpload.SubmitBatchAsync(IxleLix.MailmarkWS.SubmitBatchRequest request) {
            return base.Channel.SubmitBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.CancelBatchResponse IxleLix.MailmarkWS.IPosterUpload.CancelBatch(IxleLix.MailmarkWS.CancelBatchRequest request) {
            return base.Channel.CancelBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.CancelBatchResponse> IxleLix.MailmarkWS.IPosterUpload.CancelBatchAsync(IxleLix.MailmarkWS.CancelBatchRequest request) {
            return base.Channel.CancelBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.RescheduleBatchResponse IxleLix.MailmarkWS.IPosterUpload.RescheduleBatch(IxleLix.MailmarkWS.RescheduleBatchRequest request) {
            return base.Channel.RescheduleBatch(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RescheduleBatchResponse> IxleLix.MailmarkWS.IPosterUpload.RescheduleBatchAsync(IxleLix.MailmarkWS.RescheduleBatchRequest request) {
            return base.Channel.RescheduleBatchAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.ReviewManifestResponse IxleLix.MailmarkWS.IPosterUpload.ReviewManifest(IxleLix.MailmarkWS.ReviewManifestRequest request) {
            return base.Channel.ReviewManifest(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewManifestResponse> IxleLix.MailmarkWS.IPosterUpload.ReviewManifestAsync(IxleLix.MailmarkWS.ReviewManifestRequest request) {
            return base.Channel.ReviewManifestAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.ConfirmManifestResponse IxleLix.MailmarkWS.IPosterUpload.ConfirmManifest(IxleLix.MailmarkWS.ConfirmManifestRequest request) {
            return base.Channel.ConfirmManifest(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ConfirmManifestResponse> IxleLix.MailmarkWS.IPosterUpload.ConfirmManifestAsync(IxleLix.MailmarkWS.ConfirmManifestRequest request) {
            return base.Channel.ConfirmManifestAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.ReviewUploadActivityResponse IxleLix.MailmarkWS.IPosterUpload.ReviewUploadActivity(IxleLix.MailmarkWS.ReviewUploadActivityRequest request) {
            return base.Channel.ReviewUploadActivity(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewUploadActivityResponse> IxleLix.MailmarkWS.IPosterUpload.ReviewUploadActivityAsync(IxleLix.MailmarkWS.ReviewUploadActivityRequest request) {
            return base.Channel.ReviewUploadActivityAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.ReviewAllUploadActivityResponse IxleLix.MailmarkWS.IPosterUpload.ReviewAllUploadActivity(IxleLix.MailmarkWS.ReviewAllUploadActivityRequest request) {
            return base.Channel.ReviewAllUploadActivity(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.ReviewAllUploadActivityResponse> IxleLix.MailmarkWS.IPosterUpload.ReviewAllUploadActivityAsync(IxleLix.MailmarkWS.ReviewAllUploadActivityRequest request) {
            return base.Channel.ReviewAllUploadActivityAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.RetrieveActiveSupplyChainsResponse IxleLix.MailmarkWS.IPosterUpload.RetrieveActiveSupplyChains(IxleLix.MailmarkWS.RetrieveActiveSupplyChainsRequest request) {
            return base.Channel.RetrieveActiveSupplyChains(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RetrieveActiveSupplyChainsResponse> IxleLix.MailmarkWS.IPosterUpload.RetrieveActiveSupplyChainsAsync(IxleLix.MailmarkWS.RetrieveActiveSupplyChainsRequest request) {
            return base.Channel.RetrieveActiveSupplyChainsAsync(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsResponse IxleLix.MailmarkWS.IPosterUpload.RetrieveAllActiveSupplyChains(IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsRequest request) {
            return base.Channel.RetrieveAllActiveSupplyChains(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsResponse> IxleLix.MailmarkWS.IPosterUpload.RetrieveAllActiveSupplyChainsAsync(IxleLix.MailmarkWS.RetrieveAllActiveSupplyChainsRequest request) {
            return base.Channel.RetrieveAllActiveSupplyChainsAsync(request);
        }
    }
}
