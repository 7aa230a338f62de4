/*
 * Drives a contactless reader through one TORLERIX_CMD_MODULE instance. Each method sends a named
 * command and then inspects the module's out_data for the reply. The expected order is: assign
 * PortName_Contactless, call Open to connect at 9600 baud, call initSYLEDOR680setting to configure
 * track output and TLV mode, then use the transaction commands. active_reader and DET_DEK_command
 * start an asynchronous read only when the reader acknowledges, and transaction_completion starts
 * one unconditionally. In all three cases, incoming bytes reach subscribers through DataReceived
 * tagged as ET_XML. Close deactivates the transaction and disconnects. Configuration loads and
 * clock reads and writes are synchronous.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using SYLEDOR;
using SYLEDOR.PacketCommand;
using TrackData = BrataLio.TrackData;

using VALNOTIX;



using BrataLio;

namespace BRALELIN
{
    /// <summary>
    /// Contactless reader driver behind the ISCR215E interface. Every command result is read back
    /// from torlerix.out_data, where a single byte 0x5E is taken as the reader's acknowledgement.
    /// Interface members this reader lacks throw NotSupportedException or "No Support", or return
    /// fixed values.
    /// </summary>
    class DLL_TORLERIX : ISCR215E
    {
        /// <summary>
        /// Both handlers check DataReceived for null before raising it, so incoming data is dropped
        /// without error when nothing has subscribed.
        /// </summary>
        public event ByteArrayDelegate DataReceived;
        /// <summary>
        /// This single module holds the connection and the reply buffer. Each method reads out_data
        /// right after its own command, so the reply it checks is whatever the module holds at that
        /// moment.
        /// </summary>
        private TORLERIX_CMD_MODULE torlerix = new TORLERIX_CMD_MODULE();
        /// <summary>
        /// Open sets this flag from the connect result and Close clears it. IsOpen reports it, and
        /// initSYLEDOR680setting needs it to be true.
        /// </summary>
        private bool syledor680open = false;
        /// <summary>
        /// The constructor and Open both reset this to 9600. A value written between construction
        /// and Open is overwritten before connecting.
        /// </summary>
        public int BaudRate_TORLERIX = 9600;

        public DLL_TORLERIX(string syledor680com, int syledor680combaudrate)
        {
            BaudRate_TORLERIX = 9600;
            // While this is null, Open and active_reader return false without sending anything.
            PortName_Contactless = null;
        }

        /// <summary>
        /// Forwards the caller's element type and buffer unchanged, unlike TORLERIX_Async_Handler,
        /// which always uses ET_XML.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived(type, BufferData);
            }
        }

        /// <summary>
        /// This does nothing. The receive callback is instead passed to each
        /// libTORLERIX_COM_ASYNC_READ call.
        /// </summary>
        public void SetCallBack_DataReceived()
        {

        }

        /// <summary>
        /// Every buffer from the asynchronous read is labelled ET_XML, whatever its content.
        /// </summary>
        private void TORLERIX_Async_Handler(byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived(SYLEDOR.PacketCommand.ElementType.ET_XML, BufferData);
            }

        }

        public bool skip_card_remove_procedure()
        {
            // Sends the two-byte command F2 01 with no extra data. The returned code is not
            // examined, and only out_data decides the result.
            int retvalue = torlerix.libTORLERIX_PackSend(new byte[] { 0xF2, 0x01 }, null, 0, 0);
            {
                // Success needs a reply of exactly one byte, 0x5E. A longer reply fails even when
                // it starts with 0x5E.
                if (torlerix.out_data.Length == 1)
                {
                    if (torlerix.out_data[0] == 0x5E)
                    {
                        return true;
                    }
                    else { return false; }
                }
                else
                {
                    return false;
                }
            }

        }
        public bool active_reader(byte[] cmd)
        {
            if (this.PortName_Contactless == null)
                return false;

            // The return code reval is ignored. cmd must not be null, because cmd.Length is read
            // before the call.
            Int32 reval = torlerix.libTORLERIX_HostPollCMD("CTL_TRXN_ACT", cmd, cmd.Length);
            // Only the first reply byte is checked here. An empty reply returns false.
            if ((torlerix.out_data.Length > 0) && (torlerix.out_data[0] == 0x5E))
            {
                // The asynchronous read starts only after an acknowledgement. Its return value is
                // not checked, so true means the read was started, and card data arrives later
                // through DataReceived.
                int a = torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);

            }
            else
            {
                return false;
            }
            return true;
        }

        public bool transaction_completion(byte[] cmd)
        {
            // No reply check is made: the asynchronous read is started, and true is returned
            // whatever the reader answered.
            Int32 reval = torlerix.libTORLERIX_HostPollCMD("TRXN_ONLINE_CTRL", cmd, cmd.Length);
            int a = torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);
            return true;
        }
        public bool RetriveTagData(byte[] cmd,out byte[] tagarr)
        {
            Int32 reval = torlerix.libTORLERIX_HostPollCMD("TRXN_TAG_GET", cmd, cmd.Length);
            // The reply is handed back as it stands and may be empty. The method returns true
            // regardless.
            tagarr = torlerix.out_data;
            return true;
        }

        /// <summary>
        /// Sends data, or the five-byte payload 01 01 00 00 00 when data is null. The raw reply is
        /// handed back in c9data even when the call fails.
        /// </summary>
        public bool DET_DEK_command(byte[] data,out byte[] c9data)
        {
            c9data = new byte[0];
            byte[] speedmod = new byte[] { 0x01,0x01,0x00,0x00,0x00};
            if (data==null)
            {
                speedmod = new byte[] { 0x01,0x01,0x00,0x00,0x00 };
            }
            else
            { speedmod = data; }
            Int32 reval = torlerix.libTORLERIX_HostPollCMD("DET_DEK_SIGNAL", speedmod, speedmod.Length); //note: C9 for No Keyboard Speed mode
            c9data = torlerix.out_data;
            // As in active_reader, only the first byte is tested, so a multi-byte reply starting
            // with 0x5E counts as success here. The Load_TORLERIX methods instead require exactly
            // one byte.
            if ((torlerix.out_data.Length > 0) && (torlerix.out_data[0] == 0x5E))
            {
                int a = torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);

            }
            else
            {
                return false;
            }
            return true;
        }




        #region interface
        /// <summary>
        /// Many members of this region throw NotSupportedException or a plain Exception, and some
        /// return fixed values without talking to the reader.
        /// </summary>
        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            throw new NotSupportedException();
        }

        public void ParseTrkData(MSRDataType type, byte[] data, out TrackData RetTrackData)
        {
            throw new NotSupportedException();
        }

        public int GetReaderPID(out byte[] PID)
        {
            throw new NotSupportedException();
        }


        public int GetReaderPID_MSR(out byte[] PID)
        {
            throw new NotSupportedException();
        }

        public int GetReaderPID_EMV(out byte[] PID)
        {
            throw new NotSupportedException();
        }

        public string version
        {
            get
            {
                // Passes an empty string to the module and decodes its bytes as ASCII. Bytes above
                // 0x7F turn into '?' in the result.
                return Encoding.ASCII.GetString(torlerix.libTORLERIX_ModuleVer(""));
            }
        }


        /// <summary>
        /// The port and serial auto-properties only store values. Apart from PortName_Contactless,
        /// nothing in this class reads them, and Open always uses BaudRate_TORLERIX rather than
        /// BaudRate.
        /// </summary>
        public int BaudRate
        {
            get;
            set;
        }

        public int BaudRate_MSR
        {
            get;
            set;
        }

        public int BaudRate_EMV
        {
            get;
            set;
        }

        public UsbMode CommMode
        {
            get;
            set;
        }

        public UsbMode CommMode_MSR
        {
            get;
            set;
        }

        public UsbMode CommMode_EMV
        {
            get;
            set;
        }

        public int DataBits
        {
            get;
            set;
        }

        public int DataBits_MSR
        {
            get;
            set;
        }

        public int DataBits_EMV
        {
            get;
            set;
        }

        public bool IsOpen
        {
            // This reflects the flag from the last Open or Close, not a live check of the link.
            get { return syledor680open; }
        }

        /// <summary>
        /// LastError, ReadBufferSize and WriteBufferSize are get-only auto-properties that are
        /// never assigned, so they always read 0.
        /// </summary>
        public int LastError
        {
            get;
        }

        public int Parity
        {
            get;
            set;
        }

        public int Parity_MSR
        {
            get;
            set;
        }

        public int Parity_EMV
        {
            get;
            set;
        }

        public string PortName
        {
            get;
            set;
        }

        public string PortName_Contactless
        {
            get;
            set;
        }

        public string PortName_MSR
        {
            get;
            set;
        }

        public string PortName_EMV
        {
            get;
            set;
        }

        public int ReadBufferSize
        {
            get;
        }

        public int ReadTimeout
        {
            get;
            set;
        }

        public int StopBits
        {
            get;
            set;
        }

        public int StopBits_MSR
        {
            get;
            set;
        }

        public int StopBits_EMV
        {
            get;
            set;
        }

        public int WriteBufferSize
        {
            get;
        }

        public int WriteTimeout
        {
            get;
            set;
        }

        public bool AbortTransaction()
        {
            throw new NotSupportedException();
        }

        public bool AliveTest()
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
            try
            {
                // The transaction is deactivated before the device is closed. If either call
                // throws, the exception is swallowed and syledor680open keeps its previous value.
                torlerix.libTORLERIX_HostPollCMD("CTL_TRXN_DEACT", null, 0);
                torlerix.libTORLERIX_DevClose();
                syledor680open = false;
            }
            catch (Exception)
            {
            }
        }

        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public void DiscardInBuffer()
        {
            throw new NotSupportedException();
        }

        public void DiscardOutBuffer()
        {
            throw new NotSupportedException();
        }

        public int EmvAbortTransaction()
        {
            throw new NotSupportedException();
        }

        public bool EmvCheckCardPresence()
        {
            throw new NotSupportedException();
        }

        public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int EmvOnlineProc(byte[] datain)
        {
            throw new NotSupportedException();
        }

        public int EmvSelectNextApp()
        {
            throw new NotSupportedException();
        }

        public int EmvSndIssuerScript(byte[] datain)
        {
            throw new NotSupportedException();
        }

        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int EmvTransactionInit()
        {
            throw new NotSupportedException();
        }

        public int EmvTransStart(byte[] datain)
        {
            throw new NotSupportedException();
        }

        public int GetEmvConfList(int config, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int GetFWVersion(out byte[] version)
        {
            // Returns 0 whatever the reader answered. version is the raw reply, possibly empty.
            torlerix.libTORLERIX_CommonCMD("FW_VERSION", null, 0);
            version = torlerix.out_data;
            return 0;
        }

        public int GetFWVersion_MSR(out byte[] version)
        {
            throw new NotSupportedException();
        }

        public int GetFWVersion_EMV(out byte[] version)
        {
            throw new NotSupportedException();
        }

        public int GetReaderSN(out byte[] SN)
        {
            // Returns a fixed one-byte value and a result of 1 without contacting the reader.
            SN = new byte[] { 0x30 };
            return 1;
        }

        public int GetReaderTime(out byte[] time)
        {
            torlerix.libTORLERIX_CommonCMD("RTC_TIME_GET", null, 0);
            // Each reply byte becomes two uppercase hex digits, so a reply of 0A 1B gives "0A1B",
            // and a binary value of 15 shows as "0F". The date is read next and placed first,
            // followed by a space. Neither reply is checked, and 0 is always returned.
            string time1 = BitConverter.ToString(torlerix.out_data).Replace("-", "");
            torlerix.libTORLERIX_CommonCMD("RTC_DATE_GET", null, 0);
            string date1 = BitConverter.ToString(torlerix.out_data).Replace("-", "");
            string total1 = date1 + " " + time1;
            time = Encoding.ASCII.GetBytes(total1);
            return 0;
        }

        public int GetTamperEvidence(out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            // Forwards with a timeout of 0 to the three-argument overload, which throws
            // NotSupportedException.
            return InsertCard(EnableMsr, EnableIcc, 0);
        }

        public int MsrRetryCtrl(int retryCnt)
        {
            // These members throw a plain Exception, not NotSupportedException, so a catch
            // filtered on NotSupportedException will not catch them.
            throw new Exception("No Support");
        }

        public int MsrSwipeInit()
        {
            throw new Exception("No Support");
        }

        public int MsrTrkOutputCtrl(int flag)
        {
            throw new Exception("No Support");
        }

        /// <summary>
        /// Runs only on an open device. If either setting is not acknowledged, the device is
        /// closed, but syledor680open stays true.
        /// </summary>
        public void initSYLEDOR680setting()
        {
            // When the device is not open, nothing is sent.
            if (syledor680open)
            {

                // The TLV-mode command is sent only after the track option is acknowledged. An
                // empty reply counts as a failure, and the length check comes first so that
                // out_data[0] is never read from an empty array.
                torlerix.libTORLERIX_CommConfigCMD("TRXN_TRACK_OPT", new byte[] { 0x32 }, 1);
                if ((torlerix.out_data.Length == 0) || !(torlerix.out_data[0] == 0x5E))
                {
                    torlerix.libTORLERIX_DevClose();
                }
                else
                {
                    // "E" is plain ASCII, so it encodes to one byte under any default encoding,
                    // which matches the declared length of 1.
                    torlerix.libTORLERIX_TrxnConfigCMD("NEW_TLV_MODE", Encoding.Default.GetBytes("E"), 1);
                    if ((torlerix.out_data.Length == 0) || !(torlerix.out_data[0] == 0x5E))
                    {
                        torlerix.libTORLERIX_DevClose();
                    }
                    else
                    {
                    }
                }
            }
        }

        public bool Open()
        {
            BaudRate_TORLERIX = 9600;

            if (this.PortName_Contactless == null)
                return false;

            // The connect string is the port and baud joined by a comma, for example "COM3" gives
            // "COM3,9600". A result of 0 means not open, and any other value, including a negative
            // one, marks the device open. Open does not check whether it is already connected.
            int a = torlerix.libTORLERIX_DevConnect(PortName_Contactless + "," + BaudRate_TORLERIX.ToString());
            if (a == 0)
            {
                syledor680open = false;
            }
            else
            {
                syledor680open = true;
            }

            return syledor680open;
        }

        public bool PktCommTest()
        {
            throw new NotSupportedException();
        }

        public int ReadByte()
        {
            throw new NotSupportedException();
        }

        public int ReadPacket(out byte[] data)
        {
            throw new NotSupportedException();
        }

        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            throw new NotSupportedException();
        }

        public int SendLedCmd(byte[] cmdbuffer)
        {
            throw new NotSupportedException();
        }

        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            throw new NotSupportedException();
        }

        public int SetEmvAppConf(string path, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int SetEmvCapk(string path, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            throw new NotSupportedException();
        }

        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            throw new NotSupportedException();
        }

        public int SetReaderSN(byte[] SN)
        {
            throw new NotSupportedException();
        }

        public int SetReaderTime(DateTime time)
        {
            // The five date bytes are century, year in century, month, day and weekday, stored as
            // binary values rather than hex digits. For example, year 1987 splits into d1 = 87 and
            // d2 = 19, which are stored as bytes 0x13 and 0x57.
            byte[] date1 = new byte[5];
            int year = time.Year;
            int d1 = year % 100;
            year = year / 100;
            int d2 = year % 100;
            date1[0] = Convert.ToByte(d2);
            date1[1] = Convert.ToByte(d1);
            int s1 = time.Month;
            date1[2] = Convert.ToByte(s1);
            int t1 = time.Day;
            date1[3] = Convert.ToByte(t1);
            int e1 = (int)time.DayOfWeek;
            // DayOfWeek gives Sunday as 0. Mapping it to 7 makes the weekday run from Monday = 1
            // to Sunday = 7.
            if (e1 == 0)
            { e1 = 0x07; }
            date1[4] = Convert.ToByte(e1);
            torlerix.libTORLERIX_CommonCMD("RTC_DATE_SET", date1, 5);

            // The time is sent only after the date is acknowledged, and either failure returns 1.
            // If the time write fails, the new date is already on the reader.
            if ((torlerix.out_data.Length == 0) || !(torlerix.out_data[0] == 0x5E))
            {
                return 0x01;
            }
            else
            {
                byte[] time1 = new byte[5];
                int h1 = time.Hour;
                time1[0] = Convert.ToByte(h1);
                int m1 = time.Minute;
                time1[1] =Convert.ToByte(m1);
                int s2 = time.Second;
                time1[2] = Convert.ToByte(s2);
                // The last two time bytes are always sent as zero.
                int z1 = 0x00;
                time1[3] = Convert.ToByte(z1);
                time1[4] = Convert.ToByte(z1);
                torlerix.libTORLERIX_CommonCMD("RTC_TIME_SET", time1, 5);                
                if ((torlerix.out_data.Length == 0) || !(torlerix.out_data[0] == 0x5E))
                {
                    return 0x01;
                }
                else
                    return 0x00;
            }
        }

        public int SetResetTime(byte[] cmdbuffer)
        {
            throw new NotSupportedException();
        }

        public int SetUsbMode(UsbMode mode)
        {
            throw new NotSupportedException();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new Exception("No Support");
        }

        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            // GetPublicKeyHash and GetTerminalID return null with a result of 1 and send nothing.
            ByteKeyHash = null;
            return 0x01;
        }

        public int GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return 0x01;
        }

        public void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData RetTrackData)
        {
            // The IsTDES flag is ignored. The call goes to the two-argument overload, which throws
            // NotSupportedException.
            ParseTrkData(type, data, out RetTrackData);
        }

        public int InsertCard(bool EnableMsr, bool EnableIcc, int TimeOut)
        {
            throw new NotSupportedException();
        }

        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            // SetBinExceptionTbl, SetBbParam and WriteSignal return 0 without sending anything, so
            // success here says nothing about the device.
            return 0;
        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            throw new NotSupportedException();
        }

        public void EnableMSR(bool bEnabled)
        {
        }

        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            throw new NotSupportedException();
        }

        public int WriteSignal(byte[] datain)
        {
            return 0;
        }
        #endregion interface


        /// <summary>
        /// Each Load_TORLERIX method succeeds only when the reply is exactly the single byte 0x5E.
        /// </summary>
        public bool Load_TORLERIX_Termianl(byte[] datain)//C7
        {
            // datain.Length is read before the send, so a null datain throws before any command
            // goes out.
            Int32 reval = torlerix.libTORLERIX_TrxnConfigCMD("CTL_TERMINAL_CONF", datain, datain.Length);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public bool Load_TORLERIX_CAPK(byte[] datain)//C8
        {
            Int32 reval = torlerix.libTORLERIX_TrxnConfigCMD("LOAD_CAPK", datain, datain.Length);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public bool Load_TORLERIX_CAC(byte[] datain)//C6
        {
            Int32 reval = torlerix.libTORLERIX_TrxnConfigCMD("CTL_APP_CONF", datain, datain.Length);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes three configuration groups in a fixed order and stops at the first one not
        /// acknowledged with a single 0x5E byte. Groups deleted before the failure stay deleted.
        /// </summary>
        public bool Clear_TORLERIX_Config()
        {
            Int32 reval = torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x33 }, 1);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            reval = torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x34 }, 1);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            reval = torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x35 }, 1);
            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] == 0x5E)
                {
                    // True only after all three deletions are acknowledged.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public int PCDSendOnlineAuthCode(byte[] data)
        {
            throw new Exception("No Support");
        }

        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            // SetPCDTerminal and SetPCDAppl ignore the path, return an empty buffer and report 0.
            buffer = new byte[0];
            return 0;
        }

        public int SetPCDAppl(string path, out byte[] buffer)
        {
            buffer = new byte[0];
            return 0;
        }

        public int DisplayLinePrompts(string data, out byte[] buffer)
        {
            // The display methods send nothing to the reader. They return 0, plus an empty buffer
            // where the signature has one.
            buffer = new byte[0];
            return 0;
        }

        public int DisplayLine(string data)
        {
            return 0;
        }

        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer)
        {
            buffer = new byte[0];
            return 0;
        }

        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            // This throws a plain Exception with the message "No Support", so input is never
            // assigned.
            throw new Exception("No Support");
        }
    }
}
