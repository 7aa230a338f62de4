using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Hps.Exchange.PosGateway.Client
{
    /// <summary>
    /// SOAP 1.1 client of the Portico gateway (document/literal, bare): POSTs a PosRequest to Url
    /// and reads back the PosResponse. Payment_Heartland sets Url (Payment.ini [Main] URL) and
    /// Timeout (ms) before each call.
    /// </summary>
    [WebServiceBinding(Name = "PosGatewayInterface", Namespace = "http://Hps.Exchange.PosGateway")]
    public class PosGatewayInterface : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://Hps.Exchange.PosGateway/DoTransaction", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("PosResponse", Namespace = "http://Hps.Exchange.PosGateway")]
        public PosResponse DoTransaction([XmlElement(Namespace = "http://Hps.Exchange.PosGateway")] PosRequest PosRequest)
        {
            object[] results = this.Invoke("DoTransaction", new object[] { PosRequest });
            return (PosResponse)results[0];
        }
    }
}
