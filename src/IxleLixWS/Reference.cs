namespace IxleLix.IxleLixWS {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsResponse", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsResponse : object {
        
        private bool SuccessField;
        
        private IxleLix.IxleLixWS.wsCustomer WsCustomerField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public IxleLix.IxleLixWS.wsCustomer WsCustomer {
            get {
                return this.WsCustomerField;
            }
            set {
                this.WsCustomerField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsCustomer", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsCustomer : object {
        
        private long CustomerIDField;
        
        private string CustomerNameField;
        
        private IxleLix.IxleLixWS.wsCustomerAccount[] AccountsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public IxleLix.IxleLixWS.wsCustomerAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsCustomerAccount", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsCustomerAccount : object {
        
        private string AccountTypeField;
        
        private bool SuspendedField;
        
        private System.DateTime ExpiryDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool Suspended {
            get {
                return this.SuspendedField;
            }
            set {
                this.SuspendedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                this.ExpiryDateField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsProcessorResponse", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsProcessorResponse : object {
        
        private bool SuccessField;
        
        private string ErrorMessageField;
        
        private int ActiveProcessorsField;
        
        private string ServerNameField;
        
        private IxleLix.IxleLixWS.wsInvoice[] InvoicesField;
        
        private long OrderIDField;
        
        private long CustomerIDField;
        
        private IxleLix.IxleLixWS.wsProcessorOrder OrderField;
        
        private IxleLix.IxleLixWS.wsProcessorCustomer CustomerField;
        
        private System.DateTime ServerTimeField;
        
        private int WaitSecondsField;
        
        private string SessionTokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ActiveProcessors {
            get {
                return this.ActiveProcessorsField;
            }
            set {
                this.ActiveProcessorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public IxleLix.IxleLixWS.wsInvoice[] Invoices {
            get {
                return this.InvoicesField;
            }
            set {
                this.InvoicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public long CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public IxleLix.IxleLixWS.wsProcessorOrder Order {
            get {
                return this.OrderField;
            }
            set {
                this.OrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public IxleLix.IxleLixWS.wsProcessorCustomer Customer {
            get {
                return this.CustomerField;
            }
            set {
                this.CustomerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.DateTime ServerTime {
            get {
                return this.ServerTimeField;
            }
            set {
                this.ServerTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int WaitSeconds {
            get {
                return this.WaitSecondsField;
            }
            set {
                this.WaitSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string SessionToken {
            get {
                return this.SessionTokenField;
            }
            set {
                this.SessionTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsProcessorOrder", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsProcessorOrder : object {
        
        private long OrderIDField;
        
        private long CustomerIDField;
        
        private long ProductIDField;
        
        private long ServiceIDField;
        
        private string PickupIDField;
        
        private string DownloadField;
        
        private IxleLix.IxleLixWS.ArrayOfWsProcessorOrderItem ItemsField;
        
        private string ProcessTypeField;
        
        private string FilenameField;
        
        private string ProcessingStatusField;
        
        private long PercentCompleteField;
        
        private string ProcessedField;
        
        private string FileUploadedField;
        
        private string AcceptedField;
        
        private string FinalProcessField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long OrderID {
            get {
                return this.OrderIDField;
            }
            set {
                this.OrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long ProductID {
            get {
                return this.ProductIDField;
            }
            set {
                this.ProductIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public long ServiceID {
            get {
                return this.ServiceIDField;
            }
            set {
                this.ServiceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PickupID {
            get {
                return this.PickupIDField;
            }
            set {
                this.PickupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Download {
            get {
                return this.DownloadField;
            }
            set {
                this.DownloadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public IxleLix.IxleLixWS.ArrayOfWsProcessorOrderItem Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ProcessType {
            get {
                return this.ProcessTypeField;
            }
            set {
                this.ProcessTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Filename {
            get {
                return this.FilenameField;
            }
            set {
                this.FilenameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ProcessingStatus {
            get {
                return this.ProcessingStatusField;
            }
            set {
                this.ProcessingStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public long PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Processed {
            get {
                return this.ProcessedField;
            }
            set {
                this.ProcessedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string FileUploaded {
            get {
                return this.FileUploadedField;
            }
            set {
                this.FileUploadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string Accepted {
            get {
                return this.AcceptedField;
            }
            set {
                this.AcceptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string FinalProcess {
            get {
                return this.FinalProcessField;
            }
            set {
                this.FinalProcessField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsProcessorOrderItem", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsProcessorOrderItem : object {
        
        private string KeyField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                this.KeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsProcessorCustomer", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsProcessorCustomer : object {
        
        private long CustomerIDField;
        
        private string CustomerNameField;
        
        private string TelephoneField;
        
        private string EmailField;
        
        private long FilesAcceptedField;
        
        private System.DateTime LastUsedDateField;
        
        private bool DenyDownloadField;
        
        private System.DateTime AnnualAccountExpiryField;
        
        private long AnnualAccountClientIDField;
        
        private bool AnnualAccountBarcodeField;
        
        private IxleLix.IxleLixWS.wsProcessorCustomerAccount[] AccountsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long CustomerID {
            get {
                return this.CustomerIDField;
            }
            set {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                this.TelephoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long FilesAccepted {
            get {
                return this.FilesAcceptedField;
            }
            set {
                this.FilesAcceptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.DateTime LastUsedDate {
            get {
                return this.LastUsedDateField;
            }
            set {
                this.LastUsedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool DenyDownload {
            get {
                return this.DenyDownloadField;
            }
            set {
                this.DenyDownloadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public System.DateTime AnnualAccountExpiry {
            get {
                return this.AnnualAccountExpiryField;
            }
            set {
                this.AnnualAccountExpiryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public long AnnualAccountClientID {
            get {
                return this.AnnualAccountClientIDField;
            }
            set {
                this.AnnualAccountClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool AnnualAccountBarcode {
            get {
                return this.AnnualAccountBarcodeField;
            }
            set {
                this.AnnualAccountBarcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public IxleLix.IxleLixWS.wsProcessorCustomerAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsProcessorCustomerAccount", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsProcessorCustomerAccount : object {
        
        private long AccountIDField;
        
        private string AccountTypeField;
        
        private System.DateTime StartDateField;
        
        private System.DateTime ExpiryDateField;
        
        private bool SuspendedField;
        
        private string AccountTypeValueField;
        
        private string CommentField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long AccountID {
            get {
                return this.AccountIDField;
            }
            set {
                this.AccountIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                this.ExpiryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool Suspended {
            get {
                return this.SuspendedField;
            }
            set {
                this.SuspendedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string AccountTypeValue {
            get {
                return this.AccountTypeValueField;
            }
            set {
                this.AccountTypeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                this.CommentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsInvoice", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsInvoice : object {
        
        private long InvoiceIDField;
        
        private string RecipientNameAddressField;
        
        private string OrderReferenceField;
        
        private string PaymentTermsField;
        
        private System.DateTime InvoiceDateField;
        
        private string PdfOutputFileField;
        
        private string PdfOutputFolderField;
        
        private string InvoiceFileNameField;
        
        private double TotalNetField;
        
        private double TotalVATField;
        
        private double InvoiceTotalField;
        
        private IxleLix.IxleLixWS.wsInvoiceLine[] InvoiceLinesField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long InvoiceID {
            get {
                return this.InvoiceIDField;
            }
            set {
                this.InvoiceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string RecipientNameAddress {
            get {
                return this.RecipientNameAddressField;
            }
            set {
                this.RecipientNameAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string OrderReference {
            get {
                return this.OrderReferenceField;
            }
            set {
                this.OrderReferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PaymentTerms {
            get {
                return this.PaymentTermsField;
            }
            set {
                this.PaymentTermsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime InvoiceDate {
            get {
                return this.InvoiceDateField;
            }
            set {
                this.InvoiceDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string PdfOutputFile {
            get {
                return this.PdfOutputFileField;
            }
            set {
                this.PdfOutputFileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PdfOutputFolder {
            get {
                return this.PdfOutputFolderField;
            }
            set {
                this.PdfOutputFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string InvoiceFileName {
            get {
                return this.InvoiceFileNameField;
            }
            set {
                this.InvoiceFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public double TotalNet {
            get {
                return this.TotalNetField;
            }
            set {
                this.TotalNetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double TotalVAT {
            get {
                return this.TotalVATField;
            }
            set {
                this.TotalVATField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public double InvoiceTotal {
            get {
                return this.InvoiceTotalField;
            }
            set {
                this.InvoiceTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public IxleLix.IxleLixWS.wsInvoiceLine[] InvoiceLines {
            get {
                return this.InvoiceLinesField;
            }
            set {
                this.InvoiceLinesField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsInvoiceLine", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsInvoiceLine : object {
        
        private string DescriptionField;
        
        private string QuantityField;
        
        private string UnitPriceField;
        
        private string TotalField;
        
        private string VATField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string UnitPrice {
            get {
                return this.UnitPriceField;
            }
            set {
                this.UnitPriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Total {
            get {
                return this.TotalField;
            }
            set {
                this.TotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string VAT {
            get {
                return this.VATField;
            }
            set {
                this.VATField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsPayment", Namespace="http://www.ixlelix.com/")]
    [System.SerializableAttribute()]
    public partial class wsPayment : object {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfWsProcessorOrderItem", Namespace="http://www.ixlelix.com/", ItemName="wsProcessorOrderItem")]
    [System.SerializableAttribute()]
    public class ArrayOfWsProcessorOrderItem : System.Collections.Generic.List<IxleLix.IxleLixWS.wsProcessorOrderItem> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfWsPayment", Namespace="http://www.ixlelix.com/", ItemName="wsPayment")]
    [System.SerializableAttribute()]
    public class ArrayOfWsPayment : System.Collections.Generic.List<IxleLix.IxleLixWS.wsPayment> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ServerTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ServerTime", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.ServerTimeRequestBody Body;
        
        public ServerTimeRequest() {
        }
        
        public ServerTimeRequest(IxleLix.IxleLixWS.ServerTimeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class ServerTimeRequestBody {
        
        public ServerTimeRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ServerTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ServerTimeResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.ServerTimeResponseBody Body;
        
        public ServerTimeResponse() {
        }
        
        public ServerTimeResponse(IxleLix.IxleLixWS.ServerTimeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class ServerTimeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ServerTimeResult;
        
        public ServerTimeResponseBody() {
        }
        
        public ServerTimeResponseBody(string ServerTimeResult) {
            this.ServerTimeResult = ServerTimeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServerName", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetServerNameRequestBody Body;
        
        public GetServerNameRequest() {
        }
        
        public GetServerNameRequest(IxleLix.IxleLixWS.GetServerNameRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetServerNameRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public GetServerNameRequestBody() {
        }
        
        public GetServerNameRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerNameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServerNameResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetServerNameResponseBody Body;
        
        public GetServerNameResponse() {
        }
        
        public GetServerNameResponse(IxleLix.IxleLixWS.GetServerNameResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetServerNameResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServerNameResult;
        
        public GetServerNameResponseBody() {
        }
        
        public GetServerNameResponseBody(string GetServerNameResult) {
            this.GetServerNameResult = GetServerNameResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerPathRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServerPath", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetServerPathRequestBody Body;
        
        public GetServerPathRequest() {
        }
        
        public GetServerPathRequest(IxleLix.IxleLixWS.GetServerPathRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetServerPathRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public GetServerPathRequestBody() {
        }
        
        public GetServerPathRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetServerPathResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetServerPathResponseBody Body;
        
        public GetServerPathResponse() {
        }
        
        public GetServerPathResponse(IxleLix.IxleLixWS.GetServerPathResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetServerPathResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetServerPathResult;
        
        public GetServerPathResponseBody() {
        }
        
        public GetServerPathResponseBody(string GetServerPathResult) {
            this.GetServerPathResult = GetServerPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUploadPathRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUploadPath", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetUploadPathRequestBody Body;
        
        public GetUploadPathRequest() {
        }
        
        public GetUploadPathRequest(IxleLix.IxleLixWS.GetUploadPathRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetUploadPathRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public GetUploadPathRequestBody() {
        }
        
        public GetUploadPathRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUploadPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUploadPathResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetUploadPathResponseBody Body;
        
        public GetUploadPathResponse() {
        }
        
        public GetUploadPathResponse(IxleLix.IxleLixWS.GetUploadPathResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetUploadPathResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetUploadPathResult;
        
        public GetUploadPathResponseBody() {
        }
        
        public GetUploadPathResponseBody(string GetUploadPathResult) {
            this.GetUploadPathResult = GetUploadPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDownloadPathRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDownloadPath", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetDownloadPathRequestBody Body;
        
        public GetDownloadPathRequest() {
        }
        
        public GetDownloadPathRequest(IxleLix.IxleLixWS.GetDownloadPathRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetDownloadPathRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public GetDownloadPathRequestBody() {
        }
        
        public GetDownloadPathRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDownloadPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDownloadPathResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetDownloadPathResponseBody Body;
        
        public GetDownloadPathResponse() {
        }
        
        public GetDownloadPathResponse(IxleLix.IxleLixWS.GetDownloadPathResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetDownloadPathResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDownloadPathResult;
        
        public GetDownloadPathResponseBody() {
        }
        
        public GetDownloadPathResponseBody(string GetDownloadPathResult) {
            this.GetDownloadPathResult = GetDownloadPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvoicesPathRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInvoicesPath", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetInvoicesPathRequestBody Body;
        
        public GetInvoicesPathRequest() {
        }
        
        public GetInvoicesPathRequest(IxleLix.IxleLixWS.GetInvoicesPathRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetInvoicesPathRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public GetInvoicesPathRequestBody() {
        }
        
        public GetInvoicesPathRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInvoicesPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInvoicesPathResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetInvoicesPathResponseBody Body;
        
        public GetInvoicesPathResponse() {
        }
        
        public GetInvoicesPathResponse(IxleLix.IxleLixWS.GetInvoicesPathResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetInvoicesPathResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetInvoicesPathResult;
        
        public GetInvoicesPathResponseBody() {
        }
        
        public GetInvoicesPathResponseBody(string GetInvoicesPathResult) {
            this.GetInvoicesPathResult = GetInvoicesPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Login", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.LoginRequestBody Body;
        
        public LoginRequest() {
        }
        
        public LoginRequest(IxleLix.IxleLixWS.LoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class LoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        public LoginRequestBody() {
        }
        
        public LoginRequestBody(string username, string password) {
            this.username = username;
            this.password = password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.LoginResponseBody Body;
        
        public LoginResponse() {
        }
        
        public LoginResponse(IxleLix.IxleLixWS.LoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class LoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsResponse LoginResult;
        
        public LoginResponseBody() {
        }
        
        public LoginResponseBody(IxleLix.IxleLixWS.wsResponse LoginResult) {
            this.LoginResult = LoginResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Login2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Login2", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Login2RequestBody Body;
        
        public Login2Request() {
        }
        
        public Login2Request(IxleLix.IxleLixWS.Login2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Login2RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string logintype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string version;
        
        public Login2RequestBody() {
        }
        
        public Login2RequestBody(string username, string password, string logintype, string version) {
            this.username = username;
            this.password = password;
            this.logintype = logintype;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Login2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Login2Response", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Login2ResponseBody Body;
        
        public Login2Response() {
        }
        
        public Login2Response(IxleLix.IxleLixWS.Login2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Login2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsResponse Login2Result;
        
        public Login2ResponseBody() {
        }
        
        public Login2ResponseBody(IxleLix.IxleLixWS.wsResponse Login2Result) {
            this.Login2Result = Login2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Desktop_NewJobRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Desktop_NewJob", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Desktop_NewJobRequestBody Body;
        
        public Desktop_NewJobRequest() {
        }
        
        public Desktop_NewJobRequest(IxleLix.IxleLixWS.Desktop_NewJobRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Desktop_NewJobRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public IxleLix.IxleLixWS.wsProcessorOrder processOrder;
        
        public Desktop_NewJobRequestBody() {
        }
        
        public Desktop_NewJobRequestBody(string token, IxleLix.IxleLixWS.wsProcessorOrder processOrder) {
            this.token = token;
            this.processOrder = processOrder;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Desktop_NewJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Desktop_NewJobResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Desktop_NewJobResponseBody Body;
        
        public Desktop_NewJobResponse() {
        }
        
        public Desktop_NewJobResponse(IxleLix.IxleLixWS.Desktop_NewJobResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Desktop_NewJobResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Desktop_NewJobResult;
        
        public Desktop_NewJobResponseBody() {
        }
        
        public Desktop_NewJobResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Desktop_NewJobResult) {
            this.Desktop_NewJobResult = Desktop_NewJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Desktop_GetOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Desktop_GetOrder", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Desktop_GetOrderRequestBody Body;
        
        public Desktop_GetOrderRequest() {
        }
        
        public Desktop_GetOrderRequest(IxleLix.IxleLixWS.Desktop_GetOrderRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Desktop_GetOrderRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool includeItems;
        
        public Desktop_GetOrderRequestBody() {
        }
        
        public Desktop_GetOrderRequestBody(string token, long orderID, bool includeItems) {
            this.token = token;
            this.orderID = orderID;
            this.includeItems = includeItems;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Desktop_GetOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Desktop_GetOrderResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Desktop_GetOrderResponseBody Body;
        
        public Desktop_GetOrderResponse() {
        }
        
        public Desktop_GetOrderResponse(IxleLix.IxleLixWS.Desktop_GetOrderResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Desktop_GetOrderResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Desktop_GetOrderResult;
        
        public Desktop_GetOrderResponseBody() {
        }
        
        public Desktop_GetOrderResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Desktop_GetOrderResult) {
            this.Desktop_GetOrderResult = Desktop_GetOrderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_GetJobRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_GetJob", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_GetJobRequestBody Body;
        
        public Processor_GetJobRequest() {
        }
        
        public Processor_GetJobRequest(IxleLix.IxleLixWS.Processor_GetJobRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_GetJobRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string processorName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int priority;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool includeDps;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool includeApi;
        
        public Processor_GetJobRequestBody() {
        }
        
        public Processor_GetJobRequestBody(string token, string processorName, int priority, bool includeDps, bool includeApi) {
            this.token = token;
            this.processorName = processorName;
            this.priority = priority;
            this.includeDps = includeDps;
            this.includeApi = includeApi;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_GetJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_GetJobResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_GetJobResponseBody Body;
        
        public Processor_GetJobResponse() {
        }
        
        public Processor_GetJobResponse(IxleLix.IxleLixWS.Processor_GetJobResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_GetJobResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_GetJobResult;
        
        public Processor_GetJobResponseBody() {
        }
        
        public Processor_GetJobResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_GetJobResult) {
            this.Processor_GetJobResult = Processor_GetJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Execute_Mailmark_JRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Execute_Mailmark_J", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequestBody Body;
        
        public Processor_Execute_Mailmark_JRequest() {
        }
        
        public Processor_Execute_Mailmark_JRequest(IxleLix.IxleLixWS.Processor_Execute_Mailmark_JRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Execute_Mailmark_JRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        public Processor_Execute_Mailmark_JRequestBody() {
        }
        
        public Processor_Execute_Mailmark_JRequestBody(string token, long orderID) {
            this.token = token;
            this.orderID = orderID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Execute_Mailmark_JResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Execute_Mailmark_JResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponseBody Body;
        
        public Processor_Execute_Mailmark_JResponse() {
        }
        
        public Processor_Execute_Mailmark_JResponse(IxleLix.IxleLixWS.Processor_Execute_Mailmark_JResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Execute_Mailmark_JResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_Execute_Mailmark_JResult;
        
        public Processor_Execute_Mailmark_JResponseBody() {
        }
        
        public Processor_Execute_Mailmark_JResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_Execute_Mailmark_JResult) {
            this.Processor_Execute_Mailmark_JResult = Processor_Execute_Mailmark_JResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_HousekeepingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Housekeeping", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_HousekeepingRequestBody Body;
        
        public Processor_HousekeepingRequest() {
        }
        
        public Processor_HousekeepingRequest(IxleLix.IxleLixWS.Processor_HousekeepingRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_HousekeepingRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string processorName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool forceNow;
        
        public Processor_HousekeepingRequestBody() {
        }
        
        public Processor_HousekeepingRequestBody(string token, string processorName, bool forceNow) {
            this.token = token;
            this.processorName = processorName;
            this.forceNow = forceNow;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_HousekeepingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_HousekeepingResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_HousekeepingResponseBody Body;
        
        public Processor_HousekeepingResponse() {
        }
        
        public Processor_HousekeepingResponse(IxleLix.IxleLixWS.Processor_HousekeepingResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_HousekeepingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_HousekeepingResult;
        
        public Processor_HousekeepingResponseBody() {
        }
        
        public Processor_HousekeepingResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_HousekeepingResult) {
            this.Processor_HousekeepingResult = Processor_HousekeepingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileExistsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileExists", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.FileExistsRequestBody Body;
        
        public FileExistsRequest() {
        }
        
        public FileExistsRequest(IxleLix.IxleLixWS.FileExistsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class FileExistsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string filename;
        
        public FileExistsRequestBody() {
        }
        
        public FileExistsRequestBody(string token, string filename) {
            this.token = token;
            this.filename = filename;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileExistsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileExistsResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.FileExistsResponseBody Body;
        
        public FileExistsResponse() {
        }
        
        public FileExistsResponse(IxleLix.IxleLixWS.FileExistsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class FileExistsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool FileExistsResult;
        
        public FileExistsResponseBody() {
        }
        
        public FileExistsResponseBody(bool FileExistsResult) {
            this.FileExistsResult = FileExistsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDelete", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.FileDeleteRequestBody Body;
        
        public FileDeleteRequest() {
        }
        
        public FileDeleteRequest(IxleLix.IxleLixWS.FileDeleteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class FileDeleteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string filename;
        
        public FileDeleteRequestBody() {
        }
        
        public FileDeleteRequestBody(string token, string filename) {
            this.token = token;
            this.filename = filename;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class FileDeleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FileDeleteResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.FileDeleteResponseBody Body;
        
        public FileDeleteResponse() {
        }
        
        public FileDeleteResponse(IxleLix.IxleLixWS.FileDeleteResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class FileDeleteResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool FileDeleteResult;
        
        public FileDeleteResponseBody() {
        }
        
        public FileDeleteResponseBody(bool FileDeleteResult) {
            this.FileDeleteResult = FileDeleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UploadFile", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UploadFileRequestBody Body;
        
        public Processor_UploadFileRequest() {
        }
        
        public Processor_UploadFileRequest(IxleLix.IxleLixWS.Processor_UploadFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UploadFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string fileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string folderName;
        
        public Processor_UploadFileRequestBody() {
        }
        
        public Processor_UploadFileRequestBody(string token, byte[] file, string fileName, string folderName) {
            this.token = token;
            this.file = file;
            this.fileName = fileName;
            this.folderName = folderName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UploadFileResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UploadFileResponseBody Body;
        
        public Processor_UploadFileResponse() {
        }
        
        public Processor_UploadFileResponse(IxleLix.IxleLixWS.Processor_UploadFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UploadFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_UploadFileResult;
        
        public Processor_UploadFileResponseBody() {
        }
        
        public Processor_UploadFileResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_UploadFileResult) {
            this.Processor_UploadFileResult = Processor_UploadFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UploadFile_AddToZipRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UploadFile_AddToZip", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequestBody Body;
        
        public Processor_UploadFile_AddToZipRequest() {
        }
        
        public Processor_UploadFile_AddToZipRequest(IxleLix.IxleLixWS.Processor_UploadFile_AddToZipRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UploadFile_AddToZipRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] file;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string fileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string folderName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string zipFileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool withDelete;
        
        public Processor_UploadFile_AddToZipRequestBody() {
        }
        
        public Processor_UploadFile_AddToZipRequestBody(string token, byte[] file, string fileName, string folderName, string zipFileName, bool withDelete) {
            this.token = token;
            this.file = file;
            this.fileName = fileName;
            this.folderName = folderName;
            this.zipFileName = zipFileName;
            this.withDelete = withDelete;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UploadFile_AddToZipResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UploadFile_AddToZipResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponseBody Body;
        
        public Processor_UploadFile_AddToZipResponse() {
        }
        
        public Processor_UploadFile_AddToZipResponse(IxleLix.IxleLixWS.Processor_UploadFile_AddToZipResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UploadFile_AddToZipResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_UploadFile_AddToZipResult;
        
        public Processor_UploadFile_AddToZipResponseBody() {
        }
        
        public Processor_UploadFile_AddToZipResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_UploadFile_AddToZipResult) {
            this.Processor_UploadFile_AddToZipResult = Processor_UploadFile_AddToZipResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatusRequestBody Body;
        
        public Processor_UpdateStatusRequest() {
        }
        
        public Processor_UpdateStatusRequest(IxleLix.IxleLixWS.Processor_UpdateStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string processed;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string finalprocess;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long percentComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string processingStatus;
        
        public Processor_UpdateStatusRequestBody() {
        }
        
        public Processor_UpdateStatusRequestBody(string token, long orderID, string processed, string finalprocess, long percentComplete, string processingStatus) {
            this.token = token;
            this.orderID = orderID;
            this.processed = processed;
            this.finalprocess = finalprocess;
            this.percentComplete = percentComplete;
            this.processingStatus = processingStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatusResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatusResponseBody Body;
        
        public Processor_UpdateStatusResponse() {
        }
        
        public Processor_UpdateStatusResponse(IxleLix.IxleLixWS.Processor_UpdateStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_UpdateStatusResult;
        
        public Processor_UpdateStatusResponseBody() {
        }
        
        public Processor_UpdateStatusResponseBody(bool Processor_UpdateStatusResult) {
            this.Processor_UpdateStatusResult = Processor_UpdateStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_SetFileUploadedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_SetFileUploaded", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_SetFileUploadedRequestBody Body;
        
        public Processor_SetFileUploadedRequest() {
        }
        
        public Processor_SetFileUploadedRequest(IxleLix.IxleLixWS.Processor_SetFileUploadedRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_SetFileUploadedRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        public Processor_SetFileUploadedRequestBody() {
        }
        
        public Processor_SetFileUploadedRequestBody(string token, long orderID) {
            this.token = token;
            this.orderID = orderID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_SetFileUploadedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_SetFileUploadedResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_SetFileUploadedResponseBody Body;
        
        public Processor_SetFileUploadedResponse() {
        }
        
        public Processor_SetFileUploadedResponse(IxleLix.IxleLixWS.Processor_SetFileUploadedResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_SetFileUploadedResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_SetFileUploadedResult;
        
        public Processor_SetFileUploadedResponseBody() {
        }
        
        public Processor_SetFileUploadedResponseBody(bool Processor_SetFileUploadedResult) {
            this.Processor_SetFileUploadedResult = Processor_SetFileUploadedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_Mailmark_BRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_Mailmark_B", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequestBody Body;
        
        public Processor_UpdateStatus_Mailmark_BRequest() {
        }
        
        public Processor_UpdateStatus_Mailmark_BRequest(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_Mailmark_BRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long percentComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string processingStatus;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long supplyChainID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long finishItemID;
        
        public Processor_UpdateStatus_Mailmark_BRequestBody() {
        }
        
        public Processor_UpdateStatus_Mailmark_BRequestBody(string token, long orderID, long percentComplete, string processingStatus, long supplyChainID, long finishItemID) {
            this.token = token;
            this.orderID = orderID;
            this.percentComplete = percentComplete;
            this.processingStatus = processingStatus;
            this.supplyChainID = supplyChainID;
            this.finishItemID = finishItemID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_Mailmark_BResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_Mailmark_BResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponseBody Body;
        
        public Processor_UpdateStatus_Mailmark_BResponse() {
        }
        
        public Processor_UpdateStatus_Mailmark_BResponse(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_BResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_Mailmark_BResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_UpdateStatus_Mailmark_BResult;
        
        public Processor_UpdateStatus_Mailmark_BResponseBody() {
        }
        
        public Processor_UpdateStatus_Mailmark_BResponseBody(bool Processor_UpdateStatus_Mailmark_BResult) {
            this.Processor_UpdateStatus_Mailmark_BResult = Processor_UpdateStatus_Mailmark_BResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_Mailmark_JRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_Mailmark_J", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequestBody Body;
        
        public Processor_UpdateStatus_Mailmark_JRequest() {
        }
        
        public Processor_UpdateStatus_Mailmark_JRequest(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_Mailmark_JRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long percentComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string processingStatus;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long batchID;
        
        public Processor_UpdateStatus_Mailmark_JRequestBody() {
        }
        
        public Processor_UpdateStatus_Mailmark_JRequestBody(string token, long orderID, long percentComplete, string processingStatus, long batchID) {
            this.token = token;
            this.orderID = orderID;
            this.percentComplete = percentComplete;
            this.processingStatus = processingStatus;
            this.batchID = batchID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_Mailmark_JResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_Mailmark_JResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponseBody Body;
        
        public Processor_UpdateStatus_Mailmark_JResponse() {
        }
        
        public Processor_UpdateStatus_Mailmark_JResponse(IxleLix.IxleLixWS.Processor_UpdateStatus_Mailmark_JResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_Mailmark_JResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_UpdateStatus_Mailmark_JResult;
        
        public Processor_UpdateStatus_Mailmark_JResponseBody() {
        }
        
        public Processor_UpdateStatus_Mailmark_JResponseBody(bool Processor_UpdateStatus_Mailmark_JResult) {
            this.Processor_UpdateStatus_Mailmark_JResult = Processor_UpdateStatus_Mailmark_JResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_ImportManifestFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_ImportManifestFile", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequestBody Body;
        
        public Processor_UpdateStatus_ImportManifestFileRequest() {
        }
        
        public Processor_UpdateStatus_ImportManifestFileRequest(IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_ImportManifestFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long percentComplete;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string processingStatus;
        
        public Processor_UpdateStatus_ImportManifestFileRequestBody() {
        }
        
        public Processor_UpdateStatus_ImportManifestFileRequestBody(string token, long orderID, long percentComplete, string processingStatus) {
            this.token = token;
            this.orderID = orderID;
            this.percentComplete = percentComplete;
            this.processingStatus = processingStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_ImportManifestFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_ImportManifestFileResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponseBody Body;
        
        public Processor_UpdateStatus_ImportManifestFileResponse() {
        }
        
        public Processor_UpdateStatus_ImportManifestFileResponse(IxleLix.IxleLixWS.Processor_UpdateStatus_ImportManifestFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_ImportManifestFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_UpdateStatus_ImportManifestFileResult;
        
        public Processor_UpdateStatus_ImportManifestFileResponseBody() {
        }
        
        public Processor_UpdateStatus_ImportManifestFileResponseBody(bool Processor_UpdateStatus_ImportManifestFileResult) {
            this.Processor_UpdateStatus_ImportManifestFileResult = Processor_UpdateStatus_ImportManifestFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_PreprocessCompleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_PreprocessComplete", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequestBody Body;
        
        public Processor_UpdateStatus_PreprocessCompleteRequest() {
        }
        
        public Processor_UpdateStatus_PreprocessCompleteRequest(IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_PreprocessCompleteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long itemCount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public long unmatchedItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public double straightLineTotal;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public double postcode_level;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public double dps_level;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public long selection_count;
        
        public Processor_UpdateStatus_PreprocessCompleteRequestBody() {
        }
        
        public Processor_UpdateStatus_PreprocessCompleteRequestBody(string token, long orderID, long itemCount, long unmatchedItems, double straightLineTotal, double postcode_level, double dps_level, long selection_count) {
            this.token = token;
            this.orderID = orderID;
            this.itemCount = itemCount;
            this.unmatchedItems = unmatchedItems;
            this.straightLineTotal = straightLineTotal;
            this.postcode_level = postcode_level;
            this.dps_level = dps_level;
            this.selection_count = selection_count;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_UpdateStatus_PreprocessCompleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_UpdateStatus_PreprocessCompleteResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponseBody Body;
        
        public Processor_UpdateStatus_PreprocessCompleteResponse() {
        }
        
        public Processor_UpdateStatus_PreprocessCompleteResponse(IxleLix.IxleLixWS.Processor_UpdateStatus_PreprocessCompleteResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_UpdateStatus_PreprocessCompleteResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_UpdateStatus_PreprocessCompleteResult;
        
        public Processor_UpdateStatus_PreprocessCompleteResponseBody() {
        }
        
        public Processor_UpdateStatus_PreprocessCompleteResponseBody(bool Processor_UpdateStatus_PreprocessCompleteResult) {
            this.Processor_UpdateStatus_PreprocessCompleteResult = Processor_UpdateStatus_PreprocessCompleteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Calculate_FeeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Calculate_Fee", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Calculate_FeeRequestBody Body;
        
        public Processor_Calculate_FeeRequest() {
        }
        
        public Processor_Calculate_FeeRequest(IxleLix.IxleLixWS.Processor_Calculate_FeeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Calculate_FeeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long itemCount;
        
        public Processor_Calculate_FeeRequestBody() {
        }
        
        public Processor_Calculate_FeeRequestBody(string token, long orderID, long itemCount) {
            this.token = token;
            this.orderID = orderID;
            this.itemCount = itemCount;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Calculate_FeeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Calculate_FeeResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Calculate_FeeResponseBody Body;
        
        public Processor_Calculate_FeeResponse() {
        }
        
        public Processor_Calculate_FeeResponse(IxleLix.IxleLixWS.Processor_Calculate_FeeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Calculate_FeeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_Calculate_FeeResult;
        
        public Processor_Calculate_FeeResponseBody() {
        }
        
        public Processor_Calculate_FeeResponseBody(bool Processor_Calculate_FeeResult) {
            this.Processor_Calculate_FeeResult = Processor_Calculate_FeeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Invoice_SetPrintedRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Invoice_SetPrinted", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequestBody Body;
        
        public Processor_Invoice_SetPrintedRequest() {
        }
        
        public Processor_Invoice_SetPrintedRequest(IxleLix.IxleLixWS.Processor_Invoice_SetPrintedRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Invoice_SetPrintedRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long invoiceID;
        
        public Processor_Invoice_SetPrintedRequestBody() {
        }
        
        public Processor_Invoice_SetPrintedRequestBody(string token, long invoiceID) {
            this.token = token;
            this.invoiceID = invoiceID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_Invoice_SetPrintedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_Invoice_SetPrintedResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponseBody Body;
        
        public Processor_Invoice_SetPrintedResponse() {
        }
        
        public Processor_Invoice_SetPrintedResponse(IxleLix.IxleLixWS.Processor_Invoice_SetPrintedResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_Invoice_SetPrintedResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_Invoice_SetPrintedResult;
        
        public Processor_Invoice_SetPrintedResponseBody() {
        }
        
        public Processor_Invoice_SetPrintedResponseBody(bool Processor_Invoice_SetPrintedResult) {
            this.Processor_Invoice_SetPrintedResult = Processor_Invoice_SetPrintedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_GetPaymentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_GetPayments", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_GetPaymentsRequestBody Body;
        
        public Processor_GetPaymentsRequest() {
        }
        
        public Processor_GetPaymentsRequest(IxleLix.IxleLixWS.Processor_GetPaymentsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_GetPaymentsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public Processor_GetPaymentsRequestBody() {
        }
        
        public Processor_GetPaymentsRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_GetPaymentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_GetPaymentsResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_GetPaymentsResponseBody Body;
        
        public Processor_GetPaymentsResponse() {
        }
        
        public Processor_GetPaymentsResponse(IxleLix.IxleLixWS.Processor_GetPaymentsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_GetPaymentsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.ArrayOfWsPayment Processor_GetPaymentsResult;
        
        public Processor_GetPaymentsResponseBody() {
        }
        
        public Processor_GetPaymentsResponseBody(IxleLix.IxleLixWS.ArrayOfWsPayment Processor_GetPaymentsResult) {
            this.Processor_GetPaymentsResult = Processor_GetPaymentsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_SetPayment_StatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_SetPayment_Status", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_SetPayment_StatusRequestBody Body;
        
        public Processor_SetPayment_StatusRequest() {
        }
        
        public Processor_SetPayment_StatusRequest(IxleLix.IxleLixWS.Processor_SetPayment_StatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_SetPayment_StatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long paymentID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string status;
        
        public Processor_SetPayment_StatusRequestBody() {
        }
        
        public Processor_SetPayment_StatusRequestBody(string token, long paymentID, string status) {
            this.token = token;
            this.paymentID = paymentID;
            this.status = status;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_SetPayment_StatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_SetPayment_StatusResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_SetPayment_StatusResponseBody Body;
        
        public Processor_SetPayment_StatusResponse() {
        }
        
        public Processor_SetPayment_StatusResponse(IxleLix.IxleLixWS.Processor_SetPayment_StatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_SetPayment_StatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool Processor_SetPayment_StatusResult;
        
        public Processor_SetPayment_StatusResponseBody() {
        }
        
        public Processor_SetPayment_StatusResponseBody(bool Processor_SetPayment_StatusResult) {
            this.Processor_SetPayment_StatusResult = Processor_SetPayment_StatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_InvoiceOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_InvoiceOrder", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_InvoiceOrderRequestBody Body;
        
        public Processor_InvoiceOrderRequest() {
        }
        
        public Processor_InvoiceOrderRequest(IxleLix.IxleLixWS.Processor_InvoiceOrderRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_InvoiceOrderRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public IxleLix.IxleLixWS.wsInvoice invoice;
        
        public Processor_InvoiceOrderRequestBody() {
        }
        
        public Processor_InvoiceOrderRequestBody(string token, long orderID, IxleLix.IxleLixWS.wsInvoice invoice) {
            this.token = token;
            this.orderID = orderID;
            this.invoice = invoice;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_InvoiceOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_InvoiceOrderResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_InvoiceOrderResponseBody Body;
        
        public Processor_InvoiceOrderResponse() {
        }
        
        public Processor_InvoiceOrderResponse(IxleLix.IxleLixWS.Processor_InvoiceOrderResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_InvoiceOrderResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_InvoiceOrderResult;
        
        public Processor_InvoiceOrderResponseBody() {
        }
        
        public Processor_InvoiceOrderResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_InvoiceOrderResult) {
            this.Processor_InvoiceOrderResult = Processor_InvoiceOrderResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_InvoiceOrder2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_InvoiceOrder2", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_InvoiceOrder2RequestBody Body;
        
        public Processor_InvoiceOrder2Request() {
        }
        
        public Processor_InvoiceOrder2Request(IxleLix.IxleLixWS.Processor_InvoiceOrder2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_InvoiceOrder2RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long orderID;
        
        public Processor_InvoiceOrder2RequestBody() {
        }
        
        public Processor_InvoiceOrder2RequestBody(string token, long orderID) {
            this.token = token;
            this.orderID = orderID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Processor_InvoiceOrder2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Processor_InvoiceOrder2Response", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.Processor_InvoiceOrder2ResponseBody Body;
        
        public Processor_InvoiceOrder2Response() {
        }
        
        public Processor_InvoiceOrder2Response(IxleLix.IxleLixWS.Processor_InvoiceOrder2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class Processor_InvoiceOrder2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IxleLix.IxleLixWS.wsProcessorResponse Processor_InvoiceOrder2Result;
        
        public Processor_InvoiceOrder2ResponseBody() {
        }
        
        public Processor_InvoiceOrder2ResponseBody(IxleLix.IxleLixWS.wsProcessorResponse Processor_InvoiceOrder2Result) {
            this.Processor_InvoiceOrder2Result = Processor_InvoiceOrder2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRoyalMailItemPriceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRoyalMailItemPrice", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetRoyalMailItemPriceRequestBody Body;
        
        public GetRoyalMailItemPriceRequest() {
        }
        
        public GetRoyalMailItemPriceRequest(IxleLix.IxleLixWS.GetRoyalMailItemPriceRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetRoyalMailItemPriceRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string productcode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public long productid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string servicetype;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string itemformat;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long itemweight;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public long volume;
        
        public GetRoyalMailItemPriceRequestBody() {
        }
        
        public GetRoyalMailItemPriceRequestBody(string token, string productcode, long productid, string servicetype, string itemformat, long itemweight, long volume) {
            this.token = token;
            this.productcode = productcode;
            this.productid = productid;
            this.servicetype = servicetype;
            this.itemformat = itemformat;
            this.itemweight = itemweight;
            this.volume = volume;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRoyalMailItemPriceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRoyalMailItemPriceResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.GetRoyalMailItemPriceResponseBody Body;
        
        public GetRoyalMailItemPriceResponse() {
        }
        
        public GetRoyalMailItemPriceResponse(IxleLix.IxleLixWS.GetRoyalMailItemPriceResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class GetRoyalMailItemPriceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public double GetRoyalMailItemPriceResult;
        
        public GetRoyalMailItemPriceResponseBody() {
        }
        
        public GetRoyalMailItemPriceResponseBody(double GetRoyalMailItemPriceResult) {
            this.GetRoyalMailItemPriceResult = GetRoyalMailItemPriceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WriteProductObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductObject", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.WriteProductObjectRequestBody Body;
        
        public WriteProductObjectRequest() {
        }
        
        public WriteProductObjectRequest(IxleLix.IxleLixWS.WriteProductObjectRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class WriteProductObjectRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string token;
        
        public WriteProductObjectRequestBody() {
        }
        
        public WriteProductObjectRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WriteProductObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WriteProductObjectResponse", Namespace="http://www.ixlelix.com/", Order=0)]
        public IxleLix.IxleLixWS.WriteProductObjectResponseBody Body;
        
        public WriteProductObjectResponse() {
        }
        
        public WriteProductObjectResponse(IxleLix.IxleLixWS.WriteProductObjectResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.ixlelix.com/")]
    public partial class WriteProductObjectResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool WriteProductObjectResult;
        
        public WriteProductObjectResponseBody() {
        }
        
        public WriteProductObjectResponseBody(bool WriteProductObjectResult) {
            this.WriteProductObjectResult = WriteProductObjectResult;
        }
    }
}
