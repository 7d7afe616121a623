namespace IxleLix.IxleLixWS {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.ixlelix.com/", ConfigurationName="IxleLixWS.WebServiceSoap")]
    public interface WebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/ServerTime", ReplyAction="*")]
        ServerTimeResponse ServerTime(ServerTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/ServerTime", ReplyAction="*")]
        System.Threading.Tasks.Task<ServerTimeResponse> ServerTimeAsync(ServerTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetServerName", ReplyAction="*")]
        GetServerNameResponse GetServerName(GetServerNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetServerName", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServerNameResponse> GetServerNameAsync(GetServerNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetServerPath", ReplyAction="*")]
        GetServerPathResponse GetServerPath(GetServerPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetServerPath", ReplyAction="*")]
        System.Threading.Tasks.Task<GetServerPathResponse> GetServerPathAsync(GetServerPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetUploadPath", ReplyAction="*")]
        GetUploadPathResponse GetUploadPath(GetUploadPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetUploadPath", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUploadPathResponse> GetUploadPathAsync(GetUploadPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetDownloadPath", ReplyAction="*")]
        GetDownloadPathResponse GetDownloadPath(GetDownloadPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetDownloadPath", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDownloadPathResponse> GetDownloadPathAsync(GetDownloadPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetInvoicesPath", ReplyAction="*")]
        GetInvoicesPathResponse GetInvoicesPath(GetInvoicesPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetInvoicesPath", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInvoicesPathResponse> GetInvoicesPathAsync(GetInvoicesPathRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Login", ReplyAction="*")]
        LoginResponse Login(LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Login", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginResponse> LoginAsync(LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Login2", ReplyAction="*")]
        Login2Response Login2(Login2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Login2", ReplyAction="*")]
        System.Threading.Tasks.Task<Login2Response> Login2Async(Login2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Desktop_NewJob", ReplyAction="*")]
        Desktop_NewJobResponse Desktop_NewJob(Desktop_NewJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Desktop_NewJob", ReplyAction="*")]
        System.Threading.Tasks.Task<Desktop_NewJobResponse> Desktop_NewJobAsync(Desktop_NewJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Desktop_GetOrder", ReplyAction="*")]
        Desktop_GetOrderResponse Desktop_GetOrder(Desktop_GetOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Desktop_GetOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<Desktop_GetOrderResponse> Desktop_GetOrderAsync(Desktop_GetOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_GetJob", ReplyAction="*")]
        Processor_GetJobResponse Processor_GetJob(Processor_GetJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_GetJob", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_GetJobResponse> Processor_GetJobAsync(Processor_GetJobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Execute_Mailmark_J", ReplyAction="*")]
        Processor_Execute_Mailmark_JResponse Processor_Execute_Mailmark_J(Processor_Execute_Mailmark_JRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Execute_Mailmark_J", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_Execute_Mailmark_JResponse> Processor_Execute_Mailmark_JAsync(Processor_Execute_Mailmark_JRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Housekeeping", ReplyAction="*")]
        Processor_HousekeepingResponse Processor_Housekeeping(Processor_HousekeepingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Housekeeping", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_HousekeepingResponse> Processor_HousekeepingAsync(Processor_HousekeepingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/FileExists", ReplyAction="*")]
        FileExistsResponse FileExists(FileExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/FileExists", ReplyAction="*")]
        System.Threading.Tasks.Task<FileExistsResponse> FileExistsAsync(FileExistsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/FileDelete", ReplyAction="*")]
        FileDeleteResponse FileDelete(FileDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/FileDelete", ReplyAction="*")]
        System.Threading.Tasks.Task<FileDeleteResponse> FileDeleteAsync(FileDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UploadFile", ReplyAction="*")]
        Processor_UploadFileResponse Processor_UploadFile(Processor_UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UploadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UploadFileResponse> Processor_UploadFileAsync(Processor_UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UploadFile_AddToZip", ReplyAction="*")]
        Processor_UploadFile_AddToZipResponse Processor_UploadFile_AddToZip(Processor_UploadFile_AddToZipRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UploadFile_AddToZip", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UploadFile_AddToZipResponse> Processor_UploadFile_AddToZipAsync(Processor_UploadFile_AddToZipRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus", ReplyAction="*")]
        Processor_UpdateStatusResponse Processor_UpdateStatus(Processor_UpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UpdateStatusResponse> Processor_UpdateStatusAsync(Processor_UpdateStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_SetFileUploaded", ReplyAction="*")]
        Processor_SetFileUploadedResponse Processor_SetFileUploaded(Processor_SetFileUploadedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_SetFileUploaded", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_SetFileUploadedResponse> Processor_SetFileUploadedAsync(Processor_SetFileUploadedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_Mailmark_B", ReplyAction="*")]
        Processor_UpdateStatus_Mailmark_BResponse Processor_UpdateStatus_Mailmark_B(Processor_UpdateStatus_Mailmark_BRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_Mailmark_B", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UpdateStatus_Mailmark_BResponse> Processor_UpdateStatus_Mailmark_BAsync(Processor_UpdateStatus_Mailmark_BRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_Mailmark_J", ReplyAction="*")]
        Processor_UpdateStatus_Mailmark_JResponse Processor_UpdateStatus_Mailmark_J(Processor_UpdateStatus_Mailmark_JRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_Mailmark_J", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UpdateStatus_Mailmark_JResponse> Processor_UpdateStatus_Mailmark_JAsync(Processor_UpdateStatus_Mailmark_JRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_ImportManifestFile", ReplyAction="*")]
        Processor_UpdateStatus_ImportManifestFileResponse Processor_UpdateStatus_ImportManifestFile(Processor_UpdateStatus_ImportManifestFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_ImportManifestFile", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UpdateStatus_ImportManifestFileResponse> Processor_UpdateStatus_ImportManifestFileAsync(Processor_UpdateStatus_ImportManifestFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_PreprocessComplete", ReplyAction="*")]
        Processor_UpdateStatus_PreprocessCompleteResponse Processor_UpdateStatus_PreprocessComplete(Processor_UpdateStatus_PreprocessCompleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_UpdateStatus_PreprocessComplete", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_UpdateStatus_PreprocessCompleteResponse> Processor_UpdateStatus_PreprocessCompleteAsync(Processor_UpdateStatus_PreprocessCompleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Calculate_Fee", ReplyAction="*")]
        Processor_Calculate_FeeResponse Processor_Calculate_Fee(Processor_Calculate_FeeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Calculate_Fee", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_Calculate_FeeResponse> Processor_Calculate_FeeAsync(Processor_Calculate_FeeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Invoice_SetPrinted", ReplyAction="*")]
        Processor_Invoice_SetPrintedResponse Processor_Invoice_SetPrinted(Processor_Invoice_SetPrintedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_Invoice_SetPrinted", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_Invoice_SetPrintedResponse> Processor_Invoice_SetPrintedAsync(Processor_Invoice_SetPrintedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_GetPayments", ReplyAction="*")]
        Processor_GetPaymentsResponse Processor_GetPayments(Processor_GetPaymentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_GetPayments", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_GetPaymentsResponse> Processor_GetPaymentsAsync(Processor_GetPaymentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_SetPayment_Status", ReplyAction="*")]
        Processor_SetPayment_StatusResponse Processor_SetPayment_Status(Processor_SetPayment_StatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_SetPayment_Status", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_SetPayment_StatusResponse> Processor_SetPayment_StatusAsync(Processor_SetPayment_StatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_InvoiceOrder", ReplyAction="*")]
        Processor_InvoiceOrderResponse Processor_InvoiceOrder(Processor_InvoiceOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_InvoiceOrder", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_InvoiceOrderResponse> Processor_InvoiceOrderAsync(Processor_InvoiceOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_InvoiceOrder2", ReplyAction="*")]
        Processor_InvoiceOrder2Response Processor_InvoiceOrder2(Processor_InvoiceOrder2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/Processor_InvoiceOrder2", ReplyAction="*")]
        System.Threading.Tasks.Task<Processor_InvoiceOrder2Response> Processor_InvoiceOrder2Async(Processor_InvoiceOrder2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetRoyalMailItemPrice", ReplyAction="*")]
        GetRoyalMailItemPriceResponse GetRoyalMailItemPrice(GetRoyalMailItemPriceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/GetRoyalMailItemPrice", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRoyalMailItemPriceResponse> GetRoyalMailItemPriceAsync(GetRoyalMailItemPriceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/WriteProductObject", ReplyAction="*")]
        WriteProductObjectResponse WriteProductObject(WriteProductObjectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ixlelix.com/WriteProductObject", ReplyAction="*")]
        System.Threading.Tasks.Task<WriteProductObjectResponse> WriteProductObjectAsync(WriteProductObjectRequest request);
    }
}
