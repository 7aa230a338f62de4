/*
 * Detects a card reader attached over USB, configures the shared `dev` connection to match
 * `DLLMode`, and reads the reader's serial number and firmware version into `CardInfo`. It also
 * pushes firmware to the reader over 1K XMODEM. `GetConnectMode` collects port identifiers as byte
 * arrays, from `dev` or from WMI `Win32_SerialPort` searches by product ID, and `SetConnectPara`
 * takes the same four arrays and turns their leading bytes into a `UsbMode` and serial settings on
 * `dev`. `UpdateFw` asks the reader over the packet protocol to accept an update, releases `dev`,
 * reopens the port as a plain `SerialPort` for XMODEM, then reopens `dev` to see that the reader
 * came back. Every method works through the one `dev` instance and branches on exact `DLLMode`
 * strings.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Management;
using System.Text;
using System.Collections.Concurrent;

using SYLEDOR.PacketCommand;

namespace BrataLio
{
    public partial class CardReaderBase
    {
        /// <summary>
        /// Used only as a label in log and status messages.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Chooses the branch taken in every method here; it is compared as an exact string against
        /// "TELLENEX", "TELLENEX_TORLERIX", "DRAVENO_PT_MCH200", "TORLERIX", "SCR215E_PT_A10P" and
        /// "A10P", and any other value, null included, takes the single-port paths.
        /// </summary>
        public string DLLMode { get; set; }

        protected string DllUsbMode { get; set; }

        public string FeatureList { get; set; }

        public string DeviceType { get; set; }

        protected string RespStrMSR { get; set; }

        /// <summary>
        /// Device wrapper that every packet, port query and open/close goes through; it holds
        /// separate name, speed and mode settings for the main, MSR, EMV and contactless ports.
        /// </summary>
        protected ISCR215E dev { get; set; }

        protected DateTime LastDetectRemoveCardTime;

        private bool stopreset;

        /// <summary>
        /// Set in the single-port branch of `SetConnectPara` to the same mode written to
        /// `dev.CommMode`.
        /// </summary>
        protected UsbMode SPAD001_UsbMode;

        /// <summary>
        /// 紀錄Flow card當下的status
        /// </summary>
        public eCardFlow CardFlowStatus { get; set; }

        /// <summary>
        /// 紀錄T12目前跑到哪個狀態
        /// </summary>
        public eT12_Status T12_Status { get; set; }

        /// <summary>
        /// 紀錄T34目前跑到哪個狀態
        /// </summary>
        public eT34_Status T34_Status { get; set; }

        public ConcurrentDictionary<string, TagFormat> T22_TagPool_TC_Upload { get; set; }

        public ConcurrentDictionary<string, TagFormat> T2I_TagPool_Txn { get; set; }

        /// <summary>
        /// 紀錄PaymentType
        /// </summary>
        protected string PaymentType { get; set; }

        public bool txnCancel { get; set; }

        /// <summary>
        /// Sets the flow back to Idle and replaces both tag pools with new empty dictionaries, so
        /// any tags gathered before are dropped rather than cleared in place.
        /// </summary>
        protected void Init()
        {
            CardFlowStatus = eCardFlow.Idle;
            T22_TagPool_TC_Upload = new ConcurrentDictionary<string, TagFormat>();
            T2I_TagPool_Txn = new ConcurrentDictionary<string, TagFormat>();
        }

        /// <summary>
        /// With ForceInit, `dev` is closed (any close error ignored) and false is returned so the
        /// caller treats the device as needing to be opened again; otherwise the result is
        /// `dev.IsOpen`.
        /// </summary>
        private bool IsOpen(bool ForceInit)
        {
            if (ForceInit == true)
            {
                try
                {
                    dev.Close();
                }
                catch (Exception) { }
            }
            else if (dev.IsOpen)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the out ports that match DLLMode: single-port modes fill port, the TORLERIX mode
        /// fills only port_Contactless, and the composite modes fill MSR, EMV and, for
        /// TELLENEX_TORLERIX, contactless. It returns false only when a single-port reader is
        /// missing; on the other paths a missing reader is only logged.
        /// </summary>
        private bool GetConnectMode(out byte[] port
                                        , out byte[] port_MSR
                                        , out byte[] port_EMV
                                        , out byte[] port_Contactless)
        {
            port = null;
            port_MSR = null;
            port_EMV = null;
            port_Contactless = null;

            // Any mode not in this list, including "A10P", takes the single-port path and asks
            // `dev` for one port.
            if (DLLMode != "TELLENEX"
                    && DLLMode != "TELLENEX_TORLERIX"
                    && DLLMode != "DRAVENO_PT_MCH200"
                    && DLLMode != "TORLERIX"
                    && DLLMode != "SCR215E_PT_A10P"
                )
            {
                // A null or empty answer is the only way this method returns false.
                dev.GetReaderPID(out port);
                if (port == null || port.Length == 0)
                {
                    WriteLogAndConsole("Cannot detect " + ModuleName + " on USB port");
                    return false;
                }
                WriteLogAndConsole("Data from GetReaderPID : ");
                WriteLogAndConsole_ByteData(port);
                if (port.Length != 0)
                {
                    // The port bytes are logged as hex pairs, for example bytes 0x43 0x4F 0x4D
                    // 0x33 log as "434F4D33".
                    StringBuilder resPort = new StringBuilder();
                    foreach (byte b in port)
                        resPort.AppendFormat("{0:X2}", b);

                    WriteLogAndConsole("Data from GetReaderPID : " + resPort.ToString());
                    WriteLogAndConsole_ByteData(port);
                }
                else
                    WriteLogAndConsole("port.Length = " + port.Length);
                return true;
            }

            if (DLLMode == "TORLERIX")
            {
                // TORLERIX skips the MSR and EMV lookups entirely; its contactless port comes from
                // the WMI search for product ID 681C, and a missing reader still returns true.
                port_Contactless = GetSYLEDOR680ComName();
                if (port_Contactless == null)
                {
                    WriteLogAndConsole("Cannot detect TORLERIX on USB port");
                }
                else if (port_Contactless.Length != 0)
                {
                    StringBuilder resPort = new StringBuilder();
                    foreach (byte b in port_Contactless)
                        resPort.AppendFormat("{0:X2}", b);

                    WriteLogAndConsole("Data from GetSYLEDOR680ComName() : " + resPort.ToString());
                }

                return true;
            }

            WriteLogAndConsole("GetConnectMode GetReaderPID_MSR Start");
            // The composite modes always query both MSR and EMV ports; a missing one is only
            // logged, so `SetConnectPara` can receive null for either and checks each before use.
            dev.GetReaderPID_MSR(out port_MSR);
            WriteLogAndConsole("GetConnectMode GetReaderPID_MSR End");

            if (port_MSR == null)
            {
                WriteLogAndConsole("Cannot detect MCH200 on USB port");
            }
            else if (port_MSR.Length != 0)
            {
                StringBuilder resPort = new StringBuilder();
                foreach (byte b in port_MSR)
                    resPort.AppendFormat("{0:X2}", b);

                WriteLogAndConsole("Data from GetReaderPID (MCH200): " + resPort.ToString());
            }

            WriteLogAndConsole("GetConnectMode GetReaderPID_EMV Start");
            dev.GetReaderPID_EMV(out port_EMV);
            WriteLogAndConsole("GetConnectMode GetReaderPID_EMV Start");
            if (port_EMV == null)
            {
                WriteLogAndConsole("Cannot detect DRAVENO on USB port");
            }
            else if (port_EMV.Length != 0)
            {
                StringBuilder resPort = new StringBuilder();
                foreach (byte b in port_EMV)
                    resPort.AppendFormat("{0:X2}", b);

                WriteLogAndConsole("Data from GetReaderPID (DRAVENO): " + resPort.ToString());
            }

            // Only TELLENEX_TORLERIX adds a contactless port; the other composite modes hand back
            // null for it.
            if (DLLMode == "TELLENEX_TORLERIX")
            {
                port_Contactless = GetSYLEDOR680ComName();
                if (port_Contactless == null)
                {
                    WriteLogAndConsole("Cannot detect TORLERIX on USB port");
                }
                else if (port_Contactless.Length != 0)
                {
                    StringBuilder resPort = new StringBuilder();
                    foreach (byte b in port_Contactless)
                        resPort.AppendFormat("{0:X2}", b);

                    WriteLogAndConsole("Data from GetSYLEDOR680ComName() : " + resPort.ToString());
                }
            }
            else
                port_Contactless = null;
            return true;
        }

        /// <summary>
        /// Lists serial ports through WMI and returns the first one whose PNP ID has "2720" in the
        /// four characters after "PID_". The port's DeviceID comes back as ASCII bytes, for example
        /// "COM5" as 0x43 0x4F 0x4D 0x35. The method returns null when no port matches or WMI
        /// raises a ManagementException.
        /// </summary>
        public static byte[] GetReaderPID()
        {
            byte[] ret = null;
            try
            {
                ManagementScope s = new ManagementScope();
                SelectQuery q = new SelectQuery("SELECT * FROM Win32_SerialPort");
                ManagementObjectSearcher mos = new ManagementObjectSearcher(s, q);

                foreach (ManagementObject item in mos.Get())
                {
                    string PnpId = item["PNPDeviceID"].ToString();
                    string DeviceId = item["DeviceID"].ToString();
                    int iPos = PnpId.IndexOf("PID_");

                    // The text after the first "PID_" is cut to four characters, so
                    // "...PID_2720&..." compares "2720" and matches.
                    if (string.Compare(PnpId.Substring(iPos + 4).Substring(0, 4), "2720") == 0)
                    {
                        ret = Encoding.ASCII.GetBytes(DeviceId);
                        break;
                    }
                }
            }
            catch (ManagementException) { }
            // Where WMI isn't served (Mono), no serial port can be listed: no reader is found.
            catch (NotImplementedException) { }

            return ret;
        }

        /// <summary>
        /// Sends firmware through 1K XMODEM. TELLENEX and A10P are the only supported modes,
        /// and every other mode returns true at once without sending anything. The reader must
        /// answer "U20" before it switches into XMODEM mode.
        /// </summary>
        public bool UpdateFw(string filename)
        {
            bool retv = false;
            if (DLLMode == "TELLENEX")
            {
                bool _eot = false;
                byte[] port_EMV;
                string PortName;
                SerialPort XmodPort = null;

                try
                {
                    // The update starts on the EMV port at 115200 baud, 8 data bits, no parity, 1
                    // stop bit; with no EMV port the update fails before anything is sent.
                    dev.GetReaderPID_EMV(out port_EMV);
                    if (port_EMV != null)
                    {
                        PortName = Encoding.ASCII.GetString(port_EMV);

                        dev.PortName = PortName;
                        dev.BaudRate = 115200;
                        dev.DataBits = 8;
                        dev.Parity = 0;
                        dev.StopBits = 1;

                        dev.Open();
                    }
                    else
                    {
                        WriteLogAndConsole("UpdateFw dev open fail.");
                        return false;
                    }
                    // "U110" asks the reader to enter update mode, and the loop below waits three
                    // seconds (i = 1, 2, 3) before the reply is read.
                    byte[] command = Encoding.ASCII.GetBytes("U110");
                    dev.WritePacket(true, PktType.STX, command);

                    byte[] Recv;
                    for (int i = 1; i < 4; i++)
                    {
                        Thread.Sleep((int)(1000));
                    }

                    dev.ReadPacket(out Recv);

                    // The reply must be exactly "U20"; `dev` is closed on both outcomes, so the
                    // port is free for the XMODEM connection opened later. A null reply throws
                    // here and ends in the outer catch, which returns false.
                    if (Encoding.ASCII.GetString(Recv) == "U20")
                    {
                        dev.Close();
                    }
                    else
                    {
                        dev.Close();
                        WriteLogAndConsole("UpdateFw U110 fail");
                        return false;
                    }

                    // Polls up to nine times, one second apart, until `GetReaderPID` finds a port
                    // with product ID 2720; the loop ends without error either way, and the check
                    // below decides.
                    for (int i = 1; i < 10; i++)
                    {
                        Thread.Sleep((int)(1000));
                        if (GetReaderPID() != null)
                            break;
                    }

                    XmodPort = new SerialPort();
                    // An error while opening the XMODEM port is swallowed here; the buffer
                    // discards that follow then throw on a port that isn't open, and the outer
                    // catch returns false.
                    try
                    {
                        if (GetReaderPID() != null)
                            XmodPort.PortName = Encoding.ASCII.GetString(GetReaderPID());
                        else
                        {
                            WriteLogAndConsole("UpdateFw GetReaderPID fail");
                            return false;
                        }

                        XmodPort.BaudRate = 115200;
                        XmodPort.DataBits = 8;
                        XmodPort.Parity = Parity.None;
                        XmodPort.StopBits = StopBits.One;
                        XmodPort.Open();
                    }
                    catch (Exception)
                    {
                    }

                    XmodPort.DiscardOutBuffer();
                    XmodPort.DiscardInBuffer();
                    // The 1K XMODEM sender allows 3 retries per packet, needs 3 cancel bytes to
                    // abort, waits 10 s before resending a packet, and gives up after 12 s without
                    // activity.
                    XMODEM_FullDotNET XM = new XMODEM_FullDotNET(XmodPort, XMODEM_FullDotNET.Variants.XModem1K, 0x1A, 4);
                    XM.MaxSenderRetries = 3;
                    XM.NumCancellationBytesRequired = 3;
                    XM.SenderPacketRetryTimeoutMillisec = 10000;
                    XM.SendInactivityTimeoutMillisec = 12000;

                    // In this mode the firmware path is the application folder joined with
                    // filename, while the A10P branch reads filename exactly as given.
                    WriteLogAndConsole(AppDomain.CurrentDomain.BaseDirectory + filename);
                    byte[] BUF;
                    int file_size;
                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + filename))
                    {
                        BUF = File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + filename);
                        file_size = BUF.Length;
                        WriteLogAndConsole("file_size : " + file_size.ToString());
                    }
                    else
                    {
                        WriteLogAndConsole("UpdateFw read fw file fail");
                        return false;
                    }

                    // `buffer` counts the bytes still to queue. For a 2500-byte file: blocks at 0
                    // and 1024 copy 1024 bytes each and leave 1476 then 452; the block at 2048
                    // shrinks the array to 452, and since 452 is not above 1024 `_eot` is set. A
                    // file of exactly 2048 bytes sets `_eot` on its second full block. An empty
                    // file never enters the loop and fails.
                    int buffer = file_size;
                    byte[] Packet_XModem_1024 = new byte[1024];
                    // Opens the XMODEM session before any block is queued.
                    XM.Send(null);
                    for (int i = 0; i < file_size; i += 1024)
                    {
                        if (buffer >= 1024)
                        {
                            // Full blocks are 1024 bytes; a short last block is shrunk so that only
                            // real file bytes are queued.
                            Buffer.BlockCopy(BUF, i, Packet_XModem_1024, 0, 1024);
                        }
                        else
                        {
                            Array.Resize(ref Packet_XModem_1024, buffer);
                            Buffer.BlockCopy(BUF, i, Packet_XModem_1024, 0, buffer);
                        }

                        // Anything other than the block length accepted stops the loop with _eot
                        // still false, so the update is reported as failed.
                        if (XM.AddToOutboundPacket(Packet_XModem_1024) != Packet_XModem_1024.Length)
                        {
                            break;
                        }

                        if (buffer > 1024)
                        {
                            buffer = buffer - 1024;
                        }
                        else
                        {
                            _eot = true;
                        }
                    }

                    if (_eot)
                    {
                        // `EndFile` closes the transfer only after every block was accepted; its
                        // return value does not change the result.
                        XM.EndFile();
                    }
                    else
                    {
                        WriteLogAndConsole("UpdateFw update process fail");
                        return false;
                    }
                    // Waits nine seconds, then opens and closes the EMV port. Success means the
                    // reader can be opened again; no reply is read. A failed open throws into the
                    // outer catch and returns false.
                    for (int i = 1; i < 10; i++)
                    {
                        Thread.Sleep((int)(1000));
                    }

                    dev.GetReaderPID_EMV(out port_EMV);
                    if (port_EMV != null)
                    {
                        PortName = Encoding.ASCII.GetString(port_EMV);

                        dev.PortName = PortName;
                        dev.BaudRate = 115200;
                        dev.DataBits = 8;
                        dev.Parity = 0;
                        dev.StopBits = 1;

                        dev.Open();
                    }
                    else
                    {
                        WriteLogAndConsole("UpdateFw dev open fail.");
                        return false;
                    }
                    dev.Close();
                    return true;
                }
                catch (Exception)
                {
                }
                return retv;
            }

            // This matches only the exact string "A10P", not "SCR215E_PT_A10P".
            if (DLLMode == "A10P")
            {
                SerialPort XmodPort = null;
                string strRes = "";
                byte[] Recv = new byte[0];
                string cmd_type = "";

                byte[] port;
                dev.GetReaderPID(out port);
                String PortName = Encoding.ASCII.GetString(port);

                try
                {
                    // The data-received callback is set before the port opens, and it is set again
                    // the same way before the reopen after the transfer.
                    dev.SetCallBack_DataReceived();
                    dev.PortName = PortName;
                    dev.BaudRate = 115200;
                    dev.DataBits = 8;
                    dev.Parity = (int)Parity.None;
                    dev.StopBits = 1;
                    dev.Open();
                }
                catch (Exception e)
                {
                    WriteLogAndConsole("Error when open port " + PortName + ": " + e.ToString());
                    return false;
                }

                dev.DiscardInBuffer();
                dev.DiscardOutBuffer();

                //f/w update by xModem.
                String[] pathArray = filename.Split('\\');
                if (pathArray[pathArray.Length - 1].IndexOf("rfs") >= 0)
                {
                    WriteLogAndConsole("F/W Update Root File System");
                    cmd_type = "U122";
                }
                else if (pathArray[pathArray.Length - 1].IndexOf("sysmgr") >= 0)
                {
                    WriteLogAndConsole("F/W Update System Manager");
                    cmd_type = "U123";
                }
                else if (pathArray[pathArray.Length - 1].IndexOf("kernel") >= 0)
                {
                    WriteLogAndConsole("F/W Update Linux Kernel");
                    cmd_type = "U121";
                }
                else if (pathArray[pathArray.Length - 1].IndexOf("parameter") >= 0)
                {
                    WriteLogAndConsole("F/W Update Parameter");
                    cmd_type = "U120";
                }
                else
                {
                    WriteLogAndConsole("F/W Update Application");
                    cmd_type = "U124";
                }
                int ret;
                try
                {
                    bool bEOT = false;
                    // A negative return from `WritePacket` counts as a failed send; the 700 ms
                    // pause lets the reader answer before the reply is read.
                    ret = dev.WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes(cmd_type));
                    Thread.Sleep(700);
                    if (ret < 0)
                    {
                        WriteLogAndConsole("A10 does not response correctly, exit.");
                        return false;
                    }
                    ret = dev.ReadPacket(out Recv);
                    strRes = Encoding.ASCII.GetString(Recv);
                    WriteLogAndConsole("Packet data received: " + strRes + " (" + strRes.Length + " bytes.)");
                    // Only an exact "U20" reply continues. Closing `dev` releases the port, which
                    // is reopened below as a plain `SerialPort` for XMODEM.
                    if (string.Compare(strRes, "U20") == 0)
                    {
                        dev.Close();
                        WriteLogAndConsole("Packet command closed");
                        WriteLogAndConsole("-------Please wait Xmodem connect 30 seconds-------");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        WriteLogAndConsole("Update command not accepted, exit!");
                        return false;
                    }

                    Thread.Sleep(700);

                    WriteLogAndConsole("-------Please wait Xmodem connect 28 seconds-------");

                    XmodPort = new SerialPort();
                    // The port name is looked up again rather than reused, and the XMODEM port
                    // gets the same 115200 8N1 settings.
                    dev.GetReaderPID(out port);
                    PortName = Encoding.ASCII.GetString(port);
                    XmodPort.PortName = PortName;
                    WriteLogAndConsole("XmodPort.PortName = " + XmodPort.PortName);
                    XmodPort.BaudRate = 115200;
                    XmodPort.DataBits = 8;
                    XmodPort.Parity = Parity.None;
                    XmodPort.StopBits = StopBits.One;
                    try
                    {
                        XmodPort.Open();
                    }
                    catch (Exception e)
                    {
                        WriteLogAndConsole("Error when Re-open " + XmodPort.PortName + " in Xmodem mode: " + e.ToString());
                        return false;
                    }
                    if (XmodPort.IsOpen == false)
                    {
                        WriteLogAndConsole("COM port is not opened for Xmodem!");
                        return false;
                    }
                    XmodPort.DiscardOutBuffer();
                    XmodPort.DiscardInBuffer();
                    XMODEM_FullDotNET XM = new XMODEM_FullDotNET(XmodPort, XMODEM_FullDotNET.Variants.XModem1K, 0x1A, 4);
                    XM.MaxSenderRetries = 3;
                    XM.NumCancellationBytesRequired = 3;
                    XM.SenderPacketRetryTimeoutMillisec = 10000;
                    XM.SendInactivityTimeoutMillisec = 12000;

                    // Set up Xmodem transmission (max. 28 seconds)
                    int len;
                    // The whole firmware file is read into memory at once; a read failure throws
                    // out of this method, and the finally block closes `dev` first.
                    byte[] fileBuffer = File.ReadAllBytes(filename);
                    int file_size = fileBuffer.Length;
                    int timerCount = 0;
                    int sendSize = file_size;
                    byte[] packet_buffer = new byte[1024];

                    // Each Send(null) counts as 7 seconds, so at most 4 handshake tries fit in the
                    // 28-second budget; a fourth try that succeeds goes on to the transfer.
                    do
                    {
                        len = XM.Send(null);
                        timerCount += 7; // 7 sec. in send packet
                        WriteLogAndConsole("-------Please wait Xmodem connect " + (28 - timerCount) + " seconds-------");
                        if (len != 0 && timerCount >= 28)
                        {
                            XmodPort.Close();
                            XmodPort = null;
                            WriteLogAndConsole("FAIL");
                            WriteLogAndConsole("Waiting A10 Xmodem timeout, exit!");
                            return false;
                        }

                    } while ((!(len == 0)) && (timerCount < 28));

                    WriteLogAndConsole("Sending " + filename + " by 1K-Xmodem (total " + Convert.ToString(file_size) + "bytes.)");

                    // `timerCount` is reused here as the byte offset of each block. `sendSize`
                    // counts the bytes left, and the block array is shrunk for a short last block,
                    // as in the TELLENEX branch.
                    for (timerCount = 0; timerCount < file_size; timerCount += 1024)
                    {
                        if (sendSize >= 1024)
                            Buffer.BlockCopy(fileBuffer, timerCount, packet_buffer, 0, 1024);
                        else
                        {
                            Array.Resize(ref packet_buffer, sendSize);
                            Buffer.BlockCopy(fileBuffer, timerCount, packet_buffer, 0, sendSize);
                        }
                        len = XM.AddToOutboundPacket(packet_buffer);
                        // The block array is zeroed after it is queued, so a full block never
                        // carries leftover bytes into the next one.
                        Array.Clear(packet_buffer, 0, packet_buffer.Length);
                        // A block counts as accepted when `len` is 1024 or the current block
                        // length. For example, a 300-byte last block must return 300. Anything
                        // else leaves `bEOT` false, and the update is reported as failed.
                        if ((len != 1024) && (len != packet_buffer.Length)) // Sending packet failed
                        {
                            WriteLogAndConsole("Xmodem aborted!");
                            break;
                        }
                        if (sendSize > 1024)
                            sendSize = sendSize - 1024;
                        else
                            bEOT = true;

                    }

                    // `retv` becomes true as soon as every block is queued and `EndFile` is
                    // called; the status check below can still turn it false.
                    if (bEOT)
                    {
                        len = XM.EndFile();
                        WriteLogAndConsole("Xmodem.EndFile returns " + Convert.ToString(len));
                        WriteLogAndConsole("OK");
                        retv = true;
                    }
                    else
                        WriteLogAndConsole("FAIL");
                    XmodPort.Close();

                    // After a transfer, `dev` is reopened on the current port name and waits up to
                    // 6 s for a status packet; the earlier read timeout is put back before the
                    // reply is checked.
                    if (retv)
                    {
                        dev.GetReaderPID(out port);
                        PortName = Encoding.ASCII.GetString(port);
                        dev.PortName = PortName;
                        dev.BaudRate = 115200;
                        dev.DataBits = 8;
                        dev.Parity = (int)Parity.None;
                        dev.StopBits = 1;
                        dev.SetCallBack_DataReceived();
                        strRes = "";
                        Recv = new byte[0];

                        try
                        {
                            dev.Open();
                        }
                        catch (Exception e)
                        {
                            WriteLogAndConsole("Error when Re-open " + dev.PortName + " in VirtualCom mode: " + e.ToString());
                            return false;
                        }
                        try
                        {
                            int lTimeout = dev.ReadTimeout;
                            dev.ReadTimeout = 6000;

                            ret = dev.ReadPacket(out Recv);
                            dev.ReadTimeout = lTimeout;

                            WriteLogAndConsole("ret = " + ret);
                            WriteLogAndConsole("Encoding.ASCII.GetString(Recv) = " + Encoding.ASCII.GetString(Recv));
                            Thread.Sleep(100);
                            if (Recv != null)
                            {
                                strRes = Encoding.ASCII.GetString(Recv);
                                // Any reply containing "U70" counts as success. The codes U71,
                                // U74, U75, U76 and U7A are logged with their meaning, any other
                                // reply as unknown, and all of these end as failure.
                                if (strRes.IndexOf("U70") >= 0)
                                {
                                    WriteLogAndConsole("SUCCESS");
                                    retv = true;
                                }
                                else
                                {
                                    switch (strRes)
                                    {
                                        case "U71":
                                            WriteLogAndConsole("Signature validation failed.");
                                            break;
                                        case "U74":
                                            WriteLogAndConsole("Xmodem initialization fail.");
                                            break;
                                        case "U75":
                                            WriteLogAndConsole("Xmodem transmission time out.");
                                            break;
                                        case "U76":
                                            WriteLogAndConsole("User abort.");
                                            break;
                                        case "U7A":
                                            WriteLogAndConsole("Internal errors.(such as path or untar failure)");
                                            break;
                                        default:
                                            WriteLogAndConsole("Unknow Error.");
                                            break;
                                    }
                                    WriteLogAndConsole("FAIL");
                                    retv = false;
                                }
                            }
                            else
                            {
                                WriteLogAndConsole("FAIL");
                                retv = false;
                            }

                            dev.Close();
                        }
                        catch
                        {
                            dev.Close();
                            retv = false;
                        }
                    }
                }
                finally
                {
                    if (!retv)
                    {
                        dev.Close();
                    }
                }
            }
            else
            {
                return true;
            }
            return retv;

        }

        /// <summary>
        /// Sends "U8" over `dev` using whatever port settings it already holds and returns
        /// `WritePacket`'s result code. Errors from `Open` are not caught here and reach the
        /// caller.
        /// </summary>
        public int Reboot()
        {
            dev.Open();
            WriteLogAndConsole("Reboot");
            byte[] cmd = Encoding.ASCII.GetBytes("U8");

            int iRtn = dev.WritePacket(true, PktType.STX, cmd);

            dev.Close();
            WriteLogAndConsole("Reboot");

            return iRtn;
        }

        /// <summary>
        /// Same WMI search as `GetReaderPID`, but it matches product ID 681C and is used for the
        /// contactless (TORLERIX) port. It returns null when nothing matches.
        /// </summary>
        private byte[] GetSYLEDOR680ComName()
        {
            byte[] ret = null;
            try
            {
                ManagementScope s = new ManagementScope();
                SelectQuery q = new SelectQuery("SELECT * FROM Win32_SerialPort");
                ManagementObjectSearcher mos = new ManagementObjectSearcher(s, q);

                foreach (ManagementObject item in mos.Get())
                {
                    string PnpId = item["PNPDeviceID"].ToString();
                    string DeviceId = item["DeviceID"].ToString();
                    int iPos = PnpId.IndexOf("PID_");

                    if (string.Compare(PnpId.Substring(iPos + 4).Substring(0, 4), "681C") == 0)
                    {
                        ret = Encoding.ASCII.GetBytes(DeviceId);
                        break;
                    }

                }
            }
            catch (ManagementException) { }
            // Where WMI isn't served (Mono), no serial port can be listed: no reader is found.
            catch (NotImplementedException) { }

            return ret;
        }


        /// <summary>
        /// Turns the arrays from `GetConnectMode` into settings on `dev`. It returns true in every
        /// case except an unknown first byte in the single-port branch, which throws.
        /// </summary>
        private bool SetConnectPara(byte[] port
                                        , byte[] port_MSR
                                        , byte[] port_EMV
                                        , byte[] port_Contactless)
        {
            byte bPort;

            if (DLLMode == "TELLENEX"
                   || DLLMode == "TELLENEX_TORLERIX"
                   || DLLMode == "DRAVENO_PT_MCH200"
                   || DLLMode == "SCR215E_PT_A10P")
            {
                if (port_MSR != null)
                {
                    // The first byte picks the MSR mode: 0x2E selects keyboard when the second
                    // byte is 0x5B and HID otherwise. With 0x43 the whole array is read as the
                    // port name and the port is set to ACM at 115200 8N1. Any other value leaves
                    // the MSR settings as they were.
                    bPort = port_MSR[0];

                    switch (bPort)
                    {
                        // single USB keyboard or HID mode
                        case 0x2E:
                            if (port_MSR[1] == 0x5B)
                            {
                                //sets comm mode to keyboard
                                dev.CommMode_MSR = UsbMode.KBD;

                                WriteLogAndConsole_StatusInfo(ModuleName + " (MCH200) detected as HID KBD");
                            }
                            else
                            {
                                //sets comm mode to HID
                                dev.CommMode_MSR = UsbMode.MSR;

                                WriteLogAndConsole_StatusInfo(ModuleName + " (MCH200) detected as HID MSR");
                            }
                            break;
                        // Composite UBS port (cdc-ACM)
                        case 0x43:
                            //sets comm mode to ACM
                            dev.CommMode_MSR = UsbMode.ACM;
                            string PortNameMSR = Encoding.ASCII.GetString(port_MSR);
                            WriteLogAndConsole_StatusInfo(ModuleName + " (MCH200) detected as " + PortNameMSR);
                            dev.PortName_MSR = PortNameMSR;
                            dev.BaudRate_MSR = 115200;
                            dev.DataBits_MSR = 8;
                            dev.Parity_MSR = (int)Parity.None;
                            dev.StopBits_MSR = 1;
                            break;
                        default:
                            WriteLogAndConsole("Cannot detect " + ModuleName + " (MCH200) on USB port_MSR");
                            break;
                    }
                }

                if (port_EMV != null)
                {
                    // Same first-byte rules for the EMV port; its non-keyboard HID case is also
                    // stored as `UsbMode.MSR`.
                    bPort = port_EMV[0];

                    switch (bPort)
                    {
                        // single USB keyboard or HID mode
                        case 0x2E:
                            if (port_EMV[1] == 0x5B)
                            {
                                //sets comm mode to keyboard
                                dev.CommMode_EMV = UsbMode.KBD;

                                WriteLogAndConsole_StatusInfo(ModuleName + " (DRAVENO) detected as HID KBD");
                            }
                            else
                            {
                                //sets comm mode to HID
                                dev.CommMode_EMV = UsbMode.MSR;

                                WriteLogAndConsole_StatusInfo(ModuleName + " (DRAVENO) detected as HID EMV");
                            }
                            break;
                        // Composite UBS port (cdc-ACM)
                        case 0x43:
                            //sets comm mode to ACM
                            dev.CommMode_EMV = UsbMode.ACM;
                            string PortNameEMV = Encoding.ASCII.GetString(port_EMV);
                            WriteLogAndConsole_StatusInfo(ModuleName + " (DRAVENO) detected as " + PortNameEMV);
                            dev.PortName_EMV = PortNameEMV;

                            dev.BaudRate_EMV = 115200;
                            dev.DataBits_EMV = 8;
                            dev.Parity_EMV = (int)Parity.None;
                            dev.StopBits_EMV = 1;
                            break;
                        default:
                            WriteLogAndConsole("Cannot detect " + ModuleName + " (DRAVENO) on USB port_EMV");
                            break;
                    }
                }

                // For the contactless port only the name is set here; no speed or mode is
                // assigned.
                if (port_Contactless != null)
                {
                    String PortName = Encoding.ASCII.GetString(port_Contactless);
                    WriteLogAndConsole_StatusInfo(ModuleName + " (TORLERIX) detected as " + PortName);
                    dev.PortName_Contactless = PortName;
                }

            }
            else if (DLLMode == "TORLERIX")
            {
                // TORLERIX
                if (port_Contactless != null)
                {
                    String PortName = Encoding.ASCII.GetString(port_Contactless);
                    WriteLogAndConsole_StatusInfo(ModuleName + " (TORLERIX) detected as " + PortName);
                    dev.PortName_Contactless = PortName;
                }

            }
            else
            {
                // `GetConnectMode` returns false when this port is null or empty, so this branch
                // expects a reader that has already been found. Each recognised case writes the
                // same mode to `dev.CommMode` and `SPAD001_UsbMode`.
                bPort = port[0];

                switch (bPort)
                {
                    // single USB keyboard or HID mode
                    case 0x2E:
                        if (port[1] == 0x5B)
                        {
                            //sets comm mode to keyboard
                            dev.CommMode = UsbMode.KBD;
                            SPAD001_UsbMode = UsbMode.KBD;

                            WriteLogAndConsole_StatusInfo(ModuleName + " (" + DLLMode + ") detected as HID KBD");

                            break;
                        }
                        else
                        {
                            //sets comm mode to HID
                            dev.CommMode = UsbMode.MSR;
                            SPAD001_UsbMode = UsbMode.MSR;
                            WriteLogAndConsole_StatusInfo(ModuleName + " (" + DLLMode + ") detected as HID MSR");
                            break;
                        }
                    // Composite UBS port (cdc-ACM)
                    case 0x43:
                        //sets comm mode to ACM
                        dev.CommMode = UsbMode.ACM;
                        SPAD001_UsbMode = UsbMode.ACM;

                        string PortName = Encoding.ASCII.GetString(port);
                        dev.PortName = PortName;
                        // In the single-port ACM case the port runs at 57600 baud, unlike the
                        // 115200 used by the other cases here.
                        dev.BaudRate = 57600;
                        dev.DataBits = 8;
                        dev.Parity = (int)Parity.None;
                        dev.StopBits = 1;
                        break;
                    // Non-standard Virtual Com
                    case 0x5c:
                        //sets comm mode to ACM
                        dev.CommMode = UsbMode.ACM;
                        SPAD001_UsbMode = UsbMode.ACM;

                        string PortName2 = Encoding.ASCII.GetString(port);
                        WriteLogAndConsole_StatusInfo(ModuleName + " (" + DLLMode + ") detected as " + PortName2);
                        // Everything before the first "COM" in the decoded name is dropped, so a
                        // name like "xCOM7" becomes "COM7".
                        int PortIndex = PortName2.IndexOf("COM");
                        dev.PortName = PortName2.Substring(PortIndex);
                        dev.BaudRate = 115200;
                        dev.DataBits = 8;
                        dev.Parity = (int)Parity.None;
                        dev.StopBits = 1;
                        break;
                    case 0x28:
                        //sets comm mode to keyboard
                        if (port[1] == 0x2B)
                        {
                            dev.CommMode = UsbMode.KBD;
                            SPAD001_UsbMode = UsbMode.KBD;
                            WriteLogAndConsole_StatusInfo(ModuleName + " (" + DLLMode + ") detected as HID KBD");
                        }
                        else if (port[1] == 0x2C)
                        {
                            dev.CommMode = UsbMode.MSR;
                            SPAD001_UsbMode = UsbMode.MSR;
                            WriteLogAndConsole_StatusInfo(ModuleName + " (" + DLLMode + ") detected as HID MSR");
                        }
                        break;
                    default:
                        throw new Exception("Cannot detect " + ModuleName + " (" + DLLMode + ") on USB port");
                }
            }

            return true;
        }

        private void GetReaderSN()
        {
            // The reply's first two bytes are skipped and at most 12 characters follow. For
            // example, a 16-byte reply gives bytes 2 to 13, an 8-byte reply gives 6 characters,
            // and a 2-byte reply gives an empty serial number.
            byte[] SN = new byte[1];
            dev.GetReaderSN(out SN);

            if (SN != null)
            {
                if (SN.Length >= 2)
                {
                    string sSN = Encoding.ASCII.GetString(SN, 2, Math.Min(SN.Length - 2, 12));
                    WriteLogAndConsole_StatusInfo(ModuleName + " Serial Number = " + sSN);
                    CardInfo.DeviceSn = sSN;

                    // TMS.ini sits in the application folder. When the stored TerminalID differs
                    // from the serial just read, UpdateReader is set to true; TerminalID is then
                    // always overwritten. On a first run the missing key reads as "", so the flag
                    // is set unless the serial itself is empty. Nothing here clears the flag.
                    FileIO.clsIniFile TMS_IniFile = new FileIO.clsIniFile(AppDomain.CurrentDomain.BaseDirectory + "TMS.ini", true);
                    string curSN = TMS_IniFile.ReadString("System", "TerminalID", "");
                    Console.WriteLine("currSN = " + curSN);
                    if (curSN != CardInfo.DeviceSn)
                    {
                        TMS_IniFile.WriteBool("System", "UpdateReader", true);
                    }

                    TMS_IniFile.WriteString("System", "TerminalID", sSN);
                }
            }
        }

        private void GetFwVersion()
        {
            // The single-port modes, TORLERIX and SCR215E_PT_A10P included, read one version
            // string; the other three modes read the MSR and EMV versions separately.
            if (DLLMode != "TELLENEX" && DLLMode != "DRAVENO_PT_MCH200" && DLLMode != "TELLENEX_TORLERIX")
            {
                byte[] FW_Version;
                dev.GetFWVersion(out FW_Version);
                // When there is no reply, an empty version is logged and `CardInfo.DevFw` keeps
                // its earlier value.
                if (FW_Version != null)
                {
                    string strVer = Encoding.ASCII.GetString(FW_Version);

                    WriteLogAndConsole_StatusInfo(ModuleName + " F/W Version = " + strVer);
                    CardInfo.DevFw = strVer;
                }
                else
                    WriteLogAndConsole_StatusInfo(ModuleName + " F/W Version = ");
            }
            else
            {
                byte[] FW_Version = new byte[1];
                dev.GetFWVersion_MSR(out FW_Version);
                if (FW_Version != null)
                {
                    if (FW_Version.Length >= 1)
                    {
                        string ver = Encoding.ASCII.GetString(FW_Version);
                        WriteLogAndConsole_StatusInfo(ModuleName + " F/W Version (MCH200) = " + ver);
                        CardInfo.DevMSRFw = ver;
                        // DevFw is built in the form MSR + "_" + EMV (+ TORLERIX), for example "1.0"
                        // and "2.1" give "1.0_2.1"; if the MSR reply is missing, DevFw holds only
                        // what the later steps add.
                        CardInfo.DevFw = ver + "_";
                    }
                }

                byte[] FW_Version_EMV;
                dev.GetFWVersion_EMV(out FW_Version_EMV);
                if (FW_Version_EMV != null)
                {
                    if (FW_Version_EMV.Length >= 1)
                    {
                        string ver = Encoding.ASCII.GetString(FW_Version_EMV);

                        WriteLogAndConsole_StatusInfo(ModuleName + " F/W Version (DRAVENO) = " + ver);

                        CardInfo.DevEmvFw = ver;
                        // The EMV version is appended to whatever `DevFw` already holds.
                        CardInfo.DevFw += ver;
                    }
                }

                if (DLLMode == "TELLENEX_TORLERIX")
                {
                    // TORLERIX
                    byte[] FW_Version_TORLERIX;
                    // The TORLERIX version comes from the general `GetFWVersion` call and is
                    // appended with no separator. For example, "1.0_" + "2.1" + "3.0" gives
                    // "1.0_2.13.0".
                    dev.GetFWVersion(out FW_Version_TORLERIX);
                    if (FW_Version_TORLERIX != null)
                    {
                        string ver = Encoding.ASCII.GetString(FW_Version_TORLERIX);
                        WriteLogAndConsole_StatusInfo(ModuleName + " F/W Version (TORLERIX) = " + ver);

                        CardInfo.DevFw += ver;
                    }
                }
            }
        }
    }
}
