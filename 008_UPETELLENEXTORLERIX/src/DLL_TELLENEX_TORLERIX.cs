/*
 * Wraps three device objects behind the ISCR215E interface. A TORLERIX_CMD_MODULE is driven by
 * named commands, and its reply is read from out_data straight after each call. A DRAVENO_PT
 * serves the EMV and packet calls, and an MCH200 serves the MSR and serial-port calls. Callbacks
 * from MCH200 and DRAVENO_PT, and async reads started on the command module, all surface through
 * the one DataReceived event. Open connects the contactless module only when PortName_Contactless
 * is set, then opens MSR and EMV; initSYLEDOR680setting is meant to follow a successful connect.
 * Close tears everything down in the order contactless, MSR, EMV.
 */
namespace UPE_TELLENEX_TORLERIX
{
    using System;
    using System.Text;
    using BrataLio;
    using SYLEDOR.PacketCommand;
    using VALNOTIX;
    using FileIO;
    internal class DLL_TELLENEX_TORLERIX : ISCR215E
    {
        #region fileds
        /// <summary>
        /// Single outlet for data from all three devices; each handler checks for subscribers
        /// first, so nothing is raised when none are attached.
        /// </summary>
        public event SYLEDOR.PacketCommand.ByteArrayDelegate DataReceived;
        /// <summary>
        /// Every command method here reads out_data right after its own call as that command's
        /// reply, so command calls must not interleave.
        /// </summary>
        private TORLERIX_CMD_MODULE torlerix = new TORLERIX_CMD_MODULE();
        private DRAVENO_PT dev_EMV = new DRAVENO_PT();
        /// <summary>
        /// Set by Open from the contactless connect result and cleared by Close;
        /// initSYLEDOR680setting does nothing while it is false.
        /// </summary>
        private bool syledor680open = false;
        private MCH200 dev_MSR = new MCH200();

        /// <summary>
        /// Open assigns 9600 right before building the connect string, so that is the rate the
        /// contactless connect uses.
        /// </summary>
        public int BaudRate_TORLERIX = 9600;
        #endregion

        #region construction
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="syledor680com">COM Port for TORLERIX</param>
        /// <param name="syledor680combaudrate">Baud Rate for TORLERIX</param>
        public DLL_TELLENEX_TORLERIX(string syledor680com, int syledor680combaudrate)
        {
            BaudRate_TORLERIX = 9600;
            // Starting null means Open skips the contactless connect and active_reader returns
            // false until a caller assigns a port name.
            this.PortName_Contactless = null;
            // Handlers are wired at construction so MSR and EMV data reach DataReceived once the
            // devices are opened.
            dev_MSR.DataReceived = MCH200_Async_Handler;
            dev_EMV.DataReceived = Async_Handler;
        }
        #endregion

