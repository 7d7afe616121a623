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
}
