/*
 * Maps four-character status codes to readable text using a static, process-wide dictionary that
 * is filled lazily. GetText calls CreateStatusText the first time it finds the dictionary empty,
 * then looks up the code. It returns an empty string for any code the table does not hold.
 * CreateStatusText can also be called directly at any time, because AddOrUpdate makes a repeat
 * call rewrite the same values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MessagePool
{
    public class StatusTextPool
    {
        /// <summary>
        /// This dictionary is shared by every caller and never cleared. Keys are compared by exact,
        /// case-sensitive string equality, so "000a" does not find the "000A" entry.
        /// </summary>
        private static ConcurrentDictionary<string, string> StatusCodePool = new ConcurrentDictionary<string, string>();

        public static string GetText(string StatusCode)
        {
            // An empty dictionary is the only sign that the table has not been built yet. If two
            // threads arrive together, both may build it, and each writes identical pairs.
            if (!StatusCodePool.Any())
            {
                CreateStatusText();
            }
            // Any code missing from the table gets this empty string, not an exception.
            string outStr = "";

            try
            {
                // A null code makes ContainsKey throw ArgumentNullException, which the catch below
                // rethrows with its original stack trace.
                if (StatusCodePool.ContainsKey(StatusCode))
                {
                    outStr = StatusCodePool[StatusCode];
                }

                return outStr;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static void CreateStatusText()
        {
            // The entries are collected in a list first and then copied into the pool. 00xx codes
            // cover transaction and command status, 10xx entries are prefixed Processor Error, and
            // FFxx entries are prefixed System Error.
            List<KeyValuePair<string, string>> StatusTextList = new List<KeyValuePair<string, string>>();
            StatusTextList.Add(new KeyValuePair<string, string>("0000", "Successful"));
            StatusTextList.Add(new KeyValuePair<string, string>("0001", "Not Ready"));
            StatusTextList.Add(new KeyValuePair<string, string>("0002", "Online Authorization Request"));
            StatusTextList.Add(new KeyValuePair<string, string>("0003", "Signature Request"));
            StatusTextList.Add(new KeyValuePair<string, string>("0006", "Transaction Cancel"));
            StatusTextList.Add(new KeyValuePair<string, string>("0007", "Transaction Terminate"));
            StatusTextList.Add(new KeyValuePair<string, string>("0008", "No Record"));
            StatusTextList.Add(new KeyValuePair<string, string>("0009", "No Terminal Configuration"));
            StatusTextList.Add(new KeyValuePair<string, string>("000A", "No Application Configuration"));
            StatusTextList.Add(new KeyValuePair<string, string>("000B", "No CA Public Key"));
            StatusTextList.Add(new KeyValuePair<string, string>("000C", "Try Another Card"));
            StatusTextList.Add(new KeyValuePair<string, string>("000D", "Swipe Card Again"));
            StatusTextList.Add(new KeyValuePair<string, string>("000E", "Source MAC Address Not Allow"));
            StatusTextList.Add(new KeyValuePair<string, string>("000F", "Destination MAC Address Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0010", "Hash Type Not Support"));
            StatusTextList.Add(new KeyValuePair<string, string>("0011", "Message Authentication Code Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0012", "Transaction Type Not Support"));
            StatusTextList.Add(new KeyValuePair<string, string>("0013", "Account Type Not Support"));
            StatusTextList.Add(new KeyValuePair<string, string>("0014", "Currency Code Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0015", "Amount/Cashback Amount Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0016", "Force Online Setting Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0017", "Command Format Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("0018", "LRC Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("0019", "Parameter Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("001A", "Unrecognized Command"));
            StatusTextList.Add(new KeyValuePair<string, string>("1000", "Processor Error - Internal Server Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("1001", "Processor Error - Transaction Response Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("1002", "Processor Error - Communication Timeout"));
            StatusTextList.Add(new KeyValuePair<string, string>("1003", "Processor Error - Communication Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF00", "System Error - Peripheral Comm Problem"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF01", "System Error - Parameter Incorrect"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF02", "System Error - Out of Memory"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF03", "System Error - Buffer Size Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF04", "System Error - Timeout Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF05", "System Error - Data Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("FF06", "System Error - File Create Error"));
            StatusTextList.Add(new KeyValuePair<string, string>("FFFF", "System Error – Fatal Error"));

            for (int i = 0; i < StatusTextList.Count; i++)
            {
                // The update delegate runs only when the key already exists, and it runs within
                // this same iteration. It therefore reads the current i and returns the same text
                // as the add value; for example, a second call sets "0018" back to "LRC Error".
                StatusCodePool.AddOrUpdate(StatusTextList[i].Key, StatusTextList[i].Value, (N, S) => { return StatusTextList[i].Value; });
            }
        }
    }
}
