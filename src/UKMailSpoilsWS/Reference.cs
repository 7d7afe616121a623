namespace IxleLix.UKMailSpoilsWS {
    using System;
    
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
    public partial class Spoils : object {
        
        private string batchReferenceField;
        
        private string sCIDField;
        
        private System.DateTime dateField;
        
        private IxleLix.UKMailSpoilsWS.Item[] itemsField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item", Order=3)]
        public IxleLix.UKMailSpoilsWS.Item[] Items {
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
        
        private int eIBItemIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int EIBItemId {
            get {
                return this.eIBItemIdField;
            }
            set {
                this.eIBItemIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ukmail.business-post.com/mailmark/manifest")]
    public partial class SpoilsResponse : object {
        
        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class spoils1Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ns.ukmail.com/msg/header/1.0")]
        public IxleLix.UKMailSpoilsWS.header ukmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", Order=0)]
        public IxleLix.UKMailSpoilsWS.Spoils Spoils;
        
        public spoils1Request() {
        }
        
        public spoils1Request(IxleLix.UKMailSpoilsWS.header ukmail, IxleLix.UKMailSpoilsWS.Spoils Spoils) {
            this.ukmail = ukmail;
            this.Spoils = Spoils;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class spoils1Response {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://ns.ukmail.com/msg/header/1.0")]
        public IxleLix.UKMailSpoilsWS.header ukmail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", Order=0)]
        public IxleLix.UKMailSpoilsWS.SpoilsResponse SpoilsResponse;
        
        public spoils1Response() {
        }
        
        public spoils1Response(IxleLix.UKMailSpoilsWS.header ukmail, IxleLix.UKMailSpoilsWS.SpoilsResponse SpoilsResponse) {
            this.ukmail = ukmail;
            this.SpoilsResponse = SpoilsResponse;
        }
    }
}
