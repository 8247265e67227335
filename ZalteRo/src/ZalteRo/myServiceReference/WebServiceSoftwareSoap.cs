namespace ZalteRo.myServiceReference {
    using System.ServiceModel;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Edition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Administration;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string describe;
        
        public UploadFileRequest() {
        }
        
        public UploadFileRequest(string Edition, byte[] Binary, string Administration, string describe) {
            this.Edition = Edition;
            this.Binary = Binary;
            this.Administration = Administration;
            this.describe = describe;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int UploadFileResult;
        
        public UploadFileResponse() {
        }
        
        public UploadFileResponse(int UploadFileResult) {
            this.UploadFileResult = UploadFileResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebServiceSoftwareSoapClient : System.ServiceModel.ClientBase<ZalteRo.myServiceReference.WebServiceSoftwareSoap>, ZalteRo.myServiceReference.WebServiceSoftwareSoap {
        
        public WebServiceSoftwareSoapClient() {
        }
        
        public WebServiceSoftwareSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServiceSoftwareSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceSoftwareSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceSoftwareSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFileResponse WebServiceSoftwareSoap.UploadFile(UploadFileRequest request) {
            return base.Channel.UploadFile(request);
        }
        
        /// <remarks/>
        public int UploadFile(string Edition, byte[] Binary, string Administration, string describe) {
            UploadFileRequest inValue = new UploadFileRequest();
            inValue.Edition = Edition;
            inValue.Binary = Binary;
            inValue.Administration = Administration;
            inValue.describe = describe;
            UploadFileResponse retVal = ((ZalteRo.myServiceReference.WebServiceSoftwareSoap)(this)).UploadFile(inValue);
            return retVal.UploadFileResult;
        }
        
        /// <remarks/>
        public ZalteRo.myServiceReference.Software[] Download(ZalteRo.myServiceReference.ProgramType type, string Mark, string ModelInfo, string Firmware, string CPU, string Revision) {
            return base.Channel.Download(type, Mark, ModelInfo, Firmware, CPU, Revision);
        }
        
        /// <remarks/>
        public ZalteRo.myServiceReference.Software DownloadByOneFile(string Edition) {
            return base.Channel.DownloadByOneFile(Edition);
        }
    }
}
