namespace IxleLix.UKMailWS {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ukmail.business-post.com/mailmark/manifest")]
    public enum ItemMachinable {
        
        E,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", ConfigurationName="UKMailWS.mailmark")]
    public interface mailmark {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ukmail.business-post.com/mailmark/manifest", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://ukmail.business-post.com/mailmark/manifest", Name="FaultDetail", Namespace="http://ns.ukmail.com/msg/fault/1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        item_manifest1Response item_manifest1(item_manifest1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ukmail.business-post.com/mailmark/manifest", ReplyAction="*")]
        System.Threading.Tasks.Task<item_manifest1Response> item_manifest1Async(item_manifest1Request request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ns.ukmail.com/msg/header/1.0")]
    public partial class header : object {
        
        private string usernameField;
        
        private string messageTypeField;
        
        private string applicationField;
        
        private string versionField;
        
        private System.DateTime timestampField;
        
        private string messageIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MessageId {
            get {
                return this.messageIdField;
            }
            set {
                this.messageIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ukmail.business-post.com/mailmark/manifest")]
    public partial class ItemsBatch : object {
        
        private string batchReferenceField;
        
        private string sCIDField;
        
        private IxleLix.UKMailWS.Item[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string BatchReference {
            get {
                return this.batchReferenceField;
            }
            set {
                this.batchReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SCID {
            get {
                return this.sCIDField;
            }
            set {
                this.sCIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item", Order=2)]
        public IxleLix.UKMailWS.Item[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest")]
    public partial class Item : object {
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string addressLine3Field;
        
        private string addressLine4Field;
        
        private string addressLine5Field;
        
        private string addressLine6Field;
        
        private string addressLine7Field;
        
        private string addressLine8Field;
        
        private string addressLine9Field;
        
        private string classField;
        
        private string dPSField;
        
        private int eIBItemIdField;
        
        private string formatField;
        
        private IxleLix.UKMailWS.ItemMachinable machinableField;
        
        private string mailTypeField;
        
        private int numberOfAddressLinesField;
        
        private string postCodeField;
        
        private string productField;
        
        private string spare8Field;
        
        private string spare9Field;
        
        private string weightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AddressLine3 {
            get {
                return this.addressLine3Field;
            }
            set {
                this.addressLine3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AddressLine4 {
            get {
                return this.addressLine4Field;
            }
            set {
                this.addressLine4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AddressLine5 {
            get {
                return this.addressLine5Field;
            }
            set {
                this.addressLine5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AddressLine6 {
            get {
                return this.addressLine6Field;
            }
            set {
                this.addressLine6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AddressLine7 {
            get {
                return this.addressLine7Field;
            }
            set {
                this.addressLine7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AddressLine8 {
            get {
                return this.addressLine8Field;
            }
            set {
                this.addressLine8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AddressLine9 {
            get {
                return this.addressLine9Field;
            }
            set {
                this.addressLine9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DPS {
            get {
                return this.dPSField;
            }
            set {
                this.dPSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int EIBItemId {
            get {
                return this.eIBItemIdField;
            }
            set {
                this.eIBItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public IxleLix.UKMailWS.ItemMachinable Machinable {
            get {
                return this.machinableField;
            }
            set {
                this.machinableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string MailType {
            get {
                return this.mailTypeField;
            }
            set {
                this.mailTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int NumberOfAddressLines {
            get {
                return this.numberOfAddressLinesField;
            }
            set {
                this.numberOfAddressLinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string Spare8 {
            get {
                return this.spare8Field;
            }
            set {
                this.spare8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string Spare9 {
            get {
                return this.spare9Field;
            }
            set {
                this.spare9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class item_manifest1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ns.ukmail.com/msg/header/1.0")]
        public IxleLix.UKMailWS.header ukmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", Order=0)]
        public IxleLix.UKMailWS.ItemsBatch ItemsBatch;
        
        public item_manifest1Request() {
        }
        
        public item_manifest1Request(IxleLix.UKMailWS.header ukmail, IxleLix.UKMailWS.ItemsBatch ItemsBatch) {
            this.ukmail = ukmail;
            this.ItemsBatch = ItemsBatch;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class item_manifest1Response {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ns.ukmail.com/msg/header/1.0")]
        public IxleLix.UKMailWS.header ukmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", Order=0)]
        public string status;
        
        public item_manifest1Response() {
        }
        
        public item_manifest1Response(IxleLix.UKMailWS.header ukmail, string status) {
            this.ukmail = ukmail;
            this.status = status;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class mailmarkClient : System.ServiceModel.ClientBase<mailmark>, mailmark {
        
        #region Constructors
        public mailmarkClient() {
        }
        
        public mailmarkClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public mailmarkClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public mailmarkClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public mailmarkClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        #endregion
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IxleLix.UKMailWS.item_manifest1Response IxleLix.UKMailWS.mailmark.item_manifest1(IxleLix.UKMailWS.item_manifest1Request request) {
            return base.Channel.item_manifest1(request);
        }
        
        public string item_manifest1(ref IxleLix.UKMailWS.header ukmail, IxleLix.UKMailWS.ItemsBatch ItemsBatch) {
            IxleLix.UKMailWS.item_manifest1Request inValue = new IxleLix.UKMailWS.item_manifest1Request();
            inValue.ukmail = ukmail;
            inValue.ItemsBatch = ItemsBatch;
            IxleLix.UKMailWS.item_manifest1Response retVal = ((IxleLix.UKMailWS.mailmark)(this)).item_manifest1(inValue);
            ukmail = retVal.ukmail;
            return retVal.status;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.UKMailWS.item_manifest1Response> IxleLix.UKMailWS.mailmark.item_manifest1Async(IxleLix.UKMailWS.item_manifest1Request request) {
            return base.Channel.item_manifest1Async(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.UKMailWS.item_manifest1Response> item_manifest1Async(IxleLix.UKMailWS.header ukmail, IxleLix.UKMailWS.ItemsBatch ItemsBatch) {
            IxleLix.UKMailWS.item_manifest1Request inValue = new IxleLix.UKMailWS.item_manifest1Request();
            inValue.ukmail = ukmail;
            inValue.ItemsBatch = ItemsBatch;
            return ((IxleLix.UKMailWS.mailmark)(this)).item_manifest1Async(inValue);
        }
    }
}
