/*
 * Drives a card reader device object: opening the connection with port discovery and one retry,
 * putting the device into the USB mode the configured DLL mode needs, waiting for card insertion
 * or removal, and sending the amount and currency that activate a transaction. Most waits pair a
 * send with ManualEvent: the event is reset before the device is asked for something, and the
 * thread blocks until the event is signalled, either by the code here on a failed send or by
 * whatever else sets it. CardFlowStatus records which step is in progress, and several methods
 * read it after a wait to decide their result. CardInfo holds the ports, device identifiers and
 * per-card transaction fields that these methods fill or clear.
 */
namespace BrataLio
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Text;
    using System.Threading;

// Ignore Spelling: KBD MSR tryagain Emv

    public partial class CardReaderBase
    {
        public bool Open(bool ForceInit = false, bool ServiceStart = false)
        {

            // An already open reader short-circuits the whole sequence unless ForceInit makes
            // IsOpen report otherwise, so repeated calls are cheap.
            if (IsOpen(ForceInit))
            {
                return true;
            }

            WriteLogAndConsole_StatusInfo("Open func start");

            var port = CardInfo.port;
            var portMSR = CardInfo.port_MSR;
            var portEMV = CardInfo.port_EMV;
            var portCont = CardInfo.port_Contactless;

            WriteLogAndConsole_StatusInfo("Open func GetConnectMode");

            // Only a service start re-detects the ports; otherwise the ports already stored in
            // CardInfo are reused as they are.
            if (ServiceStart)
            {
                if (!GetConnectMode(out port, out portMSR, out portEMV, out portCont))
                {
                    return false;
                }

                CardInfo.port = port;
                CardInfo.port_MSR = portMSR;
                CardInfo.port_EMV = portEMV;
                CardInfo.port_Contactless = portCont;
            }

            WriteLogAndConsole_StatusInfo("Open func SetConnectPara");

            // Connection parameters must be applied before the data callback is registered and the
            // device is opened; a failure here aborts Open before the device is touched.
            if (!SetConnectPara(CardInfo.port, CardInfo.port_MSR, CardInfo.port_EMV, CardInfo.port_Contactless))
            {
                return false;
            }

            dev.SetCallBack_DataReceived();

            WriteLogAndConsole_StatusInfo("Open func dev.Open");
            try
            {
                // A failed first open gets exactly one retry: the device is closed, the ports are
                // detected again and written back to CardInfo, and the callback is registered
                // again before the second open. A second failure, or any exception from either
                // attempt, makes Open return false.
                if (!dev.Open())
                {
                    WriteLogAndConsole_StatusInfo("Open reader fail try again");

                    dev.Close();

                    if (!GetConnectMode(out port, out portMSR, out portEMV, out portCont))
                    {
                        return false;
                    }

                    CardInfo.port = port;
                    CardInfo.port_MSR = portMSR;
                    CardInfo.port_EMV = portEMV;
                    CardInfo.port_Contactless = portCont;

                    dev.SetCallBack_DataReceived();
                    if (!dev.Open())
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            WriteLogAndConsole_StatusInfo("Open func SetReaderTime");
            // Only these two DLL modes have their clock synced from the host during Open; for the
            // other modes the clock is set only in SetToVComMode when it switches USB modes.
            if (DLLMode == "TELLENEX" || DLLMode == "TELLENEX_TORLERIX")
            {
                dev.SetReaderTime(DateTime.Now);
            }

            WriteLogAndConsole_StatusInfo(ModuleName + " DLL Version = " + dev.version);

            // Identity details are read and logged only on a service start; they do not affect the
            // result of Open.
            if (ServiceStart)
            {
                GetFwVersion();
                GetReaderSN();
                dev.GetTerminalID(out var tid);

                if (tid != null)
                {
                    var strTid = Encoding.ASCII.GetString(tid);
                    // When the terminal ID starts with "1T", the rest is forced to exactly 8
                    // characters and each character is stored in Tag9F1E_IFD as two uppercase hex
                    // digits of its code. For example "1T123" gives "00000123", which becomes
                    // "3030303030313233".
                    if (strTid.IndexOf("1T") == 0)  // IFM: TID Listed behind "1T"
                    {
                        var str1E_IFMSN = strTid.Substring(2);

                        if (str1E_IFMSN.Length < 8)
                        {
                            str1E_IFMSN = str1E_IFMSN.PadLeft(8, '0');
                        }
                        else if (str1E_IFMSN.Length > 8)
                        {
                            str1E_IFMSN = str1E_IFMSN.Substring(0, 8);
                        }

                        CardInfo.Tag9F1E_IFD = "";
                        for (var i = 0; i < str1E_IFMSN.Length; i++)
                        {
                            CardInfo.Tag9F1E_IFD += Convert.ToInt32(str1E_IFMSN[i]).ToString("X2");
                        }

                        strTid = strTid + " (" + strTid.Substring(2) + ")";
                    }
                    WriteLogAndConsole(ModuleName + " Terminal ID = " + strTid);
                }

                dev.GetPublicKeyHash(out var publickCheckDigit);
                if (publickCheckDigit != null)
                {
                    var strpublickCheckDigit = Encoding.ASCII.GetString(publickCheckDigit);
                    var msg = ModuleName + " Public Key Check Digits = " + strpublickCheckDigit;

                    // The character at index 3 of the returned text is read as a status: "1"
                    // appends the text from index 5 on, "0" and "2" append fixed explanations, and
                    // anything else is logged as unknown.
                    if (strpublickCheckDigit.Length > 3)
                    {
                        msg += " (";
                        var p = strpublickCheckDigit.Substring(3, 1);
                        if (p == "0")
                        {
                            msg += "Cannot generate check digits --> key not loaded";
                        }
                        else if (p == "1")
                        {
                            msg += strpublickCheckDigit.Substring(5);
                        }
                        else if (p == "2")
                        {
                            msg += "R15 packet format has error";
                        }
                        else
                        {
                            msg += "Unknown error";
                        }
                        msg += ")";
                    }
                    WriteLogAndConsole(msg);
                }
            }

            // Removing the handler before adding it keeps exactly one subscription of
            // Async_Handler when Open runs more than once on the same device object.
            dev.DataReceived -= Async_Handler;
            dev.DataReceived += Async_Handler;

            // Open succeeds only if the reader is already in the wanted USB mode; when
            // SetToVComMode had to switch modes it closes the device, and Open reports false.
            if (!SetToVComMode())
            {
                return false;
            }

            WriteLogAndConsole("");

            return true;
        }

        /// <summary>
        /// Sets to v com mode.
        /// </summary>
        /// <returns>bool.</returns>
        private bool SetToVComMode()
        {
            // Returns true only when the device is already in the mode this DLL mode needs. For
            // SPAD001 modes the wanted mode is KBD or MSR as set by DllUsbMode, checked against
            // SPAD001_UsbMode. Every other DLL mode wants ACM, checked against dev.CommMode.
            if (DLLMode == "SPAD001" || DLLMode == "SPAD001_TA")
            {
                if (DllUsbMode == "KBD")
                {
                    if (SPAD001_UsbMode == UsbMode.KBD)
                    {
                        return true;
                    }

                    // Requesting KBD mode here falls through to the clock sync and close below, so
                    // the call still returns false after the switch is requested.
                    dev.SetUsbMode(UsbMode.KBD);
                }
                else if (DllUsbMode == "MSR")
                {
                    if (SPAD001_UsbMode == UsbMode.MSR)
                    {
                        return true;
                    }

                    dev.SetUsbMode(UsbMode.MSR);
                }
            }
            else if (dev.CommMode == UsbMode.ACM)
            {
                return true;
            }
            else
            {
                WriteLogAndConsole("The S-UPS system attempts to switch the " + ModuleName + " to ACM mode.");
                dev.SetUsbMode(UsbMode.ACM);
            }

            // All paths that get this far, including SPAD001 with a DllUsbMode other than KBD or
            // MSR, sync the clock, close the device and return false.
            dev.SetReaderTime(DateTime.Now);
            dev.Close();

            return false;
        }

        public void Close()
        {
            if (dev != null)
                dev.Close();
        }

        private void TSYS_GetTag_DF79_KernelVerNo()
        {
            // Only TSYS payments fetch this tag; other payment types keep whatever
            // TagDF79_KernelVerNo held before.
            if (PaymentType != "TSYS")
            {
                return;
            }

            // A fixed TLV value is stored first, so TagDF79_KernelVerNo holds it even if the
            // request fails or throws.
            CardInfo.TagDF79_KernelVerNo = "DF790430312E30";
            try
            {
                var TagHex_Str = "192";
                var Name_Str = "Kernel Version Number";

                WriteLogAndConsole("Send <0F>" + TagHex_Str + "<0E> to Get [" + Name_Str + "]");
                // The flow status is set before sending so that a reply arriving for this request
                // can be matched to the kernel version step.
                CardFlowStatus = eCardFlow.Emv_19_KernelVerNo;

                // The event is reset before the send so that a quick reply is not lost, and it is
                // set by hand on a send error so the following WaitOne cannot block on a request
                // that never went out.
                ManualEvent.Reset();
                var RetVal = SendCommand_SI(TagHex_Str, false);
                if (RetVal != 0)
                {
                    WriteLogAndConsole("Fail to Get [" + Name_Str + "] (" + TagHex_Str + "), Code = " + RetVal);
                    ManualEvent.Set();
                }

                // Waits with no timeout; after a successful send this returns only once the event
                // is signalled elsewhere.
                ManualEvent.WaitOne();
            }
            catch (Exception ex)
            {
                WriteLogAndConsole(ex.ToString());
            }
        }

        private void TSYS_GetTag_DF78_DevSerialNo()
        {
            if (PaymentType != "TSYS")
            {
                return;
            }

            // Same pattern as the kernel version request: a fixed TLV value is stored as the
            // default, then the request is sent under Emv_06_GetSerialNo and the thread waits on
            // ManualEvent.
            CardInfo.TagDF78_DevSerialNo = "DF78021234";
            try
            {
                var TagHex_Str = "06";
                var Name_Str = "Device Serial Number";

                WriteLogAndConsole("Send <0F>" + TagHex_Str + "<0E> to Get [" + Name_Str + "]");
                CardFlowStatus = eCardFlow.Emv_06_GetSerialNo;

                ManualEvent.Reset();
                var RetVal = SendCommand_SI(TagHex_Str, false);
                if (RetVal != 0)
                {
                    WriteLogAndConsole("Fail to Get [" + Name_Str + "] (" + TagHex_Str + "), Code = " + RetVal);
                    ManualEvent.Set();
                }

                ManualEvent.WaitOne();
            }
            catch (Exception ex)
            {
                WriteLogAndConsole(ex.ToString());
            }
        }

        private void WaitInsertCard_ResetData()
        {
            // Every per-card field is returned to its empty state before a new wait, so nothing
            // from the previous card leaks into the next transaction. The result starts as
            // Offline_Declined and the insert mode as Unknown until a card event changes them.
            CardInfo.Emv_Result = eEMVresult.Offline_Declined;
            CardInfo.CardInsertMode = eCardInsertMode.Unknown;
            CardInfo.TrackDataType = eTrackDataType.Unknown;
            CardInfo.ManualKeyIn = false;
            CardInfo.CardID = "";
            CardInfo.CVV2 = "";
            CardInfo.StreetNo = "";
            CardInfo.MaskCardID = "";
            CardInfo.MaskCardID = "";
            CardInfo.ExpDate = "";
            CardInfo.ServiceCode = "";
            CardInfo.Track2_1_Obfuscated_Track = "";
            CardInfo.Track2_2_Encrypted_Track = "";
            CardInfo.Track2_3_Encrypted_PAN = "";
            CardInfo.AID = "";
            CardInfo.AID_Full = "";
            CardInfo.SIG_AppList = "";
            CardInfo.SIG_PacketNo = "0";
            CardInfo.SIG_SeqID = 0;
            // The signature step starts with packet number "0", sequence 0 and a 60 second
            // timeout.
            CardInfo.SIG_Timeout = 60;
            CardInfo.ETB = "";
            CardInfo.EmvData = "";
            CardInfo.TcUploadTagData = "";
            CardInfo.UseTrack1 = false;
            CardInfo.ClearTextData = false;
            CardInfo.Track1_2_Encrypted_Track = "";
            CardInfo.CardType = "";
            CardInfo.Tag8A_ARC = "";
            CardInfo.Tag9B_TSI = "";
            CardInfo.Tag95_TVR = "";
            CardInfo.IsSignature = false;
            CardInfo.IsNoCvm = false;
            CardInfo.Tag9F34_CVM_Result = "";
            CardInfo.Tag5F34_PanSeqNo = "";

            // The flow status and both tag pools are reset together with CardInfo, so replies
            // handled during the next wait start from empty collections.
            CardFlowStatus = eCardFlow.WaitInsertCard;
            T22_TagPool_TC_Upload.Clear();
            T2I_TagPool_Txn.Clear();
        }

        public bool EmvCheckCardPresence()
        {

            // Only these DLL modes ask the device whether a card is inserted; every other mode
            // reports no card.
            if (DLLMode == "TELLENEX" || DLLMode == "DRAVENO_PT_MCH200" || DLLMode == "TELLENEX_TORLERIX" || DLLMode == "A10P" || DLLMode == "BEZEL8")
            {
                return dev.EmvCheckCardPresence();
            }

            return false;

        }

        public bool WaitInsertCard(bool EnableMsr, bool EnableIcc, int Timeout_Sec)
        {
            // For these three modes the device is polled every 300 ms instead of being asked to
            // wait. The loop ends either when a chip card is detected here, returning true at
            // once, or when another party sets ManualEvent, for example after a swipe or a user
            // timeout.
            if (DLLMode == "TELLENEX" || DLLMode == "DRAVENO_PT_MCH200" || DLLMode == "TELLENEX_TORLERIX")
            {
                WaitInsertCard_ResetData();
                ManualEvent.Reset();
                while (!ManualEvent.WaitOne(300))
                {
                    if (EnableIcc && dev.EmvCheckCardPresence())
                    {
                        CardFlowStatus = eCardFlow.GetEMV;
                        CardInfo.CardInsertMode = eCardInsertMode.EMV;
                        Thread.Sleep(100); // don't remove it, otherwise 10:12:23.052        ==>  InsertCard() = 141 (transaction error.)
                        ManualEvent.Set();
                        return true;
                    }
                }

                // After the loop, a swipe recorded as MSR counts as success; otherwise the flow
                // status left by the other party decides the result.
                if (CardInfo.CardInsertMode == eCardInsertMode.MSR)
                {
                    return true;
                }

                if (CardFlowStatus == eCardFlow.WaitInsertCard) // escape from while(true) loop by user timeout
                {
                    CardFlowStatus = eCardFlow.Unknown;
                }

                if (CardFlowStatus == eCardFlow.Unknown || CardFlowStatus == eCardFlow.Error)
                {
                    return false;
                }

                return true;
            }

            int iRetVal = 0;
            int index = 0;
            const int maxNum = 2;

            // Other modes hand the wait to dev.InsertCard and block on ManualEvent. A wake-up that
            // leaves the status Unknown starts one more attempt, with at most two in total, and
            // any other status ends the loop.
            while (index < maxNum)
            {
                WaitInsertCard_ResetData();

                ManualEvent.Reset();

                iRetVal = dev.InsertCard(EnableMsr, EnableIcc, Timeout_Sec);

                if (EnableMsr && EnableIcc == false)
                {
                    WriteLog("Wait Swipe Card ==> InsertCard() = " + iRetVal);
                }
                else if (EnableMsr == false && EnableIcc)
                {
                    WriteLog("Wait Insert Card ==> InsertCard() = " + iRetVal);
                }
                else
                {
                    WriteLog("Wait Swipe or Insert Card ==> InsertCard() = " + iRetVal);
                }

                // A non-zero code from InsertCard means the wait could not start, so false is
                // returned without waiting on the event.
                if (iRetVal != 0)
                {
                    return false;
                }

                ManualEvent.WaitOne();
                if (CardFlowStatus == eCardFlow.Unknown) // escape from while(true) loop by user timeout
                {
                    index++;
                }
                else
                {
                    break;
                }
            }

            return true;
        }

        private byte[] convertamount(double amount)
        {

            // Packs the amount in cents into 6 bytes of BCD, two decimal digits per byte, with the
            // most significant byte first, covering 12 digits. For example 12.34 becomes 1234; the
            // digits are collected lowest first as 4,3,2,1, and the bytes come out as 00 00 00 00
            // 12 34. A zero amount gives six zero bytes.
            long aa = (long)Math.Round(amount * 100);
            int[] bin = new int[12];
            byte[] hex = new byte[6];
            int i = 0;

            while (aa != 0)
            {
                bin[i] = (int)aa % 10;
                aa = aa / 10;
                i++;
            }

            int j = 0;
            for (int k = 0; k < 6; k++)
            {
                // The lower digit of each pair goes in the low nibble and the higher digit in the
                // high nibble, filling the array from its last byte backwards.
                hex[5 - k] = (byte)(Convert.ToByte(bin[j]) | (Convert.ToByte(bin[j + 1])) << 4);
                j = j + 2;
            }
            return hex;
        }

        private byte[] getc8command(double amount, string curr)
        {
            // Builds EMV TLV data: tag 9F02 with a 6-byte amount, tag 5F2A with a 2-byte currency
            // code, tag 9C with transaction type 00, then a fixed trailing byte sequence.
            System.Collections.Generic.List<byte> commandlist = new System.Collections.Generic.List<byte>();

            byte[] commandcode = new byte[] { 0x9F, 0x02, 0x06 };
            for (int i = 0; i < commandcode.Length; i++)
            {
                commandlist.Add(commandcode[i]);
            }

            byte[] converedamount = convertamount(amount);
            for (int i = 0; i < converedamount.Length; i++)
            {
                commandlist.Add(converedamount[i]);
            }

            byte[] amountcertname = new byte[] { 0x5F, 0x2A, 0x02 };
            for (int i = 0; i < amountcertname.Length; i++)
            {
                commandlist.Add(amountcertname[i]);
            }
            // TWD, EUR and USD are written directly as their ISO 4217 numeric codes in BCD (0901,
            // 0978, 0840).
            if (curr == "TWD")
            {
                byte[] TWDcurcode = new byte[] { 0x9, 0x01 };
                for (int i = 0; i < TWDcurcode.Length; i++)
                {
                    commandlist.Add(TWDcurcode[i]);
                }
            }
            else if (curr == "EUR")
            {
                byte[] EURcurcode = new byte[] { 0x9, 0x78 };
                for (int i = 0; i < EURcurcode.Length; i++)
                {
                    commandlist.Add(EURcurcode[i]);
                }
            }
            else if (curr == "USD")
            {
                byte[] USDcurcode = new byte[] { 0x8, 0x40 };
                for (int i = 0; i < USDcurcode.Length; i++)
                {
                    commandlist.Add(USDcurcode[i]);
                }
            }
            else
            {
                // Any other currency is looked up with GetCurrencyCode, padded to four characters
                // and converted from hex text, so a three-digit code such as 392 becomes "0392"
                // and then the bytes 03 92.
                commandlist.AddRange(HexToByte(GetCurrencyCode(curr).PadLeft(4, '0')));
            }

            byte[] txtype = new byte[] { 0x9C, 0x01 };
            for (int i = 0; i < txtype.Length; i++)
            {
                commandlist.Add(txtype[i]);
            }

            byte[] _txtype = new byte[] { 0x00 };
            for (int i = 0; i < _txtype.Length; i++)
            {
                commandlist.Add(_txtype[i]);
            }
            byte[] ff = new byte[] { 0xFF, 0xFF, 0x82, 0x05, 0x04, 0x00, 0x00, 0x00, 0x00 };
            for (int i = 0; i < ff.Length; i++)
            {
                commandlist.Add(ff[i]);
            }
            byte[] SendCommand = new byte[commandlist.Count];
            for (int i = 0; i < commandlist.Count; i++)
            {
                SendCommand[i] = commandlist[i];
            }
            return SendCommand;
        }

        private byte[] getT61command(double amount, string curr)
        {
            // Builds an ASCII command whose fields are separated by the 0x1A character; the amount
            // is sent as 12 hex characters of the packed BCD, so 12.34 becomes "000000001234".
            var SI = System.Convert.ToChar(0x1A).ToString();
            var amountstr = System.BitConverter.ToString(convertamount(amount)).Replace("-", "");
            var openprenumberstr = "";
            var Curr = "";

            if (curr == "TWD")
            {
                Curr = "2901";
            }
            else if (curr == "EUR")
            {
                Curr = "2978";
            }
            else if (curr == "USD")
            {
                Curr = "2840";
            }
            else
            {
                // Unlike the C8 command, an unlisted currency is not looked up here; the caller's
                // curr text is placed right after the "2" as it is.
                Curr = "2" + curr;
            }



            var Commandstr = SI + amountstr + SI + openprenumberstr + SI + Curr + SI + "00" + SI + "40" + SI + "00" + SI + "0" + SI;
            WriteLog("Command_str = " + Commandstr);
            var SendCommand = Encoding.ASCII.GetBytes(Commandstr);

            return SendCommand;

        }

        public bool Activate_Reader(double amount, string curr, bool tryagain)
        {
            try
            {
                CardFlowStatus = eCardFlow.WaitInsertCard;
                Console.WriteLine("CardFlowStatus = " + CardFlowStatus);

                // On a retry the card removal step is skipped first, and ManualEvent is reset so
                // that the 30 second wait below only ends on a new signal.
                if (tryagain)
                {
                    ManualEvent.Reset();
                    WriteLog("Send Skip Card Removal Procedure CMD: ");
                    dev.skip_card_remove_procedure();
                }

                string CloudC8 = "";
                // These DLL modes take the separator-based T61 command, and all others take the
                // TLV C8 command. The command is built again for each use, and its hex text is
                // stored in CardInfo.CloudC8.
                if (DLLMode == "A10P" || DLLMode == "BEZEL8" || DLLMode == "SCR215E_PT_A10P")
                {
                    Console.WriteLine("curr = " + curr);
                    CloudC8 = System.BitConverter.ToString(getT61command(amount, curr)).Replace("-", "");
                    dev.active_reader(getT61command(amount, curr));

                }
                else
                {
                    CloudC8 = System.BitConverter.ToString(getc8command(amount, curr)).Replace("-", "");
                    dev.active_reader(getc8command(amount, curr));
                    WriteLog("C8 Send:");
                    ConsoleWrite(getc8command(amount, curr));
                }
                WriteLog("Active_Reader CMD: " + CloudC8);

                CardInfo.CloudC8 = CloudC8;
                // TORLERIX waits without a timeout. When it also runs a retry, the event stays
                // signalled afterwards, so the 30 second wait below returns at once.
                if (DLLMode == "TORLERIX")
                {
                    ManualEvent.WaitOne();
                }

                // If no signal arrives within 30 seconds on a retry, the event is set so other
                // waiters are released, and the call reports failure. Any exception while
                // activating also gives false.
                if (tryagain && !ManualEvent.WaitOne(30000))
                {
                    ManualEvent.Set();
                    WriteLog("ManualEvent Activate_Reader timeout.");
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool WaitRemoveCard()
        {
            // TELLENEX only records the status and returns without beeping or waiting for the card
            // to leave.
            if (DLLMode == "TELLENEX")
            {
                CardFlowStatus = eCardFlow.WaitRemoveCard;
                return true;
            }

            CardFlowStatus = eCardFlow.WaitRemoveCard;
            ManualReset_WaitRemove.Reset();
            // The beeper command is sent with an empty payload, both at the start and on each poll
            // below.
            var Msg = Encoding.ASCII.GetBytes("");
            dev.SendBeeperCmd(Msg);

            LastDetectRemoveCardTime = DateTime.Now;
            // MITANIX2 starts a one-second chip-only InsertCard and then blocks without a timeout
            // on ManualReset_WaitRemove, which must be set elsewhere. The other modes poll card
            // presence every 500 ms and beep until the card is gone.
            if (DLLMode == "MITANIX2")
            {
                var iRetVal = dev.InsertCard(false, true, 1);
                WriteLog("Wait Remove Card ==> InsertCard() = " + iRetVal);

                if (iRetVal != 0)
                {
                    return false;
                }

                ManualReset_WaitRemove.WaitOne();
            }
            else
            {
                while (dev.EmvCheckCardPresence())
                {
                    Thread.Sleep(500);
                    dev.SendBeeperCmd(Msg);
                }
            }
            return true;
        }

        public DateTime GetReaderTime()
        {
            // The reader time text must hold at least three dot-separated fields; the second and
            // third are joined with a space and parsed with DateTime.Parse, which throws if the
            // text does not fit.
            dev.GetReaderTime(out var out_data);
            var outdate = Encoding.ASCII.GetString(out_data);
            var arr = outdate.Split('.');
            return DateTime.Parse(arr[1] + " " + arr[2]);
        }

        public int SetReaderTime(DateTime NewTime)
        {
            return dev.SetReaderTime(NewTime);
        }

        public string GetVersion()
        {
            return dev.version;
        }

        protected static string GetCurrencyCode(string CurCode)
        {
            // A missing currency defaults to 840, the ISO 4217 numeric code for USD.
            if (string.IsNullOrEmpty(CurCode))
            {
                return "840";
            }

            // The code pool is filled lazily on the first lookup that finds it empty.
            if (!CurrencyCodePool.Any())
            {
                CreateCurrencyCodePool();
            }
            string result = "";

            try
            {
                // A code with no entry in the pool is returned unchanged, so callers get back
                // whatever they passed in.
                if (CurrencyCodePool.ContainsKey(CurCode))
                {
                    result = CurrencyCodePool[CurCode];
                }
                else
                {
                    result = CurCode;
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
