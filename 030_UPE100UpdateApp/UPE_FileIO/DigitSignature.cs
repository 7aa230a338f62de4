using System;
using System.Security.Cryptography.X509Certificates;
using Mono.Security.Authenticode;

namespace UPE_FileIO
{
    /// <summary>
    /// Authenticode check of a program file before it is installed (025 TMS_Control, 030 update app).
    /// A file passes only when it carries a signature whose signed hash matches the file as it is now,
    /// whose signature verifies and whose signer chains to a root this machine trusts (Mono's trust
    /// store, e.g. certmgr -add -c Trust). An unsigned, altered or expired-signer file fails; msg says why.
    /// </summary>
    public class DigitSignature
    {
        public static bool IsSigned(string path, out string msg)
        {
            try
            {
                // The deformatter checks the signed hash against the file, the signature and the
                // signer's chain; CreateFromSignedFile reads the signer's certificate.
                AuthenticodeDeformatter signature = new AuthenticodeDeformatter(path);
                if (signature.Reason == 1)
                {
                    msg = "No digital signature";
                    return false;
                }
                X509Certificate cert = X509Certificate.CreateFromSignedFile(path);
                switch (signature.Reason)
                {
                    case 0:
                        msg = "Signed by " + cert.Subject;
                        return true;
                    case 6:
                        // Mono gives 6 both for a signer chain that ends in an untrusted root and
                        // for a signature that does not verify, so neither passes.
                        msg = "The signature of " + cert.Subject + " can't be traced back to a trusted root or does not verify";
                        return false;
                    case 2:
                        msg = "The file was changed after it was signed";
                        return false;
                    case 4:
                    case 8:
                        msg = "The signer's certificate has expired";
                        return false;
                    default:
                        msg = "Invalid digital signature (reason " + signature.Reason + ")";
                        return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}
