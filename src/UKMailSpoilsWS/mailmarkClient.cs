namespace IxleLix.UKMailSpoilsWS
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;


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
        IxleLix.UKMailSpoilsWS.spoils1Response IxleLix.UKMailSpoilsWS.mailmark.spoils1(IxleLix.UKMailSpoilsWS.spoils1Request request) {
            return base.Channel.spoils1(request);
        }

        public IxleLix.UKMailSpoilsWS.SpoilsResponse spoils1(ref IxleLix.UKMailSpoilsWS.header ukmail, IxleLix.UKMailSpoilsWS.Spoils Spoils) {
            IxleLix.UKMailSpoilsWS.spoils1Request inValue = new IxleLix.UKMailSpoilsWS.spoils1Request();
            inValue.ukmail = ukmail;
            inValue.Spoils = Spoils;
            IxleLix.UKMailSpoilsWS.spoils1Response retVal = ((IxleLix.UKMailSpoilsWS.mailmark)(this)).spoils1(inValue);
            ukmail = retVal.ukmail;
            return retVal.SpoilsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IxleLix.UKMailSpoilsWS.spoils1Response> IxleLix.UKMailSpoilsWS.mailmark.spoils1Async(IxleLix.UKMailSpoilsWS.spoils1Request request) {
            return base.Channel.spoils1Async(request);
        }
        
        public System.Threading.Tasks.Task<IxleLix.UKMailSpoilsWS.spoils1Response> spoils1Async(IxleLix.UKMailSpoilsWS.header ukmail, IxleLix.UKMailSpoilsWS.Spoils Spoils) {
            IxleLix.UKMailSpoilsWS.spoils1Request inValue = new IxleLix.UKMailSpoilsWS.spoils1Request();
            inValue.ukmail = ukmail;
            inValue.Spoils = Spoils;
            return ((IxleLix.UKMailSpoilsWS.mailmark)(this)).spoils1Async(inValue);
        }
    }
}
