/*
 * Obtains a Datawire ID in two SOAP round trips: a registration request sent with an empty DID,
 * then an activation request carrying the DID that registration returned. Both trips go through
 * Send, which builds a fresh srsService each time with the configured URL, a 40-second timeout and
 * the given client certificates. Send appends two status strings per call to the caller's list and
 * turns any exception into null, so GetDID checks for null and for an "OK" status after each step.
 * The request and response classes map the XML elements, and their Item properties hold one of two
 * element types chosen by runtime type.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Payment;

namespace DallaLio.FirstData
{
    /// <summary>
    /// Datawire self-registration (SRS): asks the SRS service for a new Datawire ID (DID) for this
    /// merchant/terminal and then activates it. Payment_FirstData calls GetDID when Payment.ini
    /// [FirstData_Main] GetDID=1 and when a config request brings no DatawireId.
    /// </summary>
    public class clsSRS
    {
        private eEnvironment Env;
        /// <summary>
        /// This is the endpoint the proxy posts to; it is set once in the constructor and copied
        /// onto each new srsService in Send.
        /// </summary>
        private string SrsURL;

        public clsSRS(eEnvironment Env, string SrsURL)
        {
            this.Env = Env;
            this.SrsURL = SrsURL;
        }

        /// <summary>
        /// Registers, then activates the DID the registration returns. Each step adds its status
        /// code and text to rstData (2 entries when registration fails, 4 when it gets to
        /// activation). Returns the DID once activation answers OK, otherwise "".
        /// </summary>
        public string GetDID(clsTxn Terminal, List<X509Certificate2> CertificateList, ref List<string> rstData)
        {
            // The DID argument is "" because no ID exists yet; Terminal.ServiceID travels inside
            // the Registration element.
            SrsResponseType Response = Send(Terminal, CertificateList, "", new SrsRegistrationType() { ServiceID = Terminal.ServiceID }, ref rstData);

            // A non-OK status short-circuits before Item is read, and the as-cast yields null when
            // Item is missing or is an ActivationResponse, so both cases count as failure.
            SrsRegistrationResponseType Registration = (Response == null || !IsOK(Response)) ? null : Response.Item as SrsRegistrationResponseType;

            if (Registration == null || string.IsNullOrEmpty(Registration.DID))
            {
                return "";
            }

            // Activation names the new DID in ReqClientID and reuses the same certificates; Send
            // also builds a new ClientRef from Terminal.GetSTAN() for this request.
            Response = Send(Terminal, CertificateList, Registration.DID, new SrsActivationType() { ServiceID = Terminal.ServiceID }, ref rstData);

            if (Response == null || !IsOK(Response))
            {
                return "";
            }

            // Only the activation status is checked; the ActivationResponse body is not read, and
            // the DID returned is the one from registration.
            return Registration.DID;
        }

        private bool IsOK(SrsResponseType Response)
        {
            // The status code is compared without regard to case, so "ok" passes too; a response
            // with no Status element counts as failure.
            return Response.Status != null && "OK".Equals(Response.Status.StatusCode, StringComparison.OrdinalIgnoreCase);
        }

        private SrsResponseType Send(clsTxn Terminal, List<X509Certificate2> CertificateList, string DID, object Item, ref List<string> rstData)
        {
            try
            {
                srsService service = new srsService();
                service.Url = SrsURL;
                // Timeout is in milliseconds, so 40000 allows 40 seconds for each request.
                service.Timeout = 40000;

                // A null list simply sends the request with no client certificates attached.
                if (CertificateList != null)
                {
                    for (int i = 0; i < CertificateList.Count; i++)
                    {
                        service.ClientCertificates.Add(CertificateList[i]);
                    }
                }

                SrsRequestType Request = new SrsRequestType()
                {
                    Version = Terminal.Ver,
                    ReqClientID = new UPE_SysInfo.biz.fdcnet.us.dw.prod.ReqClientIDType()
                    {
                        DID = DID,
                        App = Terminal.APP,
                        Auth = Terminal.Auth,
                        ClientRef = Terminal.GetClientRef(Terminal.GetSTAN())
                    },
                    Item = Item
                };

                SrsResponseType Response = service.SrsTransaction(Request);

                // When Status is missing, two empty strings are still added, so each call
                // contributes exactly two entries and code and text stay paired in rstData.
                rstData.Add(Response.Status == null ? "" : Response.Status.StatusCode);
                rstData.Add(Response.Status == null ? "" : Response.Status.Value);

                return Response;
            }
            catch (Exception ex)
            {
                // Any failure, including a timeout or a SOAP fault, is recorded as "Error" plus
                // the exception message, and null tells GetDID to stop.
                rstData.Add("Error");
                rstData.Add(ex.Message);

                return null;
            }
        }
    }

    /// <summary>
    /// SOAP 1.1 client of the Datawire SRS endpoint (document/literal, bare).
    /// </summary>
    [WebServiceBinding(Name = "srsService", Namespace = "http://securetransport.dw/rcservice/soap")]
    public class srsService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://securetransport.dw/rcservice/soap/SrsTransaction", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("Response", Namespace = "http://securetransport.dw/rcservice/xml")]
        public SrsResponseType SrsTransaction([XmlElement("Request", Namespace = "http://securetransport.dw/rcservice/xml")] SrsRequestType Request)
        {
            // Invoke returns the deserialized return value as the first array element, which is
            // then cast to the response type.
            object[] results = this.Invoke("SrsTransaction", new object[] { Request });
            return (SrsResponseType)results[0];
        }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsRequestType
    {
        public UPE_SysInfo.biz.fdcnet.us.dw.prod.ReqClientIDType ReqClientID { get; set; }

        /// <summary>
        /// XmlSerializer picks the element name from Item's runtime type: an SrsActivationType is
        /// written as Activation and an SrsRegistrationType as Registration; an object of any other
        /// type cannot be serialized.
        /// </summary>
        [XmlElement("Activation", typeof(SrsActivationType))]
        [XmlElement("Registration", typeof(SrsRegistrationType))]
        public object Item { get; set; }

        /// <summary>
        /// Version is written as an attribute on the Request element, not as a child element.
        /// </summary>
        [XmlAttribute]
        public string Version { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsRegistrationType
    {
        public string ServiceID { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsActivationType
    {
        public string ServiceID { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsResponseType
    {
        public UPE_SysInfo.biz.fdcnet.us.dw.prod.RespClientIDType RespClientID { get; set; }

        public UPE_SysInfo.biz.fdcnet.us.dw.prod.StatusType Status { get; set; }

        /// <summary>
        /// On reading, a RegistrationResponse element becomes an SrsRegistrationResponseType in
        /// Item, which is what GetDID's cast expects.
        /// </summary>
        [XmlElement("ActivationResponse", typeof(SrsActivationResponseType))]
        [XmlElement("RegistrationResponse", typeof(SrsRegistrationResponseType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsRegistrationResponseType
    {
        public string DID { get; set; }
    }

    [XmlType(Namespace = "http://securetransport.dw/rcservice/xml")]
    public class SrsActivationResponseType
    {
    }
}
