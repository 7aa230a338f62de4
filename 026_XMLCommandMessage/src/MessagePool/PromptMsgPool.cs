/*
 * Maps two-digit prompt codes to fixed display texts, held in one static concurrent dictionary
 * that all callers share. GetMessage fills the dictionary on its first call if it is empty, then
 * looks the code up. CreateMessageText can also be called directly, and running it again rewrites
 * the same values rather than adding duplicates. A lookup never returns null: a code with no entry
 * gives an empty string.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MessagePool
{
    /// <summary>
    /// Goal: 
    /// (1) To handle all Prompt Messages and Text string from PaymentEngineCore.dll. 
    /// (2) To maintain Key-Value Pair for the group of Prompt Messages and Text Strings to be mutual exclusive i.e. allowed key must be from a fixed template only.
    /// </summary>
    public class PromptMsgPool
    {
        /// <summary>
        /// Static and shared by the whole process. It is private, so it starts empty and holds only
        /// the entries loaded by CreateMessageText.
        /// </summary>
        static ConcurrentDictionary<string, string> MessageCodePool = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Presenation Layer of GetMessage
        /// </summary>
        /// <param name="MessageCode"></param>
        /// <returns></returns>
        public static string GetMessage(string MessageCode)
        {
            // The first lookup against an empty pool triggers the load, so callers need no
            // separate setup step. If two threads both see it empty, both loads write identical
            // values and the result is the same.
            if (!MessageCodePool.Any())
            {
                CreateMessageText();
            }

            // This is returned when the code is absent. Keys are matched as exact strings: "1"
            // finds nothing while "01" returns "(AMOUNT)", and "40" returns "" because there is no
            // 40 entry.
            string Message = "";
            try
            {
                // A null MessageCode makes ContainsKey throw ArgumentNullException, and the catch
                // below passes it on unchanged.
                if (MessageCodePool.ContainsKey(MessageCode))
                {
                    Message = MessageCodePool[MessageCode];
                }
                return Message;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void CreateMessageText()
        {
            // The pairs are built as a list first so the loop below can push each one through
            // AddOrUpdate. Codes run from "01" to "39" plus "42", 40 entries in all.
            List<KeyValuePair<string, string>> MessageTextList = new List<KeyValuePair<string, string>>();
            MessageTextList.Add(new KeyValuePair<string, string>("01", "(AMOUNT)"));
            MessageTextList.Add(new KeyValuePair<string, string>("02", "(AMOUNT) OK?"));
            MessageTextList.Add(new KeyValuePair<string, string>("03", "APPROVED"));
            MessageTextList.Add(new KeyValuePair<string, string>("04", "PLEASE CALL YOUR BANK"));
            MessageTextList.Add(new KeyValuePair<string, string>("05", "CANCEL OR ENTER"));
            MessageTextList.Add(new KeyValuePair<string, string>("06", "CARD ERROR"));
            MessageTextList.Add(new KeyValuePair<string, string>("07", "DECLINED"));
            MessageTextList.Add(new KeyValuePair<string, string>("08", "PLEASE ENTER AMOUNT"));
            MessageTextList.Add(new KeyValuePair<string, string>("09", "PLEASE ENTER PIN"));
            MessageTextList.Add(new KeyValuePair<string, string>("10", "INCORRECT PIN"));
            MessageTextList.Add(new KeyValuePair<string, string>("11", "PLEASE INSERT CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("12", "NOT ACCEPTED"));
            MessageTextList.Add(new KeyValuePair<string, string>("13", "PIN OK"));
            MessageTextList.Add(new KeyValuePair<string, string>("14", "PLEASE WAIT..."));
            MessageTextList.Add(new KeyValuePair<string, string>("15", "PROCESSING ERROR"));
            MessageTextList.Add(new KeyValuePair<string, string>("16", "PLEASE REMOVE CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("17", "PLEASE USE CHIP CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("18", "PLEASE USE MAGSTRIPE CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("19", "PLEASE TRY AGAIN"));
            MessageTextList.Add(new KeyValuePair<string, string>("20", "WELCOME"));
            MessageTextList.Add(new KeyValuePair<string, string>("21", "PLEASE TAP CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("22", "PROCESSING..."));
            MessageTextList.Add(new KeyValuePair<string, string>("23", "CARD READ OK, PLEASE REMOVE CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("24", "PLEASE SWIPE OR INSERT CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("25", "PLEASE PRESENT ONE CARD ONLY"));
            MessageTextList.Add(new KeyValuePair<string, string>("26", "APPROVED. PLEASE SIGN"));
            MessageTextList.Add(new KeyValuePair<string, string>("27", "AUTHORIZING. PLEASE WAIT..."));
            MessageTextList.Add(new KeyValuePair<string, string>("28", "PLEASE TRY ANOTHER CARD"));
            MessageTextList.Add(new KeyValuePair<string, string>("29", "PLEASE INSERT CARD"));
            // Codes "30" and "31" map to empty text, so GetMessage gives the same result for them
            // as for an unknown code.
            MessageTextList.Add(new KeyValuePair<string, string>("30", ""));
            MessageTextList.Add(new KeyValuePair<string, string>("31", ""));
            MessageTextList.Add(new KeyValuePair<string, string>("32", "PLEASE SEE YOUR PHONE FOR INSTRUCTION"));
            MessageTextList.Add(new KeyValuePair<string, string>("33", "PLEASE TAP CARD AGAIN"));
            MessageTextList.Add(new KeyValuePair<string, string>("34", "PROCESSING OK"));
            MessageTextList.Add(new KeyValuePair<string, string>("35", "TRANSACTION REVERSAL"));
            MessageTextList.Add(new KeyValuePair<string, string>("36", "TRANSACTION DATA UPDATING..."));
            MessageTextList.Add(new KeyValuePair<string, string>("37", "TRANSACTION CANCELED"));
            MessageTextList.Add(new KeyValuePair<string, string>("38", "AUTHORIZATION DEFERRED"));
            MessageTextList.Add(new KeyValuePair<string, string>("39", "SETTLEMENT PROCESSING..."));
            MessageTextList.Add(new KeyValuePair<string, string>("42", "PLEASE TAP, INSERT OR SWIPE CARD"));
            for (int i = 0; i < MessageTextList.Count; i++)
            {
                // AddOrUpdate inserts new keys. For a key already present, the update delegate
                // returns the same list value, so a repeat call keeps the pool equal to this list.
                // The delegate runs inside this call, so it reads the current i.
                MessageCodePool.AddOrUpdate(MessageTextList[i].Key, MessageTextList[i].Value,
                    (N, S) =>
                    {
                        return MessageTextList[i].Value;
                    });
            }
        }
    }
}
