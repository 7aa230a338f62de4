/*
 * Turns two-digit transaction result codes such as "02" into readable sentences, using the same
 * lazy static-dictionary pattern as the status text lookup. GetText builds the table through
 * CreateTxnResultText when it is empty, and it returns an empty string for an unknown result such
 * as "07".
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MessagePool
{
    public class TxnResultTextPool
    {
        private static ConcurrentDictionary<string, string> TxnResultPool = new ConcurrentDictionary<string, string>();

        public static string GetText(string TxnResult)
        {
            // An empty pool means the seven entries have not been loaded. Concurrent first calls
            // may both load them, which only writes equal values.
            if (!TxnResultPool.Any())
            {
                CreateTxnResultText();
            }
            string outStr = "";

            try
            {
                if (TxnResultPool.ContainsKey(TxnResult))
                {
                    outStr = TxnResultPool[TxnResult];
                }

                return outStr;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void CreateTxnResultText()
        {
            List<KeyValuePair<string, string>> TxnResultTextList = new List<KeyValuePair<string, string>>();
            TxnResultTextList.Add(new KeyValuePair<string, string>("00", "Offline Approved."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("01", "Offline Declined."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("02", "Online Approved."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("03", "Online Declined."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("04", "Unable to go online, offline approved."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("05", "Unable to go online, offline declined."));
            TxnResultTextList.Add(new KeyValuePair<string, string>("06", "Partial Approved."));

            for (int i = 0; i < TxnResultTextList.Count; i++)
            {
                // Running this method again leaves the pool unchanged, because the update delegate
                // returns the same text for an existing key.
                TxnResultPool.AddOrUpdate(TxnResultTextList[i].Key, TxnResultTextList[i].Value, (N, S) => { return TxnResultTextList[i].Value; });
            }
        }
    }
}
