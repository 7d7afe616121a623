namespace IxleLix.IxleLixWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebServiceSoapClient : System.ServiceModel.ClientBase<WebServiceSoap>, WebServiceSoap {
        
        public WebServiceSoapClient() {
        }
        
        public WebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.ServerTimeResponse IxleLix.IxleLixWS.WebServiceSoap.ServerTime(IxleLix.IxleLixWS.ServerTimeRequest request) {
            return base.Channel.ServerTime(request);
        }
        
        public string ServerTime() {
            IxleLix.IxleLixWS.ServerTimeRequest inValue = new IxleLix.IxleLixWS.ServerTimeRequest();
            inValue.Body = new IxleLix.IxleLixWS.ServerTimeRequestBody();
            IxleLix.IxleLixWS.ServerTimeResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).ServerTime(inValue);
            return retVal.Body.ServerTimeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.ServerTimeResponse> IxleLix.IxleLixWS.WebServiceSoap.ServerTimeAsync(IxleLix.IxleLixWS.ServerTimeRequest request) {
            return base.Channel.ServerTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.ServerTimeResponse> ServerTimeAsync() {
            IxleLix.IxleLixWS.ServerTimeRequest inValue = new IxleLix.IxleLixWS.ServerTimeRequest();
            inValue.Body = new IxleLix.IxleLixWS.ServerTimeRequestBody();
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).ServerTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetServerNameResponse IxleLix.IxleLixWS.WebServiceSoap.GetServerName(IxleLix.IxleLixWS.GetServerNameRequest request) {
            return base.Channel.GetServerName(request);
        }
        
        public string GetServerName(string token) {
            IxleLix.IxleLixWS.GetServerNameRequest inValue = new IxleLix.IxleLixWS.GetServerNameRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetServerNameRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.GetServerNameResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetServerName(inValue);
            return retVal.Body.GetServerNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetServerNameResponse> IxleLix.IxleLixWS.WebServiceSoap.GetServerNameAsync(IxleLix.IxleLixWS.GetServerNameRequest request) {
            return base.Channel.GetServerNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetServerNameResponse> GetServerNameAsync(string token) {
            IxleLix.IxleLixWS.GetServerNameRequest inValue = new IxleLix.IxleLixWS.GetServerNameRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetServerNameRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetServerNameAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetServerPathResponse IxleLix.IxleLixWS.WebServiceSoap.GetServerPath(IxleLix.IxleLixWS.GetServerPathRequest request) {
            return base.Channel.GetServerPath(request);
        }
        
        public string GetServerPath(string token) {
            IxleLix.IxleLixWS.GetServerPathRequest inValue = new IxleLix.IxleLixWS.GetServerPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetServerPathRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.GetServerPathResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetServerPath(inValue);
            return retVal.Body.GetServerPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetServerPathResponse> IxleLix.IxleLixWS.WebServiceSoap.GetServerPathAsync(IxleLix.IxleLixWS.GetServerPathRequest request) {
            return base.Channel.GetServerPathAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetServerPathResponse> GetServerPathAsync(string token) {
            IxleLix.IxleLixWS.GetServerPathRequest inValue = new IxleLix.IxleLixWS.GetServerPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetServerPathRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetServerPathAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetUploadPathResponse IxleLix.IxleLixWS.WebServiceSoap.GetUploadPath(IxleLix.IxleLixWS.GetUploadPathRequest request) {
            return base.Channel.GetUploadPath(request);
        }
        
        public string GetUploadPath(string token) {
            IxleLix.IxleLixWS.GetUploadPathRequest inValue = new IxleLix.IxleLixWS.GetUploadPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetUploadPathRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.GetUploadPathResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetUploadPath(inValue);
            return retVal.Body.GetUploadPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetUploadPathResponse> IxleLix.IxleLixWS.WebServiceSoap.GetUploadPathAsync(IxleLix.IxleLixWS.GetUploadPathRequest request) {
            return base.Channel.GetUploadPathAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetUploadPathResponse> GetUploadPathAsync(string token) {
            IxleLix.IxleLixWS.GetUploadPathRequest inValue = new IxleLix.IxleLixWS.GetUploadPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetUploadPathRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetUploadPathAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetDownloadPathResponse IxleLix.IxleLixWS.WebServiceSoap.GetDownloadPath(IxleLix.IxleLixWS.GetDownloadPathRequest request) {
            return base.Channel.GetDownloadPath(request);
        }
        
        public string GetDownloadPath(string token) {
            IxleLix.IxleLixWS.GetDownloadPathRequest inValue = new IxleLix.IxleLixWS.GetDownloadPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetDownloadPathRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.GetDownloadPathResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetDownloadPath(inValue);
            return retVal.Body.GetDownloadPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetDownloadPathResponse> IxleLix.IxleLixWS.WebServiceSoap.GetDownloadPathAsync(IxleLix.IxleLixWS.GetDownloadPathRequest request) {
            return base.Channel.GetDownloadPathAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetDownloadPathResponse> GetDownloadPathAsync(string token) {
            IxleLix.IxleLixWS.GetDownloadPathRequest inValue = new IxleLix.IxleLixWS.GetDownloadPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetDownloadPathRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetDownloadPathAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetInvoicesPathResponse IxleLix.IxleLixWS.WebServiceSoap.GetInvoicesPath(IxleLix.IxleLixWS.GetInvoicesPathRequest request) {
            return base.Channel.GetInvoicesPath(request);
        }
        
        public string GetInvoicesPath(string token) {
            IxleLix.IxleLixWS.GetInvoicesPathRequest inValue = new IxleLix.IxleLixWS.GetInvoicesPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetInvoicesPathRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.GetInvoicesPathResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetInvoicesPath(inValue);
            return retVal.Body.GetInvoicesPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetInvoicesPathResponse> IxleLix.IxleLixWS.WebServiceSoap.GetInvoicesPathAsync(IxleLix.IxleLixWS.GetInvoicesPathRequest request) {
            return base.Channel.GetInvoicesPathAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetInvoicesPathResponse> GetInvoicesPathAsync(string token) {
            IxleLix.IxleLixWS.GetInvoicesPathRequest inValue = new IxleLix.IxleLixWS.GetInvoicesPathRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetInvoicesPathRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetInvoicesPathAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.LoginResponse IxleLix.IxleLixWS.WebServiceSoap.Login(IxleLix.IxleLixWS.LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public wsResponse Login(string username, string password) {
            IxleLix.IxleLixWS.LoginRequest inValue = new IxleLix.IxleLixWS.LoginRequest();
            inValue.Body = new IxleLix.IxleLixWS.LoginRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            IxleLix.IxleLixWS.LoginResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Login(inValue);
            return retVal.Body.LoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.LoginResponse> IxleLix.IxleLixWS.WebServiceSoap.LoginAsync(IxleLix.IxleLixWS.LoginRequest request) {
            return base.Channel.LoginAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.LoginResponse> LoginAsync(string username, string password) {
            IxleLix.IxleLixWS.LoginRequest inValue = new IxleLix.IxleLixWS.LoginRequest();
            inValue.Body = new IxleLix.IxleLixWS.LoginRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).LoginAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Login2Response IxleLix.IxleLixWS.WebServiceSoap.Login2(IxleLix.IxleLixWS.Login2Request request) {
            return base.Channel.Login2(request);
        }
        
        public wsResponse Login2(string username, string password, string logintype, string version) {
            IxleLix.IxleLixWS.Login2Request inValue = new IxleLix.IxleLixWS.Login2Request();
            inValue.Body = new IxleLix.IxleLixWS.Login2RequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.logintype = logintype;
            inValue.Body.version = version;
            IxleLix.IxleLixWS.Login2Response retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Login2(inValue);
            return retVal.Body.Login2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Login2Response> IxleLix.IxleLixWS.WebServiceSoap.Login2Async(IxleLix.IxleLixWS.Login2Request request) {
            return base.Channel.Login2Async(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Login2Response> Login2Async(string username, string password, string logintype, string version) {
            IxleLix.IxleLixWS.Login2Request inValue = new IxleLix.IxleLixWS.Login2Request();
            inValue.Body = new IxleLix.IxleLixWS.Login2RequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.logintype = logintype;
            inValue.Body.version = version;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Login2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Desktop_NewJobResponse IxleLix.IxleLixWS.WebServiceSoap.Desktop_NewJob(IxleLix.IxleLixWS.Desktop_NewJobRequest request) {
            return base.Channel.Desktop_NewJob(request);
        }
        
        public wsProcessorResponse Desktop_NewJob(string token, IxleLix.IxleLixWS.wsProcessorOrder processOrder) {
            IxleLix.IxleLixWS.Desktop_NewJobRequest inValue = new IxleLix.IxleLixWS.Desktop_NewJobRequest();
            inValue.Body = new IxleLix.IxleLixWS.Desktop_NewJobRequestBody();
            inValue.Body.token = token;
            inValue.Body.processOrder = processOrder;
            IxleLix.IxleLixWS.Desktop_NewJobResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Desktop_NewJob(inValue);
            return retVal.Body.Desktop_NewJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Desktop_NewJobResponse> IxleLix.IxleLixWS.WebServiceSoap.Desktop_NewJobAsync(IxleLix.IxleLixWS.Desktop_NewJobRequest request) {
            return base.Channel.Desktop_NewJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Desktop_NewJobResponse> Desktop_NewJobAsync(string token, IxleLix.IxleLixWS.wsProcessorOrder processOrder) {
            IxleLix.IxleLixWS.Desktop_NewJobRequest inValue = new IxleLix.IxleLixWS.Desktop_NewJobRequest();
            inValue.Body = new IxleLix.IxleLixWS.Desktop_NewJobRequestBody();
            inValue.Body.token = token;
            inValue.Body.processOrder = processOrder;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Desktop_NewJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Desktop_GetOrderResponse IxleLix.IxleLixWS.WebServiceSoap.Desktop_GetOrder(IxleLix.IxleLixWS.Desktop_GetOrderRequest request) {
            return base.Channel.Desktop_GetOrder(request);
        }
        
        public wsProcessorResponse Desktop_GetOrder(string token, long orderID, bool includeItems) {
            IxleLix.IxleLixWS.Desktop_GetOrderRequest inValue = new IxleLix.IxleLixWS.Desktop_GetOrderRequest();
            inValue.Body = new IxleLix.IxleLixWS.Desktop_GetOrderRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.includeItems = includeItems;
            IxleLix.IxleLixWS.Desktop_GetOrderResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Desktop_GetOrder(inValue);
            return retVal.Body.Desktop_GetOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Desktop_GetOrderResponse> IxleLix.IxleLixWS.WebServiceSoap.Desktop_GetOrderAsync(IxleLix.IxleLixWS.Desktop_GetOrderRequest request) {
            return base.Channel.Desktop_GetOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Desktop_GetOrderResponse> Desktop_GetOrderAsync(string token, long orderID, bool includeItems) {
            IxleLix.IxleLixWS.Desktop_GetOrderRequest inValue = new IxleLix.IxleLixWS.Desktop_GetOrderRequest();
            inValue.Body = new IxleLix.IxleLixWS.Desktop_GetOrderRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.includeItems = includeItems;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Desktop_GetOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_GetJobResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_GetJob(IxleLix.IxleLixWS.Processor_GetJobRequest request) {
            return base.Channel.Processor_GetJob(request);
        }
        
        public wsProcessorResponse Processor_GetJob(string token, string processorName, int priority, bool includeDps, bool includeApi) {
            IxleLix.IxleLixWS.Processor_GetJobRequest inValue = new IxleLix.IxleLixWS.Processor_GetJobRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_GetJobRequestBody();
            inValue.Body.token = token;
            inValue.Body.processorName = processorName;
            inValue.Body.priority = priority;
            inValue.Body.includeDps = includeDps;
            inValue.Body.includeApi = includeApi;
            IxleLix.IxleLixWS.Processor_GetJobResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_GetJob(inValue);
            return retVal.Body.Processor_GetJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_GetJobResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_GetJobAsync(IxleLix.IxleLixWS.Processor_GetJobRequest request) {
            return base.Channel.Processor_GetJobAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_GetJobResponse> Processor_GetJobAsync(string token, string processorName, int priority, bool includeDps, bool includeApi) {
            IxleLix.IxleLixWS.Processor_GetJobRequest inValue = new IxleLix.IxleLixWS.Processor_GetJobRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_GetJobRequestBody();
            inValue.Body.token = token;
            inValue.Body.processorName = processorName;
            inValue.Body.priority = priority;
            inValue.Body.includeDps = includeDps;
            inValue.Body.includeApi = includeApi;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_GetJobAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_Execute_Mailmark_J(IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest request) {
            return base.Channel.Processor_Execute_Mailmark_J(request);
        }
        
        public wsProcessorResponse Processor_Execute_Mailmark_J(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest inValue = new IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Execute_Mailmark_J(inValue);
            return retVal.Body.Processor_Execute_Mailmark_JResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_Execute_Mailmark_JAsync(IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest request) {
            return base.Channel.Processor_Execute_Mailmark_JAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponse> Processor_Execute_Mailmark_JAsync(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest inValue = new IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Execute_Mailmark_JAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_HousekeepingResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_Housekeeping(IxleLix.IxleLixWS.Processor_HousekeepingRequest request) {
            return base.Channel.Processor_Housekeeping(request);
        }
        
        public wsProcessorResponse Processor_Housekeeping(string token, string processorName, bool forceNow) {
            IxleLix.IxleLixWS.Processor_HousekeepingRequest inValue = new IxleLix.IxleLixWS.Processor_HousekeepingRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_HousekeepingRequestBody();
            inValue.Body.token = token;
            inValue.Body.processorName = processorName;
            inValue.Body.forceNow = forceNow;
            IxleLix.IxleLixWS.Processor_HousekeepingResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Housekeeping(inValue);
            return retVal.Body.Processor_HousekeepingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_HousekeepingResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_HousekeepingAsync(IxleLix.IxleLixWS.Processor_HousekeepingRequest request) {
            return base.Channel.Processor_HousekeepingAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_HousekeepingResponse> Processor_HousekeepingAsync(string token, string processorName, bool forceNow) {
            IxleLix.IxleLixWS.Processor_HousekeepingRequest inValue = new IxleLix.IxleLixWS.Processor_HousekeepingRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_HousekeepingRequestBody();
            inValue.Body.token = token;
            inValue.Body.processorName = processorName;
            inValue.Body.forceNow = forceNow;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_HousekeepingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.FileExistsResponse IxleLix.IxleLixWS.WebServiceSoap.FileExists(IxleLix.IxleLixWS.FileExistsRequest request) {
            return base.Channel.FileExists(request);
        }
        
        public bool FileExists(string token, string filename) {
            IxleLix.IxleLixWS.FileExistsRequest inValue = new IxleLix.IxleLixWS.FileExistsRequest();
            inValue.Body = new IxleLix.IxleLixWS.FileExistsRequestBody();
            inValue.Body.token = token;
            inValue.Body.filename = filename;
            IxleLix.IxleLixWS.FileExistsResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).FileExists(inValue);
            return retVal.Body.FileExistsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.FileExistsResponse> IxleLix.IxleLixWS.WebServiceSoap.FileExistsAsync(IxleLix.IxleLixWS.FileExistsRequest request) {
            return base.Channel.FileExistsAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.FileExistsResponse> FileExistsAsync(string token, string filename) {
            IxleLix.IxleLixWS.FileExistsRequest inValue = new IxleLix.IxleLixWS.FileExistsRequest();
            inValue.Body = new IxleLix.IxleLixWS.FileExistsRequestBody();
            inValue.Body.token = token;
            inValue.Body.filename = filename;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).FileExistsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.FileDeleteResponse IxleLix.IxleLixWS.WebServiceSoap.FileDelete(IxleLix.IxleLixWS.FileDeleteRequest request) {
            return base.Channel.FileDelete(request);
        }
        
        public bool FileDelete(string token, string filename) {
            IxleLix.IxleLixWS.FileDeleteRequest inValue = new IxleLix.IxleLixWS.FileDeleteRequest();
            inValue.Body = new IxleLix.IxleLixWS.FileDeleteRequestBody();
            inValue.Body.token = token;
            inValue.Body.filename = filename;
            IxleLix.IxleLixWS.FileDeleteResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).FileDelete(inValue);
            return retVal.Body.FileDeleteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.FileDeleteResponse> IxleLix.IxleLixWS.WebServiceSoap.FileDeleteAsync(IxleLix.IxleLixWS.FileDeleteRequest request) {
            return base.Channel.FileDeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.FileDeleteResponse> FileDeleteAsync(string token, string filename) {
            IxleLix.IxleLixWS.FileDeleteRequest inValue = new IxleLix.IxleLixWS.FileDeleteRequest();
            inValue.Body = new IxleLix.IxleLixWS.FileDeleteRequestBody();
            inValue.Body.token = token;
            inValue.Body.filename = filename;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).FileDeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UploadFileResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UploadFile(IxleLix.IxleLixWS.Processor_UploadFileRequest request) {
            return base.Channel.Processor_UploadFile(request);
        }
        
        public wsProcessorResponse Processor_UploadFile(string token, byte[] file, string fileName, string folderName) {
            IxleLix.IxleLixWS.Processor_UploadFileRequest inValue = new IxleLix.IxleLixWS.Processor_UploadFileRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UploadFileRequestBody();
            inValue.Body.token = token;
            inValue.Body.file = file;
            inValue.Body.fileName = fileName;
            inValue.Body.folderName = folderName;
            IxleLix.IxleLixWS.Processor_UploadFileResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UploadFile(inValue);
            return retVal.Body.Processor_UploadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UploadFileResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UploadFileAsync(IxleLix.IxleLixWS.Processor_UploadFileRequest request) {
            return base.Channel.Processor_UploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UploadFileResponse> Processor_UploadFileAsync(string token, byte[] file, string fileName, string folderName) {
            IxleLix.IxleLixWS.Processor_UploadFileRequest inValue = new IxleLix.IxleLixWS.Processor_UploadFileRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UploadFileRequestBody();
            inValue.Body.token = token;
            inValue.Body.file = file;
            inValue.Body.fileName = fileName;
            inValue.Body.folderName = folderName;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UploadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UploadFile_AddToZip(IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest request) {
            return base.Channel.Processor_UploadFile_AddToZip(request);
        }
        
        public wsProcessorResponse Processor_UploadFile_AddToZip(string token, byte[] file, string fileName, string folderName, string zipFileName, bool withDelete) {
            IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest inValue = new IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequestBody();
            inValue.Body.token = token;
            inValue.Body.file = file;
            inValue.Body.fileName = fileName;
            inValue.Body.folderName = folderName;
            inValue.Body.zipFileName = zipFileName;
            inValue.Body.withDelete = withDelete;
            IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UploadFile_AddToZip(inValue);
            return retVal.Body.Processor_UploadFile_AddToZipResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UploadFile_AddToZipAsync(IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest request) {
            return base.Channel.Processor_UploadFile_AddToZipAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponse> Processor_UploadFile_AddToZipAsync(string token, byte[] file, string fileName, string folderName, string zipFileName, bool withDelete) {
            IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest inValue = new IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequestBody();
            inValue.Body.token = token;
            inValue.Body.file = file;
            inValue.Body.fileName = fileName;
            inValue.Body.folderName = folderName;
            inValue.Body.zipFileName = zipFileName;
            inValue.Body.withDelete = withDelete;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UploadFile_AddToZipAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UpdateStatusResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus(IxleLix.IxleLixWS.Processor_UpdateStatusRequest request) {
            return base.Channel.Processor_UpdateStatus(request);
        }
        
        public bool Processor_UpdateStatus(string token, long orderID, string processed, string finalprocess, long percentComplete, string processingStatus) {
            IxleLix.IxleLixWS.Processor_UpdateStatusRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatusRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.processed = processed;
            inValue.Body.finalprocess = finalprocess;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            IxleLix.IxleLixWS.Processor_UpdateStatusResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus(inValue);
            return retVal.Body.Processor_UpdateStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatusResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatusAsync(IxleLix.IxleLixWS.Processor_UpdateStatusRequest request) {
            return base.Channel.Processor_UpdateStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatusResponse> Processor_UpdateStatusAsync(string token, long orderID, string processed, string finalprocess, long percentComplete, string processingStatus) {
            IxleLix.IxleLixWS.Processor_UpdateStatusRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatusRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.processed = processed;
            inValue.Body.finalprocess = finalprocess;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_SetFileUploadedResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_SetFileUploaded(IxleLix.IxleLixWS.Processor_SetFileUploadedRequest request) {
            return base.Channel.Processor_SetFileUploaded(request);
        }
        
        public bool Processor_SetFileUploaded(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_SetFileUploadedRequest inValue = new IxleLix.IxleLixWS.Processor_SetFileUploadedRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_SetFileUploadedRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            IxleLix.IxleLixWS.Processor_SetFileUploadedResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_SetFileUploaded(inValue);
            return retVal.Body.Processor_SetFileUploadedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_SetFileUploadedResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_SetFileUploadedAsync(IxleLix.IxleLixWS.Processor_SetFileUploadedRequest request) {
            return base.Channel.Processor_SetFileUploadedAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_SetFileUploadedResponse> Processor_SetFileUploadedAsync(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_SetFileUploadedRequest inValue = new IxleLix.IxleLixWS.Processor_SetFileUploadedRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_SetFileUploadedRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_SetFileUploadedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_Mailmark_B(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest request) {
            return base.Channel.Processor_UpdateStatus_Mailmark_B(request);
        }
        
        public bool Processor_UpdateStatus_Mailmark_B(string token, long orderID, long percentComplete, string processingStatus, long supplyChainID, long finishItemID) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            inValue.Body.supplyChainID = supplyChainID;
            inValue.Body.finishItemID = finishItemID;
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_Mailmark_B(inValue);
            return retVal.Body.Processor_UpdateStatus_Mailmark_BResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_Mailmark_BAsync(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest request) {
            return base.Channel.Processor_UpdateStatus_Mailmark_BAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponse> Processor_UpdateStatus_Mailmark_BAsync(string token, long orderID, long percentComplete, string processingStatus, long supplyChainID, long finishItemID) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            inValue.Body.supplyChainID = supplyChainID;
            inValue.Body.finishItemID = finishItemID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_Mailmark_BAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_Mailmark_J(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest request) {
            return base.Channel.Processor_UpdateStatus_Mailmark_J(request);
        }
        
        public bool Processor_UpdateStatus_Mailmark_J(string token, long orderID, long percentComplete, string processingStatus, long batchID) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            inValue.Body.batchID = batchID;
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_Mailmark_J(inValue);
            return retVal.Body.Processor_UpdateStatus_Mailmark_JResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_Mailmark_JAsync(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest request) {
            return base.Channel.Processor_UpdateStatus_Mailmark_JAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponse> Processor_UpdateStatus_Mailmark_JAsync(string token, long orderID, long percentComplete, string processingStatus, long batchID) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            inValue.Body.batchID = batchID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_Mailmark_JAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_ImportManifestFile(IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest request) {
            return base.Channel.Processor_UpdateStatus_ImportManifestFile(request);
        }
        
        public bool Processor_UpdateStatus_ImportManifestFile(string token, long orderID, long percentComplete, string processingStatus) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_ImportManifestFile(inValue);
            return retVal.Body.Processor_UpdateStatus_ImportManifestFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_ImportManifestFileAsync(IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest request) {
            return base.Channel.Processor_UpdateStatus_ImportManifestFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponse> Processor_UpdateStatus_ImportManifestFileAsync(string token, long orderID, long percentComplete, string processingStatus) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.percentComplete = percentComplete;
            inValue.Body.processingStatus = processingStatus;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_ImportManifestFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_PreprocessComplete(IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest request) {
            return base.Channel.Processor_UpdateStatus_PreprocessComplete(request);
        }
        
        public bool Processor_UpdateStatus_PreprocessComplete(string token, long orderID, long itemCount, long unmatchedItems, double straightLineTotal, double postcode_level, double dps_level, long selection_count) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.itemCount = itemCount;
            inValue.Body.unmatchedItems = unmatchedItems;
            inValue.Body.straightLineTotal = straightLineTotal;
            inValue.Body.postcode_level = postcode_level;
            inValue.Body.dps_level = dps_level;
            inValue.Body.selection_count = selection_count;
            IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_PreprocessComplete(inValue);
            return retVal.Body.Processor_UpdateStatus_PreprocessCompleteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_UpdateStatus_PreprocessCompleteAsync(IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest request) {
            return base.Channel.Processor_UpdateStatus_PreprocessCompleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponse> Processor_UpdateStatus_PreprocessCompleteAsync(string token, long orderID, long itemCount, long unmatchedItems, double straightLineTotal, double postcode_level, double dps_level, long selection_count) {
            IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest inValue = new IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.itemCount = itemCount;
            inValue.Body.unmatchedItems = unmatchedItems;
            inValue.Body.straightLineTotal = straightLineTotal;
            inValue.Body.postcode_level = postcode_level;
            inValue.Body.dps_level = dps_level;
            inValue.Body.selection_count = selection_count;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_UpdateStatus_PreprocessCompleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_Calculate_FeeResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_Calculate_Fee(IxleLix.IxleLixWS.Processor_Calculate_FeeRequest request) {
            return base.Channel.Processor_Calculate_Fee(request);
        }
        
        public bool Processor_Calculate_Fee(string token, long orderID, long itemCount) {
            IxleLix.IxleLixWS.Processor_Calculate_FeeRequest inValue = new IxleLix.IxleLixWS.Processor_Calculate_FeeRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Calculate_FeeRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.itemCount = itemCount;
            IxleLix.IxleLixWS.Processor_Calculate_FeeResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Calculate_Fee(inValue);
            return retVal.Body.Processor_Calculate_FeeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Calculate_FeeResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_Calculate_FeeAsync(IxleLix.IxleLixWS.Processor_Calculate_FeeRequest request) {
            return base.Channel.Processor_Calculate_FeeAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Calculate_FeeResponse> Processor_Calculate_FeeAsync(string token, long orderID, long itemCount) {
            IxleLix.IxleLixWS.Processor_Calculate_FeeRequest inValue = new IxleLix.IxleLixWS.Processor_Calculate_FeeRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Calculate_FeeRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.itemCount = itemCount;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Calculate_FeeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_Invoice_SetPrinted(IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest request) {
            return base.Channel.Processor_Invoice_SetPrinted(request);
        }
        
        public bool Processor_Invoice_SetPrinted(string token, long invoiceID) {
            IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest inValue = new IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequestBody();
            inValue.Body.token = token;
            inValue.Body.invoiceID = invoiceID;
            IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Invoice_SetPrinted(inValue);
            return retVal.Body.Processor_Invoice_SetPrintedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_Invoice_SetPrintedAsync(IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest request) {
            return base.Channel.Processor_Invoice_SetPrintedAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponse> Processor_Invoice_SetPrintedAsync(string token, long invoiceID) {
            IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest inValue = new IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequestBody();
            inValue.Body.token = token;
            inValue.Body.invoiceID = invoiceID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_Invoice_SetPrintedAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_GetPaymentsResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_GetPayments(IxleLix.IxleLixWS.Processor_GetPaymentsRequest request) {
            return base.Channel.Processor_GetPayments(request);
        }
        
        public IxleLix.IxleLixWS.ArrayOfWsPayment Processor_GetPayments(string token) {
            IxleLix.IxleLixWS.Processor_GetPaymentsRequest inValue = new IxleLix.IxleLixWS.Processor_GetPaymentsRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_GetPaymentsRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.Processor_GetPaymentsResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_GetPayments(inValue);
            return retVal.Body.Processor_GetPaymentsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_GetPaymentsResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_GetPaymentsAsync(IxleLix.IxleLixWS.Processor_GetPaymentsRequest request) {
            return base.Channel.Processor_GetPaymentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_GetPaymentsResponse> Processor_GetPaymentsAsync(string token) {
            IxleLix.IxleLixWS.Processor_GetPaymentsRequest inValue = new IxleLix.IxleLixWS.Processor_GetPaymentsRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_GetPaymentsRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_GetPaymentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_SetPayment_StatusResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_SetPayment_Status(IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest request) {
            return base.Channel.Processor_SetPayment_Status(request);
        }
        
        public bool Processor_SetPayment_Status(string token, long paymentID, string status) {
            IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest inValue = new IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_SetPayment_StatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.paymentID = paymentID;
            inValue.Body.status = status;
            IxleLix.IxleLixWS.Processor_SetPayment_StatusResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_SetPayment_Status(inValue);
            return retVal.Body.Processor_SetPayment_StatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_SetPayment_StatusResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_SetPayment_StatusAsync(IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest request) {
            return base.Channel.Processor_SetPayment_StatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_SetPayment_StatusResponse> Processor_SetPayment_StatusAsync(string token, long paymentID, string status) {
            IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest inValue = new IxleLix.IxleLixWS.Processor_SetPayment_StatusRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_SetPayment_StatusRequestBody();
            inValue.Body.token = token;
            inValue.Body.paymentID = paymentID;
            inValue.Body.status = status;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_SetPayment_StatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_InvoiceOrderResponse IxleLix.IxleLixWS.WebServiceSoap.Processor_InvoiceOrder(IxleLix.IxleLixWS.Processor_InvoiceOrderRequest request) {
            return base.Channel.Processor_InvoiceOrder(request);
        }
        
        public wsProcessorResponse Processor_InvoiceOrder(string token, long orderID, IxleLix.IxleLixWS.wsInvoice invoice) {
            IxleLix.IxleLixWS.Processor_InvoiceOrderRequest inValue = new IxleLix.IxleLixWS.Processor_InvoiceOrderRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_InvoiceOrderRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.invoice = invoice;
            IxleLix.IxleLixWS.Processor_InvoiceOrderResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_InvoiceOrder(inValue);
            return retVal.Body.Processor_InvoiceOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_InvoiceOrderResponse> IxleLix.IxleLixWS.WebServiceSoap.Processor_InvoiceOrderAsync(IxleLix.IxleLixWS.Processor_InvoiceOrderRequest request) {
            return base.Channel.Processor_InvoiceOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_InvoiceOrderResponse> Processor_InvoiceOrderAsync(string token, long orderID, IxleLix.IxleLixWS.wsInvoice invoice) {
            IxleLix.IxleLixWS.Processor_InvoiceOrderRequest inValue = new IxleLix.IxleLixWS.Processor_InvoiceOrderRequest();
            inValue.Body = new IxleLix.IxleLixWS.Processor_InvoiceOrderRequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            inValue.Body.invoice = invoice;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_InvoiceOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.Processor_InvoiceOrder2Response IxleLix.IxleLixWS.WebServiceSoap.Processor_InvoiceOrder2(IxleLix.IxleLixWS.Processor_InvoiceOrder2Request request) {
            return base.Channel.Processor_InvoiceOrder2(request);
        }
        
        public wsProcessorResponse Processor_InvoiceOrder2(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_InvoiceOrder2Request inValue = new IxleLix.IxleLixWS.Processor_InvoiceOrder2Request();
            inValue.Body = new IxleLix.IxleLixWS.Processor_InvoiceOrder2RequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            IxleLix.IxleLixWS.Processor_InvoiceOrder2Response retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_InvoiceOrder2(inValue);
            return retVal.Body.Processor_InvoiceOrder2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_InvoiceOrder2Response> IxleLix.IxleLixWS.WebServiceSoap.Processor_InvoiceOrder2Async(IxleLix.IxleLixWS.Processor_InvoiceOrder2Request request) {
            return base.Channel.Processor_InvoiceOrder2Async(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.Processor_InvoiceOrder2Response> Processor_InvoiceOrder2Async(string token, long orderID) {
            IxleLix.IxleLixWS.Processor_InvoiceOrder2Request inValue = new IxleLix.IxleLixWS.Processor_InvoiceOrder2Request();
            inValue.Body = new IxleLix.IxleLixWS.Processor_InvoiceOrder2RequestBody();
            inValue.Body.token = token;
            inValue.Body.orderID = orderID;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).Processor_InvoiceOrder2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.GetRoyalMailItemPriceResponse IxleLix.IxleLixWS.WebServiceSoap.GetRoyalMailItemPrice(IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest request) {
            return base.Channel.GetRoyalMailItemPrice(request);
        }
        
        public double GetRoyalMailItemPrice(string token, string productcode, long productid, string servicetype, string itemformat, long itemweight, long volume) {
            IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest inValue = new IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetRoyalMailItemPriceRequestBody();
            inValue.Body.token = token;
            inValue.Body.productcode = productcode;
            inValue.Body.productid = productid;
            inValue.Body.servicetype = servicetype;
            inValue.Body.itemformat = itemformat;
            inValue.Body.itemweight = itemweight;
            inValue.Body.volume = volume;
            IxleLix.IxleLixWS.GetRoyalMailItemPriceResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetRoyalMailItemPrice(inValue);
            return retVal.Body.GetRoyalMailItemPriceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetRoyalMailItemPriceResponse> IxleLix.IxleLixWS.WebServiceSoap.GetRoyalMailItemPriceAsync(IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest request) {
            return base.Channel.GetRoyalMailItemPriceAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.GetRoyalMailItemPriceResponse> GetRoyalMailItemPriceAsync(string token, string productcode, long productid, string servicetype, string itemformat, long itemweight, long volume) {
            IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest inValue = new IxleLix.IxleLixWS.GetRoyalMailItemPriceRequest();
            inValue.Body = new IxleLix.IxleLixWS.GetRoyalMailItemPriceRequestBody();
            inValue.Body.token = token;
            inValue.Body.productcode = productcode;
            inValue.Body.productid = productid;
            inValue.Body.servicetype = servicetype;
            inValue.Body.itemformat = itemformat;
            inValue.Body.itemweight = itemweight;
            inValue.Body.volume = volume;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).GetRoyalMailItemPriceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.IxleLixWS.WriteProductObjectResponse IxleLix.IxleLixWS.WebServiceSoap.WriteProductObject(IxleLix.IxleLixWS.WriteProductObjectRequest request) {
            return base.Channel.WriteProductObject(request);
        }
        
        public bool WriteProductObject(string token) {
            IxleLix.IxleLixWS.WriteProductObjectRequest inValue = new IxleLix.IxleLixWS.WriteProductObjectRequest();
            inValue.Body = new IxleLix.IxleLixWS.WriteProductObjectRequestBody();
            inValue.Body.token = token;
            IxleLix.IxleLixWS.WriteProductObjectResponse retVal = ((IxleLix.IxleLixWS.WebServiceSoap)(this)).WriteProductObject(inValue);
            return retVal.Body.WriteProductObjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.IxleLixWS.WriteProductObjectResponse> IxleLix.IxleLixWS.WebServiceSoap.WriteProductObjectAsync(IxleLix.IxleLixWS.WriteProductObjectRequest request) {
            return base.Channel.WriteProductObjectAsync(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.IxleLixWS.WriteProductObjectResponse> WriteProductObjectAsync(string token) {
            IxleLix.IxleLixWS.WriteProductObjectRequest inValue = new IxleLix.IxleLixWS.WriteProductObjectRequest();
            inValue.Body = new IxleLix.IxleLixWS.WriteProductObjectRequestBody();
            inValue.Body.token = token;
            return ((IxleLix.IxleLixWS.WebServiceSoap)(this)).WriteProductObjectAsync(inValue);
        }
    }
}
