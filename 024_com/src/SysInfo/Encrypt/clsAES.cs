using System;
using System.Security.Cryptography;
using System.Text;

namespace SysInfo.Encrypt
{
    /// <summary>
    /// AES (CBC, PKCS7) with a key and IV given as Base64 text. Encrypt_Base64 takes plain text
    /// and gives the cipher as Base64; Decrypt_Base64 reverses it.
    /// </summary>
    public class clsAES
    {
        private byte[] Key { get; set; }
        private byte[] IV { get; set; }

        public clsAES(string KeyBase64, string IVBase64)
        {
            Key = System.Convert.FromBase64String(KeyBase64);
            IV = System.Convert.FromBase64String(IVBase64);
        }

        public string Encrypt_Base64(string PlainText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(PlainText ?? "");
                return System.Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public string Decrypt_Base64(string CipherBase64)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Key, IV))
            {
                byte[] data = System.Convert.FromBase64String(CipherBase64);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
