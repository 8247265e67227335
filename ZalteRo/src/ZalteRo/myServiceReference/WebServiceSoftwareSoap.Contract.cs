// The part of the software web service reference that WebServiceSoftwareSoap.cs (its generated
// client) uses and nothing else defines: the service contract, written from the client's calls
// (operations in the client's namespace http://tempuri.org/), and the download's result and
// program type, which the code reads nothing of. Nothing in the program creates the client.
namespace ZalteRo.myServiceReference
{
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "myServiceReference.WebServiceSoftwareSoap")]
    public interface WebServiceSoftwareSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/UploadFile", ReplyAction = "*")]
        UploadFileResponse UploadFile(UploadFileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/Download", ReplyAction = "*")]
        Software[] Download(ProgramType type, string Mark, string ModelInfo, string Firmware, string CPU, string Revision);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/DownloadByOneFile", ReplyAction = "*")]
        Software DownloadByOneFile(string Edition);
    }

    public class Software
    {
    }

    public enum ProgramType
    {
    }
}
