/*
 * Wraps a text payment message in a SOAP request to a remote transaction service and unpacks the
 * reply. A caller fills a RequestType: client identification goes in ReqClientID, and one of the
 * four operation objects, carrying the message text in Payload.Value, goes in Item. The caller
 * then passes the RequestType to rcService.rcTransaction, and XmlSerializer picks each element
 * name from the runtime type of the object in Item. The reply comes back as a ResponseType whose
 * Status reports the transport outcome and whose Item holds one of the four response types with
 * its own Payload and ReturnCode. The session request types carry a SessionContext string, the
 * same field an InitiateSessionResponseType returns.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace UPE_SysInfo.biz.fdcnet.us.dw.prod
{
    // Datawire transport messages used by Payment_FirstData and clsTxn, in the XML namespace
    // http://securetransport.dw/rcservice/xml. The GMF message travels as text in Payload.Value.
    // Only the members the payment logic sets or reads are here.

    /// <summary>
    /// SOAP 1.1 client of the Datawire transaction service (document/literal, bare): POSTs a
    /// Request to Url and reads back the Response. Payment_FirstData sets Url (Payment.ini
    /// [FirstData_Main] PaymentURL), Timeout, UserAgent and ClientCertificates before each call.
    /// </summary>
    [WebServiceBinding(Name = "rcService", Namespace = "http://securetransport.dw/rcservice/soap")]
    public class rcService : SoapHttpClientProtocol
    {
        /// <summary>
        /// With bare parameters the Request element itself is the body's only child, with no
        /// wrapper element named after the method, and the first string is sent as the SOAPAction
        /// header.
        /// </summary>
        [SoapDocumentMethod("http://securetransport.dw/rcservice/soap/rcTransaction", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("Response", Namespace = "http://securetransport.dw/rcservice/xml")]
        public ResponseType rcTransaction([XmlElement("Request", Namespace = "http://securetransport.dw/rcservice/xml")] RequestType Request)
        {
            // Invoke serializes Request, POSTs it to Url and blocks until the reply arrives or
            // Timeout passes; a SOAP fault surfaces as SoapException and an HTTP failure or
            // timeout as WebException, so no ResponseType comes back in those cases.
            object[] results = this.Invoke("rcTransaction", new object[] { Request });
            // results holds the body's Response element, deserialized through the mapping on the
            // return attribute above.
            return (ResponseType)results[0];
        }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class RequestType
    {
        public ReqClientIDType ReqClientID { get; set; }

        /// <summary>
        /// Item must hold an instance of one of these four types; its runtime type chooses the
        /// element written, and an object of any other type makes serialization throw
        /// InvalidOperationException.
        /// </summary>
        [XmlElement("InitiateSession", typeof(InitiateSessionType))]
        [XmlElement("SessionTransaction", typeof(SessionTransactionType))]
        [XmlElement("TerminateSession", typeof(TerminateSessionType))]
        [XmlElement("Transaction", typeof(TransactionType))]
        public object Item { get; set; }

        /// <summary>
        /// Null strings are omitted, so Version and ClientTimeout appear as attributes only when
        /// set.
        /// </summary>
        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string ClientTimeout { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class ReqClientIDType
    {
        public string DID { get; set; }
        public string App { get; set; }
        public string Auth { get; set; }
        public string ClientRef { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class PayloadType
    {
        /// <summary>
        /// Encoding is written only while EncodingSpecified is true; after deserialization the flag
        /// shows whether the reply carried the attribute.
        /// </summary>
        [XmlAttribute]
        public PayloadTypeEncoding Encoding { get; set; }

        [XmlIgnore]
        public bool EncodingSpecified { get; set; }

        /// <summary>
        /// The message is the element's text content; XmlSerializer escapes markup characters and
        /// writes plain text whatever Encoding says, so CDATA only labels the content.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public enum PayloadTypeEncoding
    {
        /// <summary>
        /// Serialized as the literal names CDATA and Text.
        /// </summary>
        CDATA,
        Text,
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class TransactionType
    {
        public string ServiceID { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class InitiateSessionType
    {
        public string ServiceID { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SessionTransactionType
    {
        public string SessionContext { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class TerminateSessionType
    {
        public string SessionContext { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class ResponseType
    {
        public RespClientIDType RespClientID { get; set; }

        /// <summary>
        /// Status is a sibling of Item, so it can be read even when Item is null.
        /// </summary>
        public StatusType Status { get; set; }

        /// <summary>
        /// Item is null when the reply carried none of these four elements; otherwise it is the
        /// type matching the element found, so test its type before casting.
        /// </summary>
        [XmlElement("InitiateSessionResponse", typeof(InitiateSessionResponseType))]
        [XmlElement("SessionTransactionResponse", typeof(SessionTransactionResponseType))]
        [XmlElement("TerminateSessionResponse", typeof(TerminateSessionResponseType))]
        [XmlElement("TransactionResponse", typeof(TransactionResponseType))]
        public object Item { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class RespClientIDType
    {
        public string DID { get; set; }
        public string ClientRef { get; set; }
    }

    /// <summary>
    /// StatusCode is "OK" when the transport delivered the message; "Timeout" and other codes
    /// are transport failures.
    /// </summary>
    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class StatusType
    {
        [XmlAttribute]
        public string StatusCode { get; set; }

        /// <summary>
        /// Holds the Status element's text, separate from its StatusCode attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class TransactionResponseType
    {
        public string ReturnCode { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class InitiateSessionResponseType
    {
        public string SessionContext { get; set; }
        public string ReturnCode { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SessionTransactionResponseType
    {
        public string ReturnCode { get; set; }
        public PayloadType Payload { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class TerminateSessionResponseType
    {
        public string ReturnCode { get; set; }
        public PayloadType Payload { get; set; }
    }
}
