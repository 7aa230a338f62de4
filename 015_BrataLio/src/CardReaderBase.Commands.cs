/*
 * Logging and file helpers, a table from three-letter currency codes to three-digit numeric codes,
 * and the EMV command steps sent to the card reader through dev. The steps are selecting the
 * application (T11, or SIG when the reader asks for it), starting the transaction (T15), and
 * passing the host's authorization result back (T17). Each command method follows the same
 * handshake: set CardFlowStatus, reset ManualEvent, send, wait up to ten seconds for the event,
 * then decide from whatever CardFlowStatus, T12_Status and CardInfo hold. The command methods
 * share that one event and those status fields. A second command must not start while another is
 * still waiting, or it would read the other's outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using LogLib;
using System.Collections.Concurrent;

using SYLEDOR.PacketCommand;

namespace BrataLio
{
    public partial class CardReaderBase
    {
        /// <summary>
        /// Fills the static CurrencyCodePool with alphabetic-to-numeric currency pairs, for example
        /// "ALL" maps to "008". The codes are kept as strings so leading zeros survive. Because
        /// AddOrUpdate is used, calling this method again rewrites each key with the same value
        /// instead of failing on duplicates.
        /// </summary>
        protected static void CreateCurrencyCodePool()
        {
            // The pairs are gathered in a local list first and then copied into the pool. Their
            // order has no effect on lookups.
            List<KeyValuePair<string, string>> CurrencyCodeList = new List<KeyValuePair<string, string>>();
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AED", "784"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AFN", "971"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ALL", "008"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AMD", "051"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ANG", "532"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AOA", "973"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ARS", "032"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AUD", "036"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AWG", "533"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("AZN", "944"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BAM", "977"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BBD", "052"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BDT", "050"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BGN", "975"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BHD", "048"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BIF", "108"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BMD", "060"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BND", "096"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BOB", "068"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BOV", "984"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BRL", "986"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BSD", "044"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BTN", "064"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BWP", "072"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BYR", "974"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("BZD", "084"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CAD", "124"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CDF", "976"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CHE", "947"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CHF", "756"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CHW", "948"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CLF", "990"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CLP", "152"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CNY", "156"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("COP", "170"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("COU", "970"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CRC", "188"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CUC", "931"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CUP", "192"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CVE", "132"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("CZK", "203"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("DJF", "262"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("DKK", "208"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("DOP", "214"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("DZD", "012"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("EEK", "233"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("EGP", "818"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ERN", "232"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ETB", "230"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("EUR", "978"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("FJD", "242"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("FKP", "238"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GBP", "826"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GEL", "981"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GHS", "936"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GIP", "292"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GMD", "270"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GNF", "324"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GTQ", "320"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("GYD", "328"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("HKD", "344"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("HNL", "340"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("HRK", "191"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("HTG", "332"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("HUF", "348"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("IDR", "360"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ILS", "376"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("INR", "356"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("IQD", "368"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("IRR", "364"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ISK", "352"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("JMD", "388"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("JOD", "400"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("JPY", "392"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KES", "404"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KGS", "417"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KHR", "116"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KMF", "174"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KPW", "408"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KRW", "410"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KWD", "414"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KYD", "136"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("KZT", "398"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LAK", "418"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LBP", "422"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LKR", "144"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LRD", "430"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LSL", "426"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LTL", "440"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LVL", "428"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("LYD", "434"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MAD", "504"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MDL", "498"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MGA", "969"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MKD", "807"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MMK", "104"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MNT", "496"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MOP", "446"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MRO", "478"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MUR", "480"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MVR", "462"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MWK", "454"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MXN", "484"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MXV", "979"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MYR", "458"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("MZN", "943"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NAD", "516"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NGN", "566"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NIO", "558"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NOK", "578"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NPR", "524"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("NZD", "554"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("OMR", "512"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PAB", "590"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PEN", "604"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PGK", "598"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PHP", "608"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PKR", "586"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PLN", "985"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("PYG", "600"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("QAR", "634"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("RON", "946"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("RSD", "941"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("RUB", "643"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("RWF", "646"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SAR", "682"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SBD", "090"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SCR", "690"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SDG", "938"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SEK", "752"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SGD", "702"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SHP", "654"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SLL", "694"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SOS", "706"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SRD", "968"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("STD", "678"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SYP", "760"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("SZL", "748"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("THB", "764"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TJS", "972"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TMT", "934"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TND", "788"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TOP", "776"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TRY", "949"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TTD", "780"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TWD", "901"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("TZS", "834"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("UAH", "980"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("UGX", "800"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("USD", "840"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("USN", "997"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("USS", "998"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("UYU", "858"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("UZS", "860"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("VEF", "937"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("VND", "704"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("VUV", "548"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("WST", "882"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XAF", "950"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XAG", "961"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XAU", "959"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XBA", "955"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XBB", "956"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XBC", "957"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XBD", "958"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XCD", "951"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XDR", "960"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XOF", "952"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XPD", "964"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XPF", "953"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XPT", "962"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XTS", "963"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("XXX", "999"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("YER", "886"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ZAR", "710"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ZMK", "894"));
            CurrencyCodeList.Add(new KeyValuePair<string, string>("ZWL", "932"));
            // The update delegate runs inside the same AddOrUpdate call, so it reads the current i
            // and returns the same value the add path would. An existing key therefore ends with
            // exactly the value listed above.
            for (int i = 0; i < CurrencyCodeList.Count; i++)
                CurrencyCodePool.AddOrUpdate(CurrencyCodeList[i].Key, CurrencyCodeList[i].Value, (N, S) => { return CurrencyCodeList[i].Value; });
        }

        /// <summary>
        /// Always echoes to the console, unlike WriteLog, and logs at Info level. DateTime.Now is
        /// read twice, so the console and log timestamps can differ by a few milliseconds.
        /// </summary>
        protected void WriteLogAndConsole(string LogData)
        {
            System.Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
            Log.Info(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
        }

        /// <summary>
        /// Same as WriteLogAndConsole, but the log entry goes through Log.StatusInfo instead of
        /// Log.Info.
        /// </summary>
        protected void WriteLogAndConsole_StatusInfo(string LogData)
        {
            System.Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
            Log.StatusInfo(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
        }

        /// <summary>
        /// Renders a byte buffer as one readable line. Printable ASCII (32 to 126) is written as
        /// the character itself, and every other byte is written as two hex digits in angle
        /// brackets. For example, bytes 0x02, 'A', 0x1A become "&lt;02&gt;A&lt;1A&gt;".
        /// </summary>
        protected void WriteLogAndConsole_ByteData(byte[] ByteData)
        {
            // Any exception here, including a null array, is swallowed, so nothing is logged for
            // that buffer and the caller carries on.
            try
            {
                System.Text.StringBuilder stb = new System.Text.StringBuilder();
                for (int i = 0; i < ByteData.Length; i++)
                {
                    if (32 <= ByteData[i] && ByteData[i] <= 126)
                    {
                        // Decodes exactly one byte at index i, which is already known to be
                        // printable ASCII.
                        stb.Append(System.Text.Encoding.ASCII.GetString(ByteData, i, 1));
                    }
                    else
                    {
                        // BitConverter.ToString of a single byte yields two uppercase hex digits
                        // with no dash, e.g. "1A".
                        stb.Append("<" + BitConverter.ToString(ByteData, i, 1) + ">");
                    }
                }
                WriteLog(stb.ToString());
                // The line break is logged as a separate entry with its own timestamp, not
                // appended to the data line.
                WriteLog("\r\n");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Echoes to the console only when the process runs interactively. Under a non-interactive
        /// host the message goes to the log alone.
        /// </summary>
        protected void WriteLog(string LogData)
        {
            if (Environment.UserInteractive)
            {
                System.Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
            }
            Log.Info(DateTime.Now.ToString("HH:mm:ss.fff ") + LogData);
        }

        /// <summary>
        /// Returns whether the directory exists and logs the path either way, adding "(Not Exist)"
        /// when it is missing.
        /// </summary>
        protected bool FolderExist(string FilePath)
        {
            bool Result = true;

            if (!System.IO.Directory.Exists(FilePath))
            {
                WriteLog("Folder : " + FilePath + " (Not Exist)");
                Result = false;
            }
            else
            {
                WriteLog("Folder : " + FilePath);
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Returns the full paths of the files directly inside FilePath. Subfolders are not
        /// searched, and a missing folder makes GetFiles throw.
        /// </summary>
        protected List<string> GetFileList(string FilePath)
        {
            List<string> FileList = new List<string>();
            System.IO.DirectoryInfo Folder = new System.IO.DirectoryInfo(FilePath);

            foreach (System.IO.FileInfo FileIndex in Folder.GetFiles())
            {
                FileList.Add(FileIndex.FullName);
            }

            return FileList;
        }

        /// <summary>
        /// Counts the space-separated fields on the first line after trimming its ends.
        /// StringSplitOptions.None keeps empty fields, so "a  b" (two spaces) gives 3 and a blank
        /// first line gives 1.
        /// </summary>
        protected int GetFirstLineCount(string FullFileName)
        {
            string[] Separators = new string[] { " " };
            System.IO.StreamReader TestDataSR = new System.IO.StreamReader(FullFileName);
            // ReadLine returns null on an empty file, and the Trim call then throws before Close
            // is reached.
            string StringIndex = TestDataSR.ReadLine().Trim();
            string[] StringArr = StringIndex.Split(Separators, StringSplitOptions.None);

            TestDataSR.Close();

            return StringArr.Length;
        }

        /// <summary>
        /// Sends the text as raw ASCII through dev.WriteSignal and returns its status code
        /// unchanged. Characters outside ASCII become '?' under Encoding.ASCII.
        /// </summary>
        protected int SendSignalCmd(string datain)
        {
            byte[] sendbuff = System.Text.Encoding.ASCII.GetBytes(datain);
            return dev.WriteSignal(sendbuff);
        }

        /// <summary>
        /// Wraps the ASCII text in an STX-type packet. Callers in this class treat a return of 0 as
        /// sent and any other value as a failure code to log. IsSync is passed straight through to
        /// WritePacket.
        /// </summary>
        protected int SendCommand(string Cmd, bool IsSync = true)
        {
            byte[] sendbuff = System.Text.Encoding.ASCII.GetBytes(Cmd);
            return dev.WritePacket(IsSync, PktType.STX, sendbuff);
        }

        /// <summary>
        /// Same as SendCommand, but the packet type is SI.
        /// </summary>
        protected int SendCommand_SI(string Cmd, bool IsSync = true)
        {
            byte[] sendbuff = System.Text.Encoding.ASCII.GetBytes(Cmd);
            return dev.WritePacket(IsSync, PktType.SI, sendbuff);
        }

        /// <summary>
        /// Asks the reader to select the card application, making up to three attempts. Returns
        /// true on a select pass or when the reader asks for SIG selection. Returns false on a send
        /// error, a non-fallback failure, or three attempts that each end in timeout or fallback.
        /// </summary>
        public bool T11_SelectAP()
        {
            if (DLLMode == "SPAD001" || DLLMode == "SPAD001_TA")
            {
                WriteLog("SPAD001 Wait 2 seconds before Send T11");
            }
            WriteLog("Send T11");

            // Each attempt starts by resetting CardFlowStatus, T12_Status and the event, so a
            // previous attempt's reply cannot decide this one.
            for (int i = 0; i < 3; i++)
            {
                CardFlowStatus = eCardFlow.Emv_T11_SelectAP;
                T12_Status = eT12_Status.Unknown;
                ManualEvent.Reset();
                int SendResult = dev.EmvTransactionInit();
                // A non-zero code from EmvTransactionInit ends the method at once with no further
                // attempts.
                if (SendResult != 0)
                {
                    WriteLog("Fail to Select AP (T11), Code = " + SendResult);
                    return false;
                }
                // On a ten-second timeout, the attempt is recorded as a select failure with
                // ICC_Error_Fallback and the loop moves on. If all three attempts time out, the
                // method returns false with that fallback status left in place for the caller.
                if (!ManualEvent.WaitOne(10 * 1000))
                {
                    ManualEvent.Set();
                    CardFlowStatus = eCardFlow.Emv_T12_SelectAP_Fail;
                    T12_Status = eT12_Status.ICC_Error_Fallback;
                    WriteLog("Send T11 Retry ( No Response )");
                    continue;
                }
                if (CardFlowStatus == eCardFlow.Emv_T12_SelectAP_Pass)
                {
                    return true;
                }
                // A SIG select request also counts as success. Callers must check CardFlowStatus
                // to tell it apart from a plain select pass.
                if (CardFlowStatus == eCardFlow.Emv_SIG_Select_AP)
                {
                    return true;
                }
                // A fallback reply aborts the reader's EMV transaction before the next attempt, so
                // the retry starts from a fresh EmvTransactionInit.
                if (T12_Status == eT12_Status.ICC_Error_Fallback)
                {
                    WriteLog("Send T11 Retry ( Reply T1214... )");
                    dev.EmvAbortTransaction();
                    continue;
                }
                else
                {
                    // ICC_Error_Fallback_NoRetry is reported to callers as ordinary
                    // ICC_Error_Fallback, but it does not get a retry here. The method returns
                    // false at once.
                    if (T12_Status == eT12_Status.ICC_Error_Fallback_NoRetry)
                    {
                        T12_Status = eT12_Status.ICC_Error_Fallback;
                    }
                    WriteLog("Fail to Select AP (T11)");
                    return false;
                }
            }
            // Reached only after the third attempt also ended in a timeout or a fallback reply.
            return false;
        }

        /// <summary>
        /// Sends the SIG command that names the application to use. Use_T33 selects the quick-chip
        /// flow, in which a pass triggers the track-data and tag-data reads before returning.
        /// </summary>
        public bool SIG_SelectAP(string ApName, bool Use_T33)
        {
            WriteLog("Send SIG");
            if (Use_T33)
            {
                CardFlowStatus = eCardFlow.Emv_T33_StartTxn_QuickChip;
            }
            else
            {
                CardFlowStatus = eCardFlow.Emv_T11_SelectAP;
            }
            ManualEvent.Reset();
            // The index is the fixed value "3". The length field is the fixed text "08" and is not
            // derived from ApName's length.
            string ApIndex = "3";  // index
            string appNameLen = "08";
            // The sequence number is written as uppercase hex padded to two digits, e.g. SIG_SeqID
            // 10 becomes "0A". PadLeft never truncates, so values above 255 produce three or more
            // digits.
            string seq = Convert.ToString(CardInfo.SIG_SeqID, 16).PadLeft(2, '0').ToUpper();
            // Layout: "SIG", index, packet number, sequence, length, then a 0x1A separator before
            // the application name. For example, packet number "1", sequence "0A" and name
            // "A0000003" give "SIG310A08" + 0x1A + "A0000003".
            string cmd = "SIG" + ApIndex + CardInfo.SIG_PacketNo + seq + appNameLen + Convert.ToChar(26) + ApName; //1a

            ConsoleWrite(Encoding.ASCII.GetBytes(cmd));
            // Sent with IsSync false. The outcome is judged only from CardFlowStatus after the
            // event wait below.
            int SendResult = SendCommand(cmd, false);
            if (SendResult != 0)
            {
                WriteLog("Fail to Select AP (SIG), Code = " + SendResult);
                return false;
            }
            // A timeout is only logged and the status checks still run. If nothing changed
            // CardFlowStatus, it keeps the value set at the start and the method returns false.
            if (!ManualEvent.WaitOne(10000))
            {
                ManualEvent.Set();
                WriteLog("ManualEvent SIG timeout.");
            }
            if (CardFlowStatus == eCardFlow.Emv_T12_SelectAP_Pass)
            {
                return true;
            }
            // After a quick-chip pass, T43_GetTaTrackData and then T21_GetTagData_TA must both
            // succeed. The first failure returns false and skips the rest.
            if (CardFlowStatus == eCardFlow.Emv_T34_StartTxn_QuickChip_Pass)
            {
                if (!T43_GetTaTrackData())
                {
                    return false;
                }
                if (!T21_GetTagData_TA())
                {
                    return false;
                }
                return true;
            }

            // A multi-packet reply is recorded in CardInfo.T33multipacket and counted as success
            // without the two follow-up reads.
            if (CardFlowStatus == eCardFlow.Emv_T34_MultiPacket)
            {
                CardInfo.T33multipacket = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the EMV transaction with amount, currency and transaction type, returning true
        /// only if the reader replies with a T16 pass.
        /// </summary>
        public bool T15_StartTxn(string TxnAmt, string TxnCurrCode, string TipAmt,string TranType)
        {
            WriteLog("Send T15");
            CardFlowStatus = eCardFlow.Emv_T15_StartTxn;

            double test = 0;
            string txamt = "".PadLeft(12, '0');
            // Amounts are parsed as decimal units and scaled by 100, and a tip is added when it
            // parses too. For example, TxnAmt "12.5" and TipAmt "1.25" give 1250 + 125 = 1375,
            // sent as "000000001375". An amount that does not parse counts as 0, and an empty or
            // unparseable tip adds nothing.
            if (Double.TryParse(TxnAmt, out test))
            {
                test = test * 100;
            }
            if (!string.IsNullOrEmpty(TipAmt))
            {
                double testxx = 0;
                if (Double.TryParse(TipAmt, out testxx))
                {
                    testxx = testxx * 100;
                    test = test + testxx;
                }
            }
            txamt = test.ToString().PadLeft(12, '0');

            // A null currency becomes an empty string so the ToUpper call below cannot throw.
            if (string.IsNullOrEmpty(TxnCurrCode))
            {
                TxnCurrCode = "";
            }
            string currcode = GetCurrencyCode(TxnCurrCode.ToUpper());
            // The looked-up numeric currency code is sent with a "2" in front of it.
            currcode = "2" + currcode;

            // Payload: each field follows a 0x1A separator, in this order: the 12-digit amount,
            // twelve zeros, the prefixed currency code, and TranType.
            byte[] sendbuff = System.Text.Encoding.ASCII.GetBytes(Convert.ToChar(26) + txamt + Convert.ToChar(26) + "000000000000" + Convert.ToChar(26) + currcode + Convert.ToChar(26) + TranType +"");
            ConsoleWrite(sendbuff);

            ManualEvent.Reset();
            int SendResult = dev.EmvTransStart(sendbuff);
            if (SendResult != 0)
            {
                WriteLog("Fail to Transation Start (T15), Code = " + SendResult);
                return false;
            }

            // As in SIG_SelectAP, a timeout only logs. The status check below then fails unless
            // the reply arrived anyway.
            if (!ManualEvent.WaitOne(10000))
            {
                ManualEvent.Set();
                WriteLog("ManualEvent T15 timeout.");
            }
            if (CardFlowStatus == eCardFlow.Emv_T16_StartTxn_Pass)
            {
                return true;
            }
            else
            {
                WriteLog("Fail to Transation Start (T15)");
                return false;
            }
        }

        /// <summary>
        /// Sends the host's decision to the reader: an online flag, an authorization response code
        /// and the Tag91 data. The response code is first normalized to a form the reader accepts.
        /// Returns true on a T16 pass, and also in quick-chip mode even when the pass never
        /// arrives.
        /// </summary>
        public bool T17_SendOnlineAuthCodeToReader(bool OnlineOK, string ARC_F39, string Tag91,string resstatus, string hostresponse)
        {
            WriteLog("Send T17");
            CardFlowStatus = eCardFlow.Emv_T17_ResponseAuthCode;

            // A null Tag91 is sent as an empty field.
            if (string.IsNullOrEmpty(Tag91))
            {
                Tag91 = "";
            }
            string A = OnlineOK ? "1" : "0";
            string B = ARC_F39;
            string C = Tag91;
            // Outside FirstData, any code other than "00", "01" or "02" is replaced with "51",
            // e.g. "05" becomes "51".
            if (PaymentType != "FirstData")
            {
                if (B != "00" && B != "01" && B != "02")
                {
                    WriteLog("Change ARC from = " + B + " to 51");
                    B = "51";
                }
            }

            // For FirstData, three-character codes are reduced to "00" for "000" and "51"
            // otherwise. Two-character FirstData codes pass unchanged.
            if (PaymentType == "FirstData")
            {
                if (B.Length == 3)
                {
                    if (B == "000")
                        B = "00";
                    else
                        B = "51";
                    WriteLog("Hearland ARC = " + B);
                }
            }

            // Five-character codes are mapped from the original ARC_F39, overriding the
            // adjustments above. A leading "A" gives "00", "D2001" gives "01", and otherwise
            // hostresponse is used if it is not null, else "51". For example, "A0000" is sent as
            // "00".
            if (ARC_F39.Length == 5)
            {
                if (ARC_F39.Substring(0, 1) == "A")
                {
                    B = "00";
                }
                 else if(ARC_F39 == "D2001")
                {
                    B = "01";
                }
               else if (hostresponse != null)
                {
                    B = hostresponse;
                }
                else
                {
                    B = "51";
                }
                   
            }


            // Quick-chip mode ignores every input above and always sends an online flag of 1, code
            // "Z3" and no Tag91 data.
            if (CardInfo.QuickChipMode)
            {
                A = "1";
                B = "Z3";
                C = "";
            }

            byte[] sendbuff;
            // When resstatus is "1003" or the online flag is 0, only "0" is sent and the code and
            // Tag91 are dropped, though the three log lines below still show them. Otherwise the
            // payload is flag, 0x1A, code, 0x1A, Tag91, e.g. "1" + 0x1A + "00" + 0x1A + "8A02".
            if (resstatus == "1003" || A == "0")
            {
                A = "0";
                sendbuff = Encoding.ASCII.GetBytes(A);
            }
            else
            {
                sendbuff = Encoding.ASCII.GetBytes(A + Convert.ToChar(26) + B + Convert.ToChar(26) + C);
            }

            ConsoleWrite(sendbuff);
            WriteLog("OnlineRes = " + A);
            WriteLog("ARC = " + B);
            WriteLog("IAD = " + C);

            ManualEvent.Reset();
            int SendResult = dev.EmvOnlineProc(sendbuff);
            if (SendResult != 0)
            {
                WriteLog("Fail to Send Online Auth Code To Reader (T17), Code = " + SendResult);
                return false;
            }

            // A timeout only logs. The status check that follows decides the result.
            if (!ManualEvent.WaitOne(10000))
            {
                ManualEvent.Set();
                WriteLog("ManualEvent T17 timeout.");
            }
            if (CardFlowStatus == eCardFlow.Emv_T16_ResponseAuthCode_Pass)
            {
                return true;
            }
            else
            {
                // In quick-chip mode, a missing pass makes the method abort the reader transaction
                // and still report success.
                if (CardInfo.QuickChipMode)
                {
                    dev.AbortTransaction();
                    return true;
                }
                // Otherwise CardInfo.Emv_Result only chooses which message is logged. Every path
                // through this branch returns false.
                if (CardInfo.Emv_Result == eEMVresult.Offline_Declined_Unable_Online)
                {
                    WriteLog("Z3 - Offline Declined (T17)");
                }
                else if (CardInfo.Emv_Result == eEMVresult.Online_Declined)
                {
                    WriteLog("Z4 - Online Declined (T17)");
                }
                else
                {
                    WriteLog("Fail to Send Online Auth Code To Reader (T17)");
                }
                return false;
            }
        }
    }
}
