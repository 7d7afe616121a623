namespace IxleLix.UKMailSpoilsWS {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ukmail.business-post.com/mailmark/manifest", ConfigurationName="UKMailSpoilsWS.mailmark")]
    public interface mailmark {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ukmail.business-post.com/mailmark/spoils", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(string), Action="http://ukmail.business-post.com/mailmark/spoils", Name="FaultDetail", Namespace="http://ns.ukmail.com/msg/fault/1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        spoils1Response spoils1(spoils1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ukmail.business-post.com/mailmark/spoils", ReplyAction="*")]
        System.Threading.Tasks.Task<spoils1Response> spoils1Async(spoils1Request request);
    }
}
