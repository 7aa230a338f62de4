// Stand-in plumbing for the payment gateways' SOAP 1.1 endpoints (Heartland Portico
// PosGatewayService, First Data Datawire rc): an HTTP listener on 127.0.0.1 that takes the SOAP
// body element a SoapHttpClientProtocol proxy posts, hands it to the stand-in, and writes the
// stand-in's answer back as a SOAP body. Any failure answers a SOAP fault with HTTP 500, as an
// ASP.NET web service does.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace HostStandIns
{
    public abstract class SoapStandIn
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        HttpListener Listener;
        Thread Worker;

        public int Port { get; private set; }

        /// <summary>Answers one request: the SOAP body's first element in, the object to send back out.</summary>
        protected abstract object Answer(XmlElement Body, out XmlRootAttribute Root);

        public void Start(int port)
        {
            Port = port;
            Listener = new HttpListener();
            Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Listener.Start();
            Worker = new Thread(Loop) { IsBackground = true, Name = GetType().Name };
            Worker.Start();
        }

        public void Stop()
        {
            if (Listener == null)
                return;
            Listener.Close();
            Listener = null;
            Worker.Join(2000);
        }

        void Loop()
        {
            HttpListener listener = Listener;
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Console.WriteLine(GetType().Name + ": " + ex.Message); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            string reqText;
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                reqText = sr.ReadToEnd();

            string respText;
            int status = 200;
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(reqText);
                XmlElement body = null;
                foreach (XmlNode n in doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes)
                    if (n is XmlElement) { body = (XmlElement)n; break; }
                XmlRootAttribute root;
                object answer = Answer(body, out root);
                respText = Envelope(w => Serializer(answer.GetType(), root).Serialize(w, answer));
            }
            catch (Exception ex)
            {
                status = 500;
                respText = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                });
            }

            byte[] data = Encoding.UTF8.GetBytes(respText);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        static string Envelope(Action<XmlWriter> writeBody)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb.ToString();
        }

        protected static T Read<T>(XmlElement e, XmlRootAttribute root = null)
        {
            return (T)Serializer(typeof(T), root).Deserialize(new XmlNodeReader(e));
        }

        // A serializer built with an XmlRootAttribute is not cached by the framework.
        static readonly System.Collections.Generic.Dictionary<string, XmlSerializer> Serializers = new System.Collections.Generic.Dictionary<string, XmlSerializer>();

        protected static XmlSerializer Serializer(Type t, XmlRootAttribute root)
        {
            string key = t.FullName + "|" + (root == null ? "" : root.Namespace + ":" + root.ElementName);
            lock (Serializers)
            {
                XmlSerializer xs;
                if (!Serializers.TryGetValue(key, out xs))
                    Serializers[key] = xs = root == null ? new XmlSerializer(t) : new XmlSerializer(t, root);
                return xs;
            }
        }

        /// <summary>Whole cents of an amount, e.g. 12.13 gives 1213.</summary>
        protected static long Cents(decimal amt)
        {
            return (long)decimal.Round(amt * 100, 0);
        }
    }
}
