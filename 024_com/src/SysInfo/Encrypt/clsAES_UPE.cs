using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace SysInfo.Encrypt
{
    /// <summary>
    /// Encrypts stored data with the key whose time interval holds the given time, so each row
    /// is read back with the key that was in force when it was written. DbCtrl fills
    /// AES_Key_List, newest key first.
    /// </summary>
    public class clsAES_UPE
    {
        public List<KeyValuePair<clsTimeInterval, clsAES>> AES_Key_List { get; set; }

        public clsAES_UPE()
        {
            AES_Key_List = new List<KeyValuePair<clsTimeInterval, clsAES>>();
        }

        public string Encrypt(string PlainText, DateTime Time)
        {
            return GetKey(Time).Encrypt_Base64(PlainText);
        }

        /// <summary>
        /// An empty text was never encrypted (DbCtrl stores "" when it keeps no track data) and
        /// comes back empty.
        /// </summary>
        public string Decrypt(string CipherText, DateTime Time)
        {
            if (string.IsNullOrEmpty(CipherText))
                return "";
            return GetKey(Time).Decrypt_Base64(CipherText);
        }

        private clsAES GetKey(DateTime Time)
        {
            foreach (KeyValuePair<clsTimeInterval, clsAES> Item in AES_Key_List)
            {
                if (Item.Key.Contains(Time))
                    return Item.Value;
            }
            throw new CryptographicException("No key covers " + Time.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