        #region IDll
        /// <summary>
        /// Forwards MSR callback data unchanged, keeping the element type the MCH200 supplied.
        /// </summary>
        private void MCH200_Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived((SYLEDOR.PacketCommand.ElementType)type, BufferData);
            }
        }

        /// <summary>
        /// Forwards EMV callback data from DRAVENO_PT unchanged.
        /// </summary>
        private void Async_Handler(SYLEDOR.PacketCommand.ElementType type, byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived((SYLEDOR.PacketCommand.ElementType)type, BufferData);
            }
        }

        /// <summary>
        /// Reattaches both device callbacks; after Close has set them to null, this must be called
        /// before reopening, or MSR and EMV data will no longer reach DataReceived.
        /// </summary>
        public void SetCallBack_DataReceived()
        {
            dev_MSR.DataReceived = MCH200_Async_Handler;
            dev_EMV.DataReceived = Async_Handler;
        }

        /// <summary>
        /// Receives data from async reads on the command module; it has no type of its own, so it
        /// is always raised as EMV.
        /// </summary>
        private void TORLERIX_Async_Handler(byte[] BufferData)
        {
            if (DataReceived != null)
            {
                DataReceived(SYLEDOR.PacketCommand.ElementType.EMV, BufferData);
            }
        }

        /// <summary>
        /// Sends the raw packet F2 01 and returns true only if the reply is exactly one byte equal
        /// to 0x5E; for example {0x5E} gives true, while {0x5E, 0x00} or an empty reply gives
        /// false.
        /// </summary>
        public bool skip_card_remove_procedure()
        {
            torlerix.libTORLERIX_PackSend(new byte[] { 0xf2, 0x01 }, null, 0, 0);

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

            return false;
        }

        /// <summary>
        /// Checks only that a contactless port name is set, not that the connect succeeded. cmd
        /// must be non-null because its Length is read. A reply longer than one byte is accepted as
        /// long as its first byte is 0x5E.
        /// </summary>
        public bool active_reader(byte[] cmd)
        {
            if (this.PortName_Contactless == null)
            {
                return false;
            }

            torlerix.libTORLERIX_HostPollCMD("CTL_TRXN_ACT", cmd, cmd.Length);

            // An empty reply counts as failure.
            if (torlerix.out_data.Length > 0 && torlerix.out_data[0] == 0x5E)
            {
                // After a command is accepted, an async read is started. Later device data arrives
                // via TORLERIX_Async_Handler, always tagged as EMV.
                torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts the async read without checking the reply and always returns true; the device's
        /// outcome arrives only through DataReceived.
        /// </summary>
        public bool transaction_completion(byte[] cmd)
        {
            torlerix.libTORLERIX_HostPollCMD("TRXN_ONLINE_CTRL", cmd, cmd.Length);

            torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);

            return true;
        }

        /// <summary>
        /// Returns the raw reply bytes and always returns true, so the caller must judge success
        /// from the content of tagarr.
        /// </summary>
        public bool RetriveTagData(byte[] cmd, out byte[] tagarr)
        {
            torlerix.libTORLERIX_HostPollCMD("TRXN_TAG_GET", cmd, cmd.Length);

            tagarr = torlerix.out_data;

            return true;
        }

        /// <summary>
        /// c9data receives the whole reply even when the method returns false, so callers can
        /// inspect a rejected response.
        /// </summary>
        public bool DET_DEK_command(byte[] data, out byte[] c9data)
        {
            c9data = new byte[] { };
            byte[] data1 = data;
            if (data == null)
            {
                // A null argument is replaced by this fixed five-byte default before sending.
                data1 = new byte[] { 0x01, 0x01, 0x00, 0x00, 0x00 };
            }

            torlerix.libTORLERIX_HostPollCMD("DET_DEK_SIGNAL", data1, data1.Length);

            c9data = torlerix.out_data;
            
            // Same success rule as active_reader: the first byte must be 0x5E, and only then is
            // the async read started.
            if (torlerix.out_data.Length > 0 && torlerix.out_data[0] == 0x5E)
            {
                torlerix.libTORLERIX_COM_ASYNC_READ(TORLERIX_Async_Handler);
            }
            else
            {
                return false;
            }

            return true;
        }

        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            return dev_EMV.WritePacket(IsSync, type, DataIn);
        }

        /// <summary>
        /// Decodes the module-version bytes with ASCII, so any byte above 0x7F appears as '?'.
        /// </summary>
        public string version
        {
            get
            {
                byte[] verisons = torlerix.libTORLERIX_ModuleVer("");

                return Encoding.ASCII.GetString(verisons);
            }
        }


        /// <summary>
        /// BaudRate, CommMode, DataBits, Parity, StopBits and PortName only store values; the
        /// device settings are reached through the _MSR and _EMV variants.
        /// </summary>
        public int BaudRate
        {
            get;
            set;
        }

        public int BaudRate_MSR
        {
            get
            {
                return dev_MSR.BaudRate;
            }
            set
            {
                dev_MSR.BaudRate = value;
            }
        }

        public int BaudRate_EMV
        {
            get
            {
                return dev_EMV.BaudRate;
            }
            set
            {
                dev_EMV.BaudRate = value;
            }
        }

        public UsbMode CommMode
        {
            get;
            set;
        }

        /// <summary>
        /// The CommMode properties convert between the two UsbMode enums by numeric value, so both
        /// enums must keep matching member values.
        /// </summary>
        public UsbMode CommMode_MSR
        {
            get
            {
                return (BrataLio.UsbMode)dev_MSR.CommMode;
            }
            set
            {
                dev_MSR.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value;
            }
        }

        public UsbMode CommMode_EMV
        {
            get
            {
                return (BrataLio.UsbMode)dev_EMV.CommMode;
            }
            set
            {
                dev_EMV.CommMode = (SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)value;
            }
        }

        public int DataBits
        {
            get;
            set;
        }

        public int DataBits_MSR
        {
            get
            {
                return dev_MSR.DataBits;
            }
            set
            {
                dev_MSR.DataBits = value;
            }
        }

        public int DataBits_EMV
        {
            get
            {
                return dev_EMV.DataBits;
            }
            set
            {
                dev_EMV.DataBits = value;
            }
        }

        /// <summary>
        /// Uses non-short-circuit '&amp;', so both getters are evaluated. The result covers only
        /// MSR and EMV; the contactless connection is not part of it.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return (dev_MSR.IsOpen & dev_EMV.IsOpen);
            }
        }

        /// <summary>
        /// Reports the MSR device's error only; EMV and contactless errors are not reflected here.
        /// </summary>
        public int LastError
        {
            get
            {
                return dev_MSR.LastError;
            }
        }

        public int Parity
        {
            get;
            set;
        }

        public int Parity_MSR
        {
            get
            {
                return dev_MSR.Parity;
            }
            set
            {
                dev_MSR.Parity = value;
            }
        }

        public int Parity_EMV
        {
            get
            {
                return dev_EMV.Parity;
            }
            set
            {
                dev_EMV.Parity = value;
            }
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
            get
            {
                return dev_MSR.PortName;
            }
            set
            {
                dev_MSR.PortName = value;
            }
        }

        public string PortName_EMV
        {
            get
            {
                return dev_EMV.PortName;
            }
            set
            {
                dev_EMV.PortName = value;
            }
        }

        /// <summary>
        /// Buffer sizes and the timeouts below come from the MSR device only. Open sets the EMV
        /// timeouts itself.
        /// </summary>
        public int ReadBufferSize
        {
            get
            {
                return dev_MSR.ReadBufferSize;
            }
        }

        public int ReadTimeout
        {
            get
            {
                return dev_MSR.ReadTimeout;
            }
            set
            {
                dev_MSR.ReadTimeout = value;
            }
        }

        public int StopBits
        {
            get;
            set;
        }

        public int StopBits_MSR
        {
            get
            {
                return dev_MSR.StopBits;
            }
            set
            {
                dev_MSR.StopBits = value;
            }
        }

        public int StopBits_EMV
        {
            get
            {
                return dev_EMV.StopBits;
            }
            set
            {
                dev_EMV.StopBits = value;
            }
        }

        public int WriteBufferSize
        {
            get
            {
                return dev_MSR.WriteBufferSize;
            }
        }

        public int WriteTimeout
        {
            get
            {
                return dev_MSR.WriteTimeout;
            }
            set
            {
                dev_MSR.WriteTimeout = value;
            }
        }

        public bool AbortTransaction()
        {
            return dev_EMV.AbortTransaction();
        }

        public bool AliveTest()
        {
            return dev_MSR.AliveTest();
        }

        /// <summary>
        /// Each device is closed in its own try block, so an exception from one does not stop the
        /// others, and all exceptions are discarded. The deactivate command is sent even if the
        /// contactless connect never succeeded.
        /// </summary>
        public void Close()
        {
            try
            {
                //close TORLERIX
                torlerix.libTORLERIX_HostPollCMD("CTL_TRXN_DEACT", null, 0);
                torlerix.libTORLERIX_DevClose();
                // Reached only if deactivate and DevClose did not throw; otherwise syledor680open
                // keeps its earlier value.
                syledor680open = false;
            }
            catch (Exception)
            {
            }
            try
            {
                if (dev_MSR.IsOpen)
                {
                    // Detaching the callback before closing stops further data from reaching
                    // DataReceived; SetCallBack_DataReceived must restore it before the next Open.
                    dev_MSR.DataReceived = null;
                    dev_MSR.Close(false);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (dev_EMV.IsOpen)
                {
                    dev_EMV.DataReceived = null;
                    dev_EMV.Close(false);
                }
            }
            catch (Exception)
            {
            }
        }

        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            return dev_EMV.DelEmvConfData(config, datain, out buffer);
        }

        public void DiscardInBuffer()
        {
            dev_MSR.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            dev_MSR.DiscardOutBuffer();
        }

        public int EmvAbortTransaction()
        {
            return dev_EMV.EmvAbortTransaction();
        }

        public bool EmvCheckCardPresence()
        {
            return dev_EMV.EmvCheckCardPresence();
        }

        public int EmvGetTagValues(byte[] datain, out byte[] buffer)
        {
            return dev_EMV.EmvGetTagValues(datain, out buffer);
        }

        public int EmvGetTransactionData(byte[] datain, out byte[] buffer)
        {
            return dev_EMV.EmvGetTransactionData(datain, out buffer);
        }

        public int EmvOnlineProc(byte[] datain)
        {
            return dev_EMV.EmvOnlineProc(datain);
        }

        public int EmvSelectNextApp()
        {
            return dev_EMV.EmvSelectNextApp();
        }

        public int EmvSndIssuerScript(byte[] datain)
        {
            return dev_EMV.EmvSndIssuerScript(datain);
        }

        public int EmvSndRuntimeData(byte[] datain, out byte[] buffer)
        {
            return dev_EMV.EmvSndRuntimeData(datain, out buffer);
        }

        public int EmvTransactionInit()
        {
            return dev_EMV.EmvTransactionInit();
        }

        public int EmvTransStart(byte[] datain)
        {
            return dev_EMV.EmvTransStart(datain);
        }

        public int GetEmvConfList(int config, out byte[] buffer)
        {
            return dev_EMV.GetEmvConfList(config, out buffer);
        }

        /// <summary>
        /// Gives the command module's FW_VERSION reply and always returns 0, even when the reply is
        /// empty.
        /// </summary>
        public int GetFWVersion(out byte[] version)
        {
            torlerix.libTORLERIX_CommonCMD("FW_VERSION", null, 0);

            version = torlerix.out_data;

            return 0;
        }

        public int GetFWVersion_MSR(out byte[] version)
        {
            return dev_MSR.GetFWVersion(out version);
        }

        public int GetFWVersion_EMV(out byte[] version)
        {
            return dev_EMV.GetFWVersion(out version);
        }

        /// <summary>
        /// Get Reader Profile ID.
        /// </summary>
        public int GetReaderPID(out byte[] PID)
        {
            // Builds MSR PID, then one separator byte 0x2C, then EMV PID. For example, MSR
            // {0x41,0x42} and EMV {0x43} give {0x41,0x42,0x2C,0x43}. A part whose call fails or
            // returns null is left out, so with both failing the result is the lone separator.
            var len = 0;
            byte[] msrPID;
            int msrResult = dev_MSR.GetReaderPID(out msrPID);
            if (msrResult == 0 && msrPID != null)
                len = msrPID.Length;

            var app = new byte[] { (byte)0x2c };

            var nApp = 0;
            byte[] emvPID;
            int emvResult = dev_EMV.GetReaderPID(out emvPID);
            if (emvResult == 0 && emvPID != null)
                nApp = emvPID.Length;

            var length = len + 1 + nApp;

            PID = new byte[length];

            if (len > 0)
                Buffer.BlockCopy(msrPID, 0, PID, 0, len);
            Buffer.BlockCopy(app, 0, PID, len, 1);
            if (nApp > 0)
                Buffer.BlockCopy(emvPID, 0, PID, (len + 1), nApp);

            // Only an EMV failure is reported; an MSR failure just shortens the result and still
            // returns 0.
            if (emvResult != 0)
                return emvResult;
            return 0;
        }

        public int GetReaderPID_MSR(out byte[] PID)
        {
            return dev_MSR.GetReaderPID(out PID);
        }

        public int GetReaderPID_EMV(out byte[] PID)
        {
            return dev_EMV.GetReaderPID(out PID);
        }

        public int GetReaderSN(out byte[] SN)
        {
            return dev_EMV.GetReaderSN(out SN);
        }

        public int GetReaderTime(out byte[] time)
        {
            torlerix.libTORLERIX_CommonCMD("RTC_TIME_GET", null, 0);

            // Turns the reply into uppercase hex with no dashes; for example, bytes {0x0A,0x1F}
            // become "0A1F".
            string timestr = BitConverter.ToString(torlerix.out_data).Replace("-", "");

            torlerix.libTORLERIX_CommonCMD("RTC_DATE_GET", null, 0);

            string datestr = BitConverter.ToString(torlerix.out_data).Replace("-", "");

            // The result is the date hex, one space, then the time hex, encoded as ASCII. It
            // always returns 0, whatever the replies.
            var result = datestr + " " + timestr;

            time = Encoding.ASCII.GetBytes(result);
            return 0;
        }

        public int GetTamperEvidence(out byte[] buffer)
        {
            return dev_MSR.GetTamperEvidence(out buffer);
        }

        /// <summary>
        /// Insert Card 
        /// </summary>
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            // Delegates with a timeout of 0.
            return InsertCard(EnableMsr, EnableIcc, 0);
        }

        public int MsrRetryCtrl(int retryCnt)
        {
            // This method and the others that throw "No Support" always raise a plain Exception,
            // so callers must catch it rather than test a return code.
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

        public void initSYLEDOR680setting()
        {
            // This runs only when the contactless connect succeeded. If either config command gets
            // an empty reply or a first byte other than 0x5E, the device is closed and the second
            // command is not sent. syledor680open is not reset in that case.
            if (syledor680open)
            {
                // The track option is sent through CommConfigCMD and must succeed before the TLV
                // mode is sent through TrxnConfigCMD.
                torlerix.libTORLERIX_CommConfigCMD("TRXN_TRACK_OPT", new byte[] { 0x32 }, 1);
                if (torlerix.out_data.Length == 0 || torlerix.out_data[0] != 0x5E)
                {
                    torlerix.libTORLERIX_DevClose();
                    return;
                }

                // "E" is encoded with Encoding.Default and sent as a single byte.
                torlerix.libTORLERIX_TrxnConfigCMD("NEW_TLV_MODE", System.Text.Encoding.Default.GetBytes("E"), 1);
                if (torlerix.out_data.Length == 0 || torlerix.out_data[0] != 0x5E)
                {
                    torlerix.libTORLERIX_DevClose();
                    return;
                }
            }
        }

        /// <summary>
        /// The result reflects only the MSR and EMV opens; a failed contactless connect leaves
        /// syledor680open false but does not make Open return false. It does not call
        /// initSYLEDOR680setting, so callers run that afterwards.
        /// </summary>
        public bool Open()
        {
            BaudRate_TORLERIX = 9600;
            Console.WriteLine("TORLERIX Open");
            //connect TORLERIX
            if (this.PortName_Contactless != null)
            {
                Console.WriteLine("TORLERIX PortName_Contactless = " + this.PortName_Contactless);
                // The connect string is "port,baud", for example "COM3,9600".
                int connect_stat = torlerix.libTORLERIX_DevConnect(this.PortName_Contactless + "," + this.BaudRate_TORLERIX.ToString());

                Console.WriteLine("TORLERIX connect_stat = " + connect_stat);
                // A connect status of 0 counts as failure here and any other value as success,
                // which is the opposite of the MSR and EMV opens, where 0 means success.
                if (connect_stat == 0)
                {
                    syledor680open = false;
                }
                else
                {
                    syledor680open = true;
                }
            }

            int open_stat1 = -1;
            int open_stat2 = -1;

            try
            {
                // An exception from the MSR open propagates at once, so EMV is not opened in that
                // case.
                open_stat1 = dev_MSR.Open();
            }
            catch (Exception)
            {
                throw;
            }

            try
            {
                open_stat2 = dev_EMV.Open();

                // These EMV settings apply whenever Open did not throw, even if open_stat2 is
                // nonzero.
                dev_EMV.SetDebugLog = false;
                dev_EMV.ReadTimeout = 10000;
                dev_EMV.WriteTimeout = 10000;
            }
            catch (Exception)
            {
                throw;
            }

            if (open_stat1 == 0 && open_stat2 == 0)
                return true;
            else
                return false;
        }

        public bool PktCommTest()
        {
            return dev_MSR.PktCommTest();
        }

        public int ReadByte()
        {
            return dev_MSR.ReadByte();
        }

        public int ReadPacket(out byte[] data)
        {
            return dev_EMV.ReadPacket(out data);
        }

        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            return dev_EMV.SendBeeperCmd(cmdbuffer);
        }

        public int SendLedCmd(byte[] cmdbuffer)
        {
            return dev_MSR.SendLedCmd(cmdbuffer);
        }

        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return dev_EMV.SetBeeperBehavior(EnableDefaultUIBehavior);
        }

        public int SetEmvAppConf(string path, out byte[] buffer)
        {
            return dev_EMV.SetEmvAppConf(path, out buffer);
        }

        public int SetEmvCapk(string path, out byte[] buffer)
        {
            return dev_EMV.SetEmvCapk(path, out buffer);
        }

        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            return dev_EMV.SetEmvDataFmtTbl(path, out buffer);
        }

        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            return dev_EMV.SetEmvTermConf(path, out buffer);
        }

        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            return dev_MSR.SetLedBehavior(EnableDefaultUIBehavior);
        }

        public int SetReaderSN(byte[] SN)
        {
            return dev_MSR.SetReaderSN(SN);
        }

        /// <summary>
        /// set the time and date of the reader's real-time clock.
        /// </summary>
        public int SetReaderTime(DateTime time)
        {
            // Date bytes are plain binary values, not BCD: century, year within the century,
            // month, day, weekday. For example, 2031 splits into 20 and 31.
            byte[] dateb = new byte[5];
            int year = time.Year;
            var obj_int = year % 100;
            var obj_int2 = (year / 100) % 100;
            dateb[0] = Convert.ToByte(obj_int2);
            dateb[1] = Convert.ToByte(obj_int);

            int month = time.Month;
            dateb[2] = Convert.ToByte(month);

            int day = time.Day;
            dateb[3] = Convert.ToByte(day);
            int dayofweek = (int)time.DayOfWeek;
            // .NET numbers Sunday as 0; it is sent as 7, and Monday to Saturday keep 1 to 6.
            if (dayofweek == 0)
            {
                dayofweek = 7;
            }
            dateb[4] = Convert.ToByte(dayofweek);

            torlerix.libTORLERIX_CommonCMD("RTC_DATE_SET", dateb, 5);
            // A rejected date returns 1 before the time is sent, so the clock may hold the new
            // date with the old time.
            if (torlerix.out_data.Length == 0 || torlerix.out_data[0] != 0x5E)     { return 1; }


            byte[] timeb = new byte[5];
            int hour = time.Hour;
            timeb[0] = Convert.ToByte(hour);

            int minute = time.Minute;
            timeb[1] = Convert.ToByte(minute);

            int second = time.Second;
            timeb[2] = Convert.ToByte(second);

            // The last two time bytes are always sent as zero.
            int sub = 0x00;
            timeb[3] = Convert.ToByte(sub);
            timeb[4] = Convert.ToByte(sub);
            
            torlerix.libTORLERIX_CommonCMD("RTC_TIME_SET", timeb, 5);
            if (torlerix.out_data.Length == 0 || torlerix.out_data[0] != 0x5E)     { return 1; }

            //set emv time

            dev_EMV.SetReaderTime(time);
            // Returns 0 once both contactless commands are acknowledged; the result of the EMV
            // clock update is not checked.
            return 0;
        }

        public int SetResetTime(byte[] cmdbuffer)
        {
            return dev_MSR.SetResetTime(cmdbuffer);
        }

        /// <summary>
        /// EMV is switched first; if it fails, its code is returned and MSR is left in its current
        /// mode.
        /// </summary>
        public int SetUsbMode(UsbMode mode)
        {
            int emvResult = dev_EMV.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
            if (emvResult != 0)
                return emvResult;
            return dev_MSR.SetUsbMode((SYLEDOR.PacketCommand.PackageBase_Protocol.UsbMode)mode);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            dev_MSR.Write(buffer, offset, count);
        }



        public int EmvGetTransArmorTrackData(int Mode, out byte[] GetTrackResp)
        {
            throw new Exception("No Support");
        }

        public int GetPublicKeyHash(out byte[] ByteKeyHash)
        {
            // Returns 1 with a null buffer and no device call; GetTerminalID behaves the same way.
            ByteKeyHash = null;
            return 1;
        }

        public int GetTerminalID(out byte[] ByteTID)
        {
            ByteTID = null;
            return 1;
        }

        public void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            // IsTDES is not passed on; parsing is the same as in the two-argument overload.
            ParseTrkData(type, data, out RetTrackData);
        }

        public int InsertCard(bool EnableMsr,
                           bool EnableIcc,
                              int TimeOut
                             )
        {
            // Queries EMV card presence, discards the answer and always returns 0.
            dev_EMV.EmvCheckCardPresence();

            return 0;
        }

        public int SetBinExceptionTbl(byte[] SignBuf, byte[] TableBuf)
        {
            // Returns 0 without contacting any device; SetBbParam and WriteSignal behave the same
            // way.
            return 0;
        }

        public void EnableMSR(bool bEnabled)
        {
        }

        /// <summary>
        /// Reads Reader.ini from the application base directory to choose the parameter file,
        /// passes it with the raw data to MCH200.TAtoE3, then copies the decoded fields into a
        /// BrataLio.TrackData.
        /// </summary>
        public void ParseTrkData(MSRDataType type, byte[] data, out BrataLio.TrackData RetTrackData)
        {
            RetTrackData = new BrataLio.TrackData();

            SYLEDOR.PacketCommand.TrackData stTrackData = new SYLEDOR.PacketCommand.TrackData();
            
            clsIniFile ini = new clsIniFile($"{AppDomain.CurrentDomain.BaseDirectory}Reader.ini", true); ;
            // FileType 0 (also the default when the key is missing) and 1 select fixed files in
            // the base directory. Any other value reads the path from the bbParamFile key, which
            // falls back to an empty string.
            int FileType = ini.ReadInt("Load_MCH200_bbprams", "FileType", 0);
            string bbParamFile;
            if (FileType == 0)
            {
                //official parameter
                bbParamFile = $"{AppDomain.CurrentDomain.BaseDirectory}hpsnewprodbbparms.dat";
            }
            else
            if (FileType == 1)
            {
                //test parameter
                bbParamFile = $"{AppDomain.CurrentDomain.BaseDirectory}hpsnewtestbbparms.dat";
            }
            else
            {
                //configuration path
                bbParamFile = ini.ReadString("Load_MCH200_bbprams", "bbParamFile", "");
            }


            dev_MSR.TAtoE3(bbParamFile, data, ref stTrackData);

            var giftCard = false;

            // The gift-card test runs only when both result arrays have equal length greater than
            // 2. Index 1 of both being 0x31 means not a gift card; any other pair, such as decode
            // 0x31 with Luhn 0x30, means gift. Shorter or unequal arrays leave it false.
            if (stTrackData.TrkDecodeResult.Length == stTrackData.TrkLuhnResult.Length
                && stTrackData.TrkDecodeResult.Length > 2)
            {
                //gift
                if (stTrackData.TrkDecodeResult[1] == 0x31
                    && stTrackData.TrkLuhnResult[1] == 0x31)
                    giftCard = false;
                else
                    giftCard = true;
            }

            RetTrackData.IsGiftCard = giftCard;
            RetTrackData.EtbData = stTrackData.EtbData;
            RetTrackData.EncryptedPans = stTrackData.EncryptedPans;
            RetTrackData.EncryptedTrks = stTrackData.EncryptedTrks;
            
            RetTrackData.ObfuscatedTrks = stTrackData.ObfuscatedTrks;
            RetTrackData.TrkDataLayout = stTrackData.TrkDataLayout;
            RetTrackData.TrkDecodeResult = stTrackData.TrkDecodeResult;
            RetTrackData.TrkLuhnResult = stTrackData.TrkLuhnResult;
        }

        public int SetBbParam(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            return 0;
        }

        public int SetCerts(int CertType, byte[] x509CertBuf)
        {
            return dev_EMV.SetCerts(CertType, x509CertBuf);
        }

        /// <summary>
        /// Clears the exception table before the null check, so passing null for either buffer
        /// leaves it cleared and still returns 0.
        /// </summary>
        public int SetExceptionTbl(byte[] SignatureBuf, byte[] bbParamBuf)
        {
            dev_MSR.ClearBinExceptionTbl();
            if (SignatureBuf == null || bbParamBuf == null)
                return 0;
            return dev_MSR.SetBinExceptionTbl(SignatureBuf, bbParamBuf);
        }

        public int WriteSignal(byte[] datain)
        {
            return 0;
        }

        /// <summary>
        /// Returns true only for a one-byte reply of 0x5E; Load_TORLERIX_CAPK and Load_TORLERIX_CAC
        /// use the same rule. datain must be non-null because its Length is read.
        /// </summary>
        public bool Load_TORLERIX_Termianl(byte[] datain)
        {
            torlerix.libTORLERIX_TrxnConfigCMD("CTL_TERMINAL_CONF", datain, datain.Length);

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

            return false;
        }

        public bool Load_TORLERIX_CAPK(byte[] datain)
        {
            torlerix.libTORLERIX_TrxnConfigCMD("LOAD_CAPK", datain, datain.Length);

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

            return false;
        }

        public bool Load_TORLERIX_CAC(byte[] datain)
        { 
            torlerix.libTORLERIX_TrxnConfigCMD("CTL_APP_CONF", datain, datain.Length);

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

            return false;
        }

        /// <summary>
        /// Sends three delete commands with arguments 0x33, 0x34 and 0x35 in that order and stops
        /// at the first reply that is not exactly a single 0x5E. Deletions already sent stay in
        /// effect when a later one fails.
        /// </summary>
        public bool Clear_TORLERIX_Config()
        {
            torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x33 }, 1);

            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] != 0x5E)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x34 }, 1);

            if (torlerix.out_data.Length == 1)
            {
                if (torlerix.out_data[0] != 0x5E)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            torlerix.libTORLERIX_TrxnConfigCMD("CTL_CONF_DEL", new byte[] { 0x35 }, 1);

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

            return false;
        }

        public int PCDSendOnlineAuthCode(byte[] data)
        {
            throw new Exception("No Support");
        }

        public int SetPCDTerminal(string path, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int SetPCDAppl(string path, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int DisplayLinePrompts(string data, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int DisplayLine(string data)
        {
            throw new Exception("No Support");
        }

        public int DisplayLinePrompts_MAC(string data, int count, out byte[] buffer)
        {
            throw new Exception("No Support");
        }

        public int EntryRequest(string echo, string timeout, string maxEntry, out string input)
        {
            throw new Exception("No Support");
        }
        #endregion

    }
}
