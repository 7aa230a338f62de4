/*
 * Computes signatures for offline requests and responses by joining a key and fixed name=value
 * pairs into one string and hashing it with SHA-256. Each public method builds no list itself and
 * only forwards to one of two private builders: request methods hash ShopID, ShopOrderNo,
 * TimeStamp and Amount, and response methods hash ResponseCode, ShopID, ShopOrderNo, Amount and
 * TradeNo. The class holds no state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace DallaLio.Cloud
{
    public class Offline_SignLib
    {
        /// <summary>
        /// Builds Key&amp;name=value&amp;...&amp;Key and returns its SHA-256 digest as 64 uppercase
        /// hex characters; e.g. key K with ShopID=S1, Amount=100 hashes
        /// "K&amp;ShopID=S1&amp;Amount=100&amp;K".
        /// </summary>
        private string GetSign(string Key, List<KeyValuePair<string, string>> HashDataPool)
        {
            // The key opens and closes the string, so the same values signed under another key
            // give a different hash.
            string DataPool = Key;

            // Pairs are appended in list order, so the builders' Add order fixes the signature;
            // reordering them changes every result.
            foreach (KeyValuePair<string, string> x in HashDataPool)
            {
                // A null value still contributes "name=", so null and "" hash identically.
                if (x.Value == null)
                {
                    DataPool = DataPool + "&" + x.Key + "=";
                }
                else
                {
                    DataPool = DataPool + "&" + x.Key + "=" + x.Value;
                }
                
            }
            DataPool = DataPool + "&" + Key;
            //執行驗簽字符串加密操作
            byte[] enOSecs;
            var cryptoAPI = new SHA256CryptoServiceProvider();
            // Encoding.Default supplies the bytes, so both sides must encode any non-ASCII value
            // the same way for hashes to match.
            enOSecs = cryptoAPI.ComputeHash(Encoding.Default.GetBytes(DataPool));

            //把密文赋值字符串类型的变量
            StringBuilder cipherMSg = new StringBuilder();
            for (int i = 0; i < enOSecs.Length; i++)
            {
                // X2 writes each of the 32 bytes as two uppercase hex digits, zero-padded.
                cipherMSg.AppendFormat("{0:X2}", enOSecs[i]);
            }
            return cipherMSg.ToString();
        }

        /// <summary>
        /// Signs the four request values in the order ShopID, ShopOrderNo, TimeStamp, Amount.
        /// </summary>
        private string Txn_Req(string Key,
                              string ShopID,
                              string ShopOrderNo,
                              string TimeStamp,
                              string Amount)
        {
            List<KeyValuePair<string, string>> HashDataPool = new List<KeyValuePair<string, string>>();

            HashDataPool.Add(new KeyValuePair<string, string>("ShopID", ShopID));
            HashDataPool.Add(new KeyValuePair<string, string>("ShopOrderNo", ShopOrderNo));
            HashDataPool.Add(new KeyValuePair<string, string>("TimeStamp", TimeStamp));
            // Unlike the other values, Amount must not be null here: calling ToString on a null
            // string throws NullReferenceException before hashing.
            HashDataPool.Add(new KeyValuePair<string, string>("Amount", Amount.ToString()));
            
            return GetSign(Key, HashDataPool);
        }


        /// <summary>
        /// Signs the five response values in the order ResponseCode, ShopID, ShopOrderNo, Amount,
        /// TradeNo.
        /// </summary>
        private string Txn_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            // Replacing an empty or null Amount with "0" keeps the ToString call below from
            // throwing and makes a missing amount hash as "Amount=0".
            if (string.IsNullOrEmpty(Amount))
            {
                Amount = "0";
            }

            List<KeyValuePair<string, string>> HashDataPool = new List<KeyValuePair<string, string>>();
            HashDataPool.Add(new KeyValuePair<string, string>("ResponseCode", ResponseCode));
            HashDataPool.Add(new KeyValuePair<string, string>("ShopID", ShopID));
            HashDataPool.Add(new KeyValuePair<string, string>("ShopOrderNo", ShopOrderNo));
            HashDataPool.Add(new KeyValuePair<string, string>("Amount", Amount.ToString()));
            HashDataPool.Add(new KeyValuePair<string, string>("TradeNo", TradeNo));

            return GetSign(Key, HashDataPool);
        }


        /// <summary>
        /// The Sale, Void, TcUpload, Adjust_Tip and Settle request methods are identical, so equal
        /// values give equal signatures whatever the transaction type.
        /// </summary>
        public string Sale_Req(string Key,
                              string ShopID,
                              string ShopOrderNo,
                              string TimeStamp,
                              string Amount)
        {
            return Txn_Req(Key, ShopID, ShopOrderNo, TimeStamp, Amount);
        }

        /// <summary>
        /// The five *_Resp methods likewise all forward to Txn_Resp unchanged.
        /// </summary>
        public string Sale_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            return Txn_Resp(Key, ResponseCode, ShopID, ShopOrderNo, Amount, TradeNo);
        }

        public string Void_Req(string Key,
                             string ShopID,
                             string ShopOrderNo,
                             string TimeStamp,
                             string Amount)
        {
            return Txn_Req(Key, ShopID, ShopOrderNo, TimeStamp, Amount);
        }

        public string Void_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            return Txn_Resp(Key, ResponseCode, ShopID, ShopOrderNo, Amount, TradeNo);
        }

        public string TcUpload_Req(string Key,
                             string ShopID,
                             string ShopOrderNo,
                             string TimeStamp,
                             string Amount)
        {
            return Txn_Req(Key, ShopID, ShopOrderNo, TimeStamp, Amount);
        }

        public string TcUpload_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            return Txn_Resp(Key, ResponseCode, ShopID, ShopOrderNo, Amount, TradeNo);
        }

        public string Adjust_Tip_Req(string Key,
                             string ShopID,
                             string ShopOrderNo,
                             string TimeStamp,
                             string Amount)
        {
            return Txn_Req(Key, ShopID, ShopOrderNo, TimeStamp, Amount);
        }

        public string Adjust_Tip_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            return Txn_Resp(Key, ResponseCode, ShopID, ShopOrderNo, Amount, TradeNo);
        }

        public string Settle_Req(string Key,
                             string ShopID,
                             string ShopOrderNo,
                             string TimeStamp,
                             string Amount)
        {
            return Txn_Req(Key, ShopID, ShopOrderNo, TimeStamp, Amount);
        }

        public string Settle_Resp(string Key,
                              string ResponseCode,
                              string ShopID,
                              string ShopOrderNo,
                              string Amount,
                              string TradeNo)
        {
            return Txn_Resp(Key, ResponseCode, ShopID, ShopOrderNo, Amount, TradeNo);
        }
    }
}
