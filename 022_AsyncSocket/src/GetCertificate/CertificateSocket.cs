using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace GetCertificate
{
    /// <summary>
    /// Gives the certificate of the SSL socket server (UPE100.ini EnableSSL). It is the PKCS#12
    /// file V-UPE_SslSocket.pfx beside the exe, with its private key and an empty password, e.g.
    ///   openssl req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 3650 -subj "/CN=V-MINERO_SslSocket"
    ///   openssl pkcs12 -export -legacy -inkey key.pem -in cert.pem -out V-UPE_SslSocket.pfx -passout pass:
    /// </summary>
    public class CertificateSocket
    {
        public const string FileName = "V-UPE_SslSocket.pfx";

        public X509Certificate2 GetServerCertificate()
        {
            string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            return new X509Certificate2(FilePath, "", X509KeyStorageFlags.Exportable);
        }
    }
}
