/*
 * Presents a card reader that can be reached either as a USB virtual serial port (VirtualCom) or
 * as a HID device through one API, and picks the backend on every call from CommMode, which can
 * only change while closed. Most commands use the same exchange. A packet holding an ASCII command
 * code and ASCII parameters is written synchronously, and the first reply byte is read and counts
 * as a refusal if it equals EOT. The reply packet is then read, and for SI packets a closing EOT
 * is awaited for up to 2000 ms. Getter, SetParameters and SetMode wrap this exchange for the
 * public commands, which turn its outcome into zero or one of the negative error fields. The EMV
 * loaders turn text files into SUB- and FS-separated parameter strings, and the static
 * ParseTrkData splits card track replies in three layouts into a TrackData.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;

namespace SYLEDOR
{
    /// <summary>
    /// Holds one VirtualCom and one HID backend for its whole life. The private forwarding helpers
    /// choose between them on each call, and while the object is closed they return -1 or false
    /// without calling either backend.
    /// </summary>
    public class SCR215E_TA    // publicly accessable APIs
    {
        public static readonly String version = "S21LGX1B.TA";

        /// <summary>
        /// Backend used whenever CommMode is anything other than ACM, that is KBD or MSR.
        /// </summary>
        private HID InstanceofHID;
        /// <summary>
        /// Backend used when CommMode is ACM. Its SerialPort also backs the port-setting properties
        /// below whatever the mode is.
        /// </summary>
        private VirtualCom InstanceofVC;

        /// <summary>
        /// SetUsbMode sends these values to the reader as their decimal digit, so ACM goes out as
        /// "0". Inside this class only ACM versus not-ACM is ever told apart.
        /// </summary>
        public enum UsbMode
        {
            ACM = 0,
            KBD = 1,
            MSR = 2
        }

        /// <summary>
        /// Selects the parser branch in ParseTrkData: a fixed-offset binary block, a '|'-separated
        /// frame in angle brackets, or text after '^' split on FS.
        /// </summary>
        public enum MSRDataType
        {
            Format1 = 0,
            Format2,
            Pkt81
        }

        /// <summary>
        /// Starts as ACM, the enum's zero value, until a caller assigns CommMode.
        /// </summary>
        private UsbMode _CommMode;
        /// <summary>
        /// Of these framing characters, EOT is compared with the first reply byte, and SUB and FS
        /// separate fields inside parameter strings.
        /// </summary>
        private readonly char STX = (char)0x02;
        private readonly char ETX = (char)0x03;
        private readonly char EOT = (char)0x04;
        private readonly char ACK = (char)0x06;
        private readonly char SO = (char)0x0E;
        private readonly char SI = (char)0x0F;
        private readonly char NAK = (char)0x15;
        private readonly char SUB = (char)0x1A;
        private readonly char FS = (char)0x1c;
        private readonly char NUL = (char)0x00;

        /// <summary>
        /// Negative results handed back to callers, while zero means success. A method may also
        /// pass through any other negative code that a backend returns.
        /// </summary>
        private readonly int ExecFail = -1;
        private readonly int NotRequestedTypeInBuffer = -3;
        private readonly int PacketNotAccepted = -4;
        private readonly int GotNACK = -15;

        /// <summary>
        /// All four timeout codes share -100, so the value alone does not tell which stage timed
        /// out.
        /// </summary>
        private readonly int ReadEOTTimeOut = -100;
        private readonly int ReadACKTimeOut = -100;
        private readonly int ReadPacketTimeOut = -100;
        private readonly int ReadByteTimeOut = -100;

        /// <summary>
        /// Set by Open from the backend's state and cleared by Close. The mode and port-setting
        /// setters refuse changes while it is true.
        /// </summary>
        private bool _IsOpen = false;        

        public int ReadBufferSize { get; } = 2048;
        /// <summary>
        /// Mirrors the value last set through ReadTimeout. SetLedBehavior and EmvAbortTransaction
        /// change the backend timeout directly for one exchange and put it back, and this field is
        /// left as it was.
        /// </summary>
        private int _ReadTimeout = 3000;

        public int WriteBufferSize { get; } = 2048;
        private int _WriteTimeout = 3000;

        /// <summary>
        /// Starts true and only records the last value written through DataEventEnabled. It is not
        /// read back from either backend.
        /// </summary>
        private bool _DataEventEnabled = true;

        /// <summary>
        /// Creates both backends up front, so properties that forward to either one work before
        /// Open and whichever CommMode is chosen later.
        /// </summary>
        public SCR215E_TA()        // constructor
        {
            InstanceofVC = new VirtualCom();
            InstanceofHID = new HID(0x6352);
        }

        public UsbMode CommMode
        {
            get
            {
                return _CommMode;
            }
            set
            {
                // Every forwarding member rereads the mode. Switching while open would send calls
                // to a backend that was never opened, so the switch is refused with
                // ReadOnlyException.
                if (!_IsOpen)
                    _CommMode = value;
                else
                    throw new ReadOnlyException("CommMode");
            }
        }

        public Boolean IsOpen
        {
            get
            {
                return _IsOpen;
            }
        }

        public int ReadTimeout
        {
            get
            {
                return _ReadTimeout;
            }
            set
            {
                // Both backends get the timeout so it is in force whichever mode is opened later.
                InstanceofHID.ReadTimeout = value;
                InstanceofVC.ReadTimeout = value;
                _ReadTimeout = value;
            }
        }
        public int WriteTimeout
        {
            get
            {
                return _WriteTimeout;
            }
            set
            {
                InstanceofHID.WriteTimeout = value;
                InstanceofVC.WriteTimeout = value;
                _WriteTimeout = value;
            }
        }
        public int BytesToRead
        {
            get
            {
                // Reports the count from the backend for the current mode only. Bytes waiting in
                // the other backend are not included.
                return _CommMode == UsbMode.ACM ? InstanceofVC.BytesToRead : InstanceofHID.BytesToRead;
            }
        }
        public ElementType DataTypeInQueue
        {
            get
            {
                return _CommMode == UsbMode.ACM ? InstanceofVC.DataTypeInQueue : InstanceofHID.DataTypeInQueue;
            }
        }
        public ByteArrayDelegate DataReceived
        {
            /* assume that when application sets DataReceived, it won't execute this property's getter to get the value*/
            set
            {
                // Only the backend for the current mode gets the delegate, so CommMode must be set
                // before this is assigned. Changing the mode later leaves the delegate on the old
                // backend.
                if (_CommMode != UsbMode.ACM) InstanceofHID.DataReceived = value; else InstanceofVC.DataReceived = value;
            }
        }
        public int LastError
        {
            get
            {
                return _CommMode == UsbMode.ACM ? InstanceofVC.LastError : InstanceofHID.LastError;
            }
        }
        public Boolean DataEventEnabled
        {
            /* assume whether App enables or disables it's a synchronized operation, so doesn't set for each case*/
            get
            {
                return _DataEventEnabled;

            }
            set
            {
                // Set and Reset act on the DataEventEnabled handle of the current mode's backend
                // only. The other backend keeps its state, while _DataEventEnabled records the
                // value whichever backend was touched.
                if (value) {
                    if (_CommMode != UsbMode.ACM) InstanceofHID.DataEventEnabled.Set(); else InstanceofVC.DataEventEnabled.Set();
                } else {
                    if (_CommMode != UsbMode.ACM) InstanceofHID.DataEventEnabled.Reset(); else InstanceofVC.DataEventEnabled.Reset();
                }
                _DataEventEnabled = value;
            }
        }
        // VC class
        public String PortName
        {
            get
            {
                return InstanceofVC.SerialPort.PortName;
            }
            set
            {
                // Accepts only names whose first three characters compare equal to "COM"
                // (String.Compare is case-sensitive), followed by text that Int32.Parse reads as a
                // number of zero or more. For example "COM3" passes and "com3" throws
                // FormatException. "COMX" throws from Int32.Parse, and a name shorter than three
                // characters throws from Substring.
                if (IsOpen)
                    throw new ReadOnlyException("Already opened, PortName set failed");
                if (String.Compare(value.Substring(0, 3), "COM") == 0 && (Int32.Parse(value.Substring(3)) >= 0))
                    InstanceofVC.SerialPort.PortName = value;
                else
                    throw new FormatException("PortName");
            }
        }
        public int BaudRate
        {
            get
            {
                return InstanceofVC.SerialPort.BaudRate;
            }
            set
            {
                if (IsOpen)
                    throw new ReadOnlyException("Already opened, BaudRate set failed");
                // Values from 0 through 115200 pass this check and go straight to SerialPort,
                // which may apply its own limits.
                if (value > 115200 || value < 0)
                    throw new FormatException("BaudRate");
                InstanceofVC.SerialPort.BaudRate = value;
            }
        }
        public int Parity
        {
            get
            {
                return Convert.ToInt32((object)InstanceofVC.SerialPort.Parity);
            }
            set
            {
                if (IsOpen)
                    throw new ReadOnlyException("Already opened, Parity set failed");
                // The integer must lie between the Parity values None and Space, which are 0 to 4
                // (None, Odd, Even, Mark, Space), and is cast directly to the enum.
                if (value >= Convert.ToInt32((object)System.IO.Ports.Parity.None) && value <= Convert.ToInt32((object)System.IO.Ports.Parity.Space))
                    InstanceofVC.SerialPort.Parity = (System.IO.Ports.Parity)value;
                else
                    throw new FormatException("Parity");
            }
        }
        public int DataBits
        {
            get
            {
                return InstanceofVC.SerialPort.DataBits;
            }
            set
            {
                if (IsOpen)
                    throw new ReadOnlyException("Already opened, DataBits set failed");
                // No range check here, so SerialPort's own setter decides what is valid.
                InstanceofVC.SerialPort.DataBits = value;
            }
        }
        public int StopBits
        {
            get
            {
                return Convert.ToInt32((object)InstanceofVC.SerialPort.StopBits);
            }
            set
            {
                if (IsOpen)
                    throw new ReadOnlyException("Already opened, StopBits set failed");
                // Only 1 (One) and 2 (Two) pass. None (0) and OnePointFive, whose enum value is 3,
                // throw FormatException.
                if (value > Convert.ToInt32((object)System.IO.Ports.StopBits.None) && value <= Convert.ToInt32((object)System.IO.Ports.StopBits.Two))
                    InstanceofVC.SerialPort.StopBits = (System.IO.Ports.StopBits)value;
                else
                    throw new FormatException("StopBits");
            }
        }
        // VC
        public int SetCOMparam(BaudRate baudrate, UartAttr uartpara)
        {
            // Sends the UART settings as an SI "13" command, only in ACM mode with _IsOpen false.
            // Any other state returns ExecFail without sending.
            if (_CommMode == UsbMode.ACM && !_IsOpen) {
                int result;
                // The parameter is the BaudRate enum's integer followed directly by the UartAttr
                // integer, both in decimal. For example, enum values 5 and 0 give the ASCII text
                // "50".
                if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(((int)baudrate).ToString()+(int)(uartpara)))) != 0)
                    return result;
                // The first byte after the write is the reader's answer. EOT means the packet was
                // refused, and any other value, a negative backend code included, lets the
                // exchange go on.
                if ((result = ReadByte()) == EOT)
                    return PacketNotAccepted;
                byte[] data = null;
                result = ReadPacket(out data, PktType.SI);
                // The reply must be closed by EOT within 2000 ms. A positive ReadPacket result
                // then becomes 0, and zero or a negative code is passed back unchanged.
                if (CheckEOT(2000))
                    return result > 0 ? 0 : result;
                return ReadEOTTimeOut;
            }
            return ExecFail;
        }
        // VC
        public void Write(byte[] buffer, int offset, int count)
        {
            // Raw write that skips packet framing. It does nothing, and raises nothing, unless the
            // mode is ACM and the port is open.
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.SerialPort.Write(buffer, offset, count);
        }
        // VC
        public void Open(BaudRate baudrate, UartAttr uartattr)
        {
            if (_CommMode == UsbMode.ACM && !_IsOpen)
            {
                // The rate doubles per enum step from 1200 at value 1. For example, value 4 gives
                // 1200 × 2^3 = 9600 and value 7 gives 76800.
                InstanceofVC.SerialPort.BaudRate = (int)(1200 * (Math.Pow(2, (int)baudrate - 1)));
                // A UartAttr not listed here leaves parity and data bits as they were. Stop bits
                // are set to one in every case.
                switch (uartattr)
                {
                    case UartAttr.N81:
                        InstanceofVC.SerialPort.Parity = System.IO.Ports.Parity.None;
                        InstanceofVC.SerialPort.DataBits = 8;
                        break;
                    case UartAttr.E71:
                        InstanceofVC.SerialPort.Parity = System.IO.Ports.Parity.Even;
                        InstanceofVC.SerialPort.DataBits = 7;
                        break;
                    case UartAttr.O71:
                        InstanceofVC.SerialPort.Parity = System.IO.Ports.Parity.Odd;
                        InstanceofVC.SerialPort.DataBits = 7;
                        break;
                }
                InstanceofVC.SerialPort.StopBits = System.IO.Ports.StopBits.One;
                InstanceofVC.Open();
                // _IsOpen follows the SerialPort's own state, so an open that fails without
                // throwing leaves this object closed.
                _IsOpen = InstanceofVC.SerialPort.IsOpen;
            }
            else
                throw new System.IO.IOException("Already Opened or Wrong CommMode");
        }
        // HID and VC
        public void Open()
        {
            // A HID mode first probes the device and then opens it. ACM opens the serial port with
            // whatever settings the port properties hold.
            if (_CommMode != UsbMode.ACM && !_IsOpen)
            {
                // The first call, in Search mode with access 0, finds out which report kinds the
                // device offers. A second call in Read mode then opens it with an access value
                // chosen by whether it has feature reports, input reports or both.
                InstanceofHID.SearchForHidDevice(0x0, 3, HID.OpenHIDMode.Search);
                if (InstanceofHID.hasHidFeature)
                {
                    if (InstanceofHID.hasHidInput)
                        InstanceofHID.SearchForHidDevice(0xC0000000, 3, HID.OpenHIDMode.Read);
                    else
                        InstanceofHID.SearchForHidDevice(0x40000000, 3, HID.OpenHIDMode.Read);
                    // _IsOpen becomes true once a device with feature or input reports has been
                    // found and the Read-mode search has been called.
                    _IsOpen = true;
                }
                else if (InstanceofHID.hasHidInput)
                {
                    InstanceofHID.SearchForHidDevice(0x80000000, 3, HID.OpenHIDMode.Read);
                    _IsOpen = true;
                }
                else
                    throw new System.IO.IOException("Can't find appropriate device");
            }
            else if (_CommMode == UsbMode.ACM && !_IsOpen) // for VC
            {
                InstanceofVC.Open();
                _IsOpen = InstanceofVC.SerialPort.IsOpen;
            }
            else
                throw new System.IO.IOException("Already Opened or Wrong CommMode");
        }
        // HID and VC
        public void Close()
        {
            // Closes only the backend for the current mode, and clears _IsOpen even when nothing
            // was open, so a second Close just clears the flag again.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                InstanceofHID.HIDDeviceClose();
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.Close();
            _IsOpen = false;
        }
        // HID and VC
        private void SetIsSync(bool IsSync)
        {
            // Switches the active backend between synchronous and asynchronous reception.
            // InsertCard calls it with false once a card request has been sent.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                InstanceofHID.SetIsSync(IsSync);
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.SetIsSync(IsSync);
        }
        // HID and VC
        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            // Returns the backend's result, or -1 when closed. IsSync is passed through as given,
            // and the EMV transaction commands below send false here.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.WritePacket(IsSync, type, DataIn);
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.WritePacket(IsSync, type, DataIn);
            else
                return -1;
        }
        // HID and VC
        private int WritePacket(bool IsSync, PktType type, byte[] MsgId, byte[] data)
        {
            // This overload takes the command code and its data separately, and the command
            // helpers in this class send through it.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.WritePacket(IsSync, type, MsgId, data);
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.WritePacket(IsSync, type, MsgId, data);
            else
                return -1;
        }
        // HID and VC
        public int ReadByte()
        {
            // Returns the backend's byte or a negative code, or -1 when closed. The command
            // helpers only compare the result with EOT, so a negative code lets them go on to
            // ReadPacket.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.ReadByte();
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.ReadByte();
            else
                return -1;
        }
        // HID and VC
        private int ReadPacket(out byte[] data, PktType Type)
        {
            // data is cleared first so the caller sees null when the port is closed.
            data = null;
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.ReadPacket(out data, Type);
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.ReadPacket(out data, Type);
            else
                return -1;
        }
        // HID and VC
        public int ReadPacket(out byte[] data)
        {
            data = null;
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.ReadPacket(out data);
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.ReadPacket(out data);
            else
                return -1;
        }
        // HID and VC
        private bool CheckEOT(int Timeout)
        {
            // Waits up to Timeout milliseconds for EOT from the active backend, and gives false
            // when closed.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                return InstanceofHID.CheckEOT(Timeout);
            else if (_CommMode == UsbMode.ACM && _IsOpen)
                return InstanceofVC.CheckEOT(Timeout);
            else
                return false;
        }
        // HID and VC
        public static int GetReaderPID(out byte[] PID)
        {
            // Static and independent of CommMode. The HID lookup is tried first and its bytes are
            // reversed in place, while a VirtualCom result is returned in its own order. Returns
            // -1 only when neither lookup finds a reader.
            PID = null;
            PID = HID.GetReaderPID();
            if (PID != null)
            {
                Array.Reverse(PID);
                return 0;
            }
            else
            {
                PID = VirtualCom.GetReaderPID();
                if (PID != null)
                    return 0;
                else
                    return -1;
            }
        }
        // HID and VC
        public void DiscardInBuffer()
        {
            // Clears only the current mode's backend, and only while open.
            if (_CommMode != UsbMode.ACM && _IsOpen)
                InstanceofHID.DiscardInBuffer();
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.DiscardInBuffer();
        }
        // HID and VC
        public void DiscardOutBuffer()
        {
            if (_CommMode != UsbMode.ACM && _IsOpen)
                InstanceofHID.DiscardOutBuffer();
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.DiscardOutBuffer();
        }
        // HID and VC
        public int SetReaderSN(Byte[] SN)
        {
            int result;
            // SN may be empty or up to 16 bytes. Null or anything longer throws ArgumentException
            // before anything is sent.
            if (SN == null || SN.Length > 16)
            {
                throw new ArgumentException(String.Format("SetReaderSN: SN length > 16 or SN is null"), "SN");
            }
            // SN bytes go out unchanged as the data of SI command "05". The exchange then follows
            // the refusal, reply and EOT steps described above.
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("05"), SN)) == 0)
            {
                if ((result = ReadByte()) != EOT)
                {
                    byte[] data = null;
                    result = ReadPacket(out data, PktType.SI);
                    if (CheckEOT(2000))
                        return result > 0 ? 0 : result;
                    return ReadEOTTimeOut;
                }
                return PacketNotAccepted;
            }
            return result;
        }
        // HID and VC
        public int GetReaderSN(out byte[] SN)
        {
            // Reads the serial number with SI "06". The reply bytes are returned as received.
            return Getter(PktType.SI, "06", "", out SN);
        }
        // HID and VC
        public bool PktCommTest()
        {
            // Two-round check with SI "09". It passes only if every step succeeds, EOT closes the
            // second round and the second reply's byte at index 2 is 0x30, the character '0'.
            int result;
            byte[] Data3 = null;
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("09"), Encoding.ASCII.GetBytes(""))) != 0)
                return false;
            if ((result = ReadByte()) == EOT)
                return false;
            if ((result = ReadPacket(out byte[] Data, PktType.SI)) < 0)
                return false;
            // The first round's trailing EOT is not checked before this one-second pause.
            Thread.Sleep(1000);
            // Echoes the first reply minus its first two bytes; for example, a five-byte reply
            // sends back its bytes 2 to 4. A reply shorter than two bytes makes GetRange throw
            // ArgumentException.
            Data3 = new List<byte>(Data).GetRange(2, Data.Length - 2).ToArray();
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("09"), Data3)) != 0)
                return false;
            if ((result = ReadByte()) == EOT)
                return false;
            if ((result = ReadPacket(out byte[] Data2, PktType.SI)) < 0)
                return false;
            if (!CheckEOT(2000))
                return false;
            return Data2[2] == 0x30;
        }
        // HID and VC
        public bool AliveTest()
        {
            // Only checks that the SI "11" packet could be written. No reply byte or packet is
            // read here.
            int result;
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("11"), Encoding.ASCII.GetBytes(""))) != 0)
                return false;
            return true;
        }
        // HID and VC
        public int SetReaderTime(DateTime time)
        {
            int result;
            // Builds yyyyMMdd, then one day-of-week digit, then HHmmss, 15 characters in all. The
            // digit comes from DateTime.Now rather than from time, with Sunday as 0 through
            // Saturday as 6, and is spliced into the format string, where a digit is copied
            // literally.
            string timestamp = time.ToString("yyyyMMdd"+((int)DateTime.Now.DayOfWeek % 7)+"HHmmss");
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("18"), Encoding.ASCII.GetBytes(timestamp))) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            result = ReadPacket(out data, PktType.SI);
            if (CheckEOT(2000))
                return result > 0 ? 0 : result;
            return ReadEOTTimeOut;
        }

        // HID and VC
        private int Getter(PktType type, string cmd, string parameters, out byte[] dataout)
        {
            // Shared request/reply helper. It writes cmd and parameters as ASCII in a synchronous
            // packet of the given type and treats an EOT first byte as PacketNotAccepted. It then
            // reads the reply, checking for the closing EOT only for SI packets. On success
            // dataout holds the reply and 0 is returned, and a zero or negative ReadPacket result
            // is returned as is with dataout still set.
            int result;
            dataout = null;
            if ((result = WritePacket(true, type, Encoding.ASCII.GetBytes(cmd), Encoding.ASCII.GetBytes(parameters))) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            result = ReadPacket(out data, type);
            // STX exchanges skip the EOT wait, so their trailing bytes, if any, are left for the
            // backend.
            if (type == PktType.SI && !CheckEOT(2000))
                return ReadEOTTimeOut;
            dataout = data;
            return result > 0 ? 0 : result;
        }
        // HID and VC  
        public int GetReaderTime(out byte[] time)
        {
            return Getter(PktType.SI, "18", "", out time);
        }
        // HID and VC
        public int GetFWVersion(out byte[] version)
        {
            return Getter(PktType.SI, "19", "", out version);
        }
        // HID and VC
        private int SetParameters(PktType type, string cmd, string parameters)
        {
            // Runs the same exchange as Getter but returns one status byte of the reply instead of
            // the data. The byte sits at the index equal to cmd's length, so index 2 for "1P" and
            // index 3 for "R11". Callers compare it with 0x30, 0x31 or 0x46.
            int result;
            if ((result = WritePacket(true, type, Encoding.ASCII.GetBytes(cmd), Encoding.ASCII.GetBytes(parameters))) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            // A negative ReadPacket code is returned directly, and zero or more goes on to the EOT
            // check and status byte.
            if ((result = ReadPacket(out data, type)) < 0)
                return result;
            if (type == PktType.SI && !CheckEOT(2000))
                return ReadEOTTimeOut;
            return cmd.Length == 2 ? data[2]:data[3];
        }
        // HID and VC
        public int SendBeeperCmd(byte[] cmdbuffer)
        {
            int result;
            // cmdbuffer is turned into ASCII text as the SI "1P" parameter. Status 0x30, the
            // character '0', gives 0, any other status gives ExecFail, and negative codes are
            // passed through.
            if ((result = SetParameters(PktType.SI, "1P", Encoding.ASCII.GetString(cmdbuffer))) < 0)
                return result;
            return result == 0x30 ? 0 : ExecFail;
        }
        // HID and VC
        public int SendLedCmd(byte[] cmdbuffer)
        {
            int result;
            // Same pattern as SendBeeperCmd with SI command "1R".
            if ((result = SetParameters(PktType.SI, "1R", Encoding.ASCII.GetString(cmdbuffer))) < 0)
                return result;
            return result == 0x30 ? 0 : ExecFail;
        }
        // HID and VC
        private int SetMode(string cmd, int mode)
        {
            // Sends cmd with mode as decimal text. It succeeds only when the reply's first three
            // bytes equal cmd followed by that text; for example, "1M" with mode 1 expects the
            // reply to start "1M1".
            int result;
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes(cmd), Encoding.ASCII.GetBytes(mode.ToString()))) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            if ((result = ReadPacket(out data, PktType.SI)) < 0)
                return result;
            if (!CheckEOT(2000))
                return ReadEOTTimeOut;
            // A reply shorter than three bytes makes GetRange throw ArgumentException instead of
            // returning an error code.
            data = new List<byte>(data).GetRange(0, 3).ToArray();
            if (data.SequenceEqual(Encoding.ASCII.GetBytes(cmd + mode)) )
                return result > 0 ? 0 : result;

            return ExecFail;
        }
        // HID and VC
        public int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            // true sends "1M" with "1" and false sends it with "0", through the echo check in
            // SetMode.
            return SetMode("1M", EnableDefaultUIBehavior ? 1 : 0);
        }
        // HID and VC
        public int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            // Raises the active backend's read timeout to 10000 ms for the "1Q" exchange and
            // restores the saved value afterwards. The ReadTimeout property keeps reporting its
            // own field throughout.
            int oldtimerout;
            if (_CommMode == UsbMode.ACM)
            {
                oldtimerout = InstanceofVC.ReadTimeout;
                InstanceofVC.ReadTimeout = 10000;
            }
            else
            {
                oldtimerout = InstanceofHID.ReadTimeout;
                InstanceofHID.ReadTimeout = 10000;
            }
            int result = SetMode("1Q", EnableDefaultUIBehavior ? 1 : 0);
            if (_CommMode == UsbMode.ACM)
                InstanceofVC.ReadTimeout = oldtimerout;
            else
                InstanceofHID.ReadTimeout = oldtimerout;
            return result;
        }
        // HID and VC
        public int SetUsbMode(UsbMode mode)
        {
            // Asks the reader to switch its USB mode. This object's CommMode is left unchanged.
            int result;
            // The mode goes out as its enum integer in decimal: ACM "0", KBD "1", MSR "2".
            if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("1S"), Encoding.ASCII.GetBytes(((int)mode).ToString()))) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            if ((result = ReadPacket(out data, PktType.SI)) < 0)
                return result;
            if (!CheckEOT(2000))
                return ReadEOTTimeOut;
            data = new List<byte>(data).GetRange(0, 3).ToArray();
            if (data == null || data.Length != 3)
                return ExecFail;
            // The reply byte at index 2 must be 0x30, the character '0', for success.
            if (data[2] == 0x30)
                return result > 0 ? 0 : result;

            return ExecFail;
        }
        // HID and VC
        public int GetTamperEvidence(out byte[] buffer)
        {
            // Reads SI "20" and returns the reply bytes unchanged.
            return Getter(PktType.SI, "20", "", out buffer);
        }
        // HID and VC
        public int SetResetTime(byte[] cmdbuffer)
        {
            int result;
            // cmdbuffer becomes the ASCII parameter of SI "27", and success is status 0x30.
            if ((result = SetParameters(PktType.SI, "27", Encoding.ASCII.GetString(cmdbuffer))) < 0)
                return result;

            return result == 0x30 ? 0 : ExecFail;
        }
        // HID and VC
        public int InsertCard(bool EnableMsr, bool EnableIcc)
        {
            int result;
            // The parameter is two digits, MSR flag then ICC flag; for example, (true, false)
            // sends "10". As an STX exchange there is no EOT wait.
            if ((result = SetParameters(PktType.STX, "QK", Convert.ToInt32(EnableMsr).ToString() + Convert.ToInt32(EnableIcc))) < 0)
                return result;
            // Runs whenever the exchange itself returned no negative code, before the status byte
            // is judged.
            SetIsSync(false);
            // When either reader is turned off, including the call from AbortTransaction with both
            // false, the method pauses one second before returning.
            if (EnableMsr == false || EnableIcc == false)
                Thread.Sleep(1000);

            return result == 0x30 ? 0 : ExecFail;
        }
        // HID and VC
        public int SetBinExceptionTbl(Byte[] signatureBuf, Byte[] tableBuf)
        {
            // The parameter is '.', the signature text, FS, then the table text. Success here is
            // status 0x31, unlike the 0x30 of the SI setters.
            string parameters = "." + Encoding.ASCII.GetString(signatureBuf) + FS + Encoding.ASCII.GetString(tableBuf);
            int result;
            if ((result = SetParameters(PktType.STX, "ED", parameters)) < 0)
                return result;

            return result == 0x31 ? 0 : ExecFail;
        }
        // HID and VC
        public int SetPublicKeys(int KeyType, Byte[] modulus, Byte[] exponent, Byte[] signature)
        {
            int result;
            // Sends three STX "R11" packets in order: signature as part 1, exponent as part 2 and
            // modulus as part 3. Each is prefixed "11", the key-type digit and the part number,
            // then FS. KeyType 0 goes out as "3", so KeyType 2 with the signature gives "1121" +
            // FS + signature text.
            string parameters = "11" + (KeyType == 0 ? "3":KeyType.ToString()) + "1" + FS + Encoding.ASCII.GetString(signature);
            if ((result = SetParameters(PktType.STX, "R11", parameters)) < 0)
                return result;
            // Status 0x31 after part 1 or part 2 stops the sequence with ExecFail, while any other
            // status moves on to the next part.
            if (result == 0x31)
                return ExecFail;
            parameters = "11" + (KeyType == 0 ? "3" : KeyType.ToString()) + "2" + FS + Encoding.ASCII.GetString(exponent);
            if ((result = SetParameters(PktType.STX, "R11", parameters)) < 0)
                return result;
            if (result == 0x31)
                return ExecFail;
            parameters = "11" + (KeyType == 0 ? "3" : KeyType.ToString()) + "3" + FS + Encoding.ASCII.GetString(modulus);
            if ((result = SetParameters(PktType.STX, "R11", parameters)) < 0)
                return result;
            // Only a final status of 0x46, the character 'F', counts as success.
            return result == 0x46 ? 0 : ExecFail;
        }
        // HID and VC
        public int SetCerts(int CertType, Byte[] x509CertBuf)
        {
            int result;
            // The parameter is "11", the cert-type digit (0 sent as "3"), FS and the certificate
            // bytes as ASCII. Success is status 0x46.
            string parameters = "11" + (CertType == 0 ? "3" : CertType.ToString()) + FS + Encoding.ASCII.GetString(x509CertBuf);
            if ((result = SetParameters(PktType.STX, "R13", parameters)) < 0)
                return result;
            return result == 0x46 ? 0 : ExecFail;
        }
        // HID and VC
        public int GetPublicKeyHash(out byte[] buffer)
        {
            // Reads STX "R15" with no parameters, so the reply is returned without an EOT wait.
            return Getter(PktType.STX, "R15", "", out buffer);
        }
        // HID and VC
        public int GetTerminalID(out byte[] buffer)
        {
            // Reads the terminal ID with SI "1T" and empty parameters. SetTerminalID uses the same
            // code with the ID as parameter.
            return Getter(PktType.SI, "1T", "", out buffer);
        }
        // HID and VC
        public int SetTerminalID(Byte[] idBuf)
        {
            int result;
            // idBuf becomes ASCII parameter text, and status 0x30 means success.
            if ((result = SetParameters(PktType.SI, "1T", Encoding.ASCII.GetString(idBuf))) < 0)
                return result;
            return result == 0x30 ? 0 : ExecFail;
        }
        // HID and VC
        public int GetBinExceptionTblHash(out byte[] buffer)
        {
            // Reads STX "EF" and returns the reply unchanged.
            return Getter(PktType.STX, "EF", "", out buffer);
        }

        // HID and VC
        public bool AbortTransaction()
        {
            // Sends "QK" with "00", which also brings the one-second pause in InsertCard.
            return InsertCard(false, false) == 0 ? true : false;
        }
        // VC
        private string Check_val(string temp, out string output)
        {
            // Maps a lowercase format token from a config file to a digit: "a" gives "1", "b" "2",
            // "an" "3", "ans" "4", "n" "6", and both "cn" and "d" give "5". Known tokens return
            // null. An unknown token is copied to output unchanged and "Format_Err" is returned.
            if(temp.Equals("ans"))
                output = "4";
            else if (temp.Equals("an"))
                output = "3";
            else if (temp.Equals("a"))
                output = "1";
            else if (temp.Equals("b"))
                output = "2";
            else if (temp.Equals("cn"))
                output = "5";
            else if (temp.Equals("n"))
                output = "6";
            else if (temp.Equals("d"))
                output = "5";
            else
            {
                output = temp;
                return "Format_Err";
            }
            return null;
        }
        // HID and VC
        public int SetEmvTermConf(string path, out byte[] buffer)
        {
            // Reads the file line by line, skipping blank lines, and stops at the first line whose
            // first character is not a digit. Each kept line is split on single spaces, and its
            // first field must have even length of at most 8. The second field must be a token
            // known to Check_val, which replaces it with its digit. Fields are rejoined with FS,
            // each line is appended after SUB to the prefix "11", and the whole is sent as STX
            // "T01".
            buffer = null; string tempstr;
            string parameters = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                while (!sr.EndOfStream)
                {
                    tempstr = sr.ReadLine();
                    if (tempstr.Trim() == "")
                        continue;
                    // The line is known not to be blank here, but a line starting with a space
                    // still reaches this test and ends parsing.
                    int t = Convert.ToChar(tempstr.Substring(0, 1));
                    if (t < '0' || t > '9')
                        break;
                    string[] arr = tempstr.Split(' ');
                    if (arr[0].Length % 2 != 0 || arr[0].Length > 8)
                        return ExecFail;
                    tempstr = Check_val(arr[1],out arr[1]);
                    if (tempstr == "Format_Err")
                        return ExecFail;
                    // For example, the line "AB12 n 01" adds SUB + "AB12" + FS + "6" + FS + "01".
                    parameters += SUB + string.Join(FS.ToString(), arr);
                }
            }
            return Getter(PktType.STX, "T01", parameters, out buffer);
        }
        // HID and VC
        public int SetEmvCapk(string path, out byte[] buffer)
        {
            // Reads with one line of lookahead: temp holds the current line while tempstr already
            // holds the next, so the loop handles every line but the last. Each handled line must
            // be exactly "name value". A PKExp line adds "1" for value 03 or "2" for 010001, and
            // other lines add their value. The result after the prefix "1" is sent as the first
            // STX "T03".
            buffer = null; string tempstr = "";
            string parameters = "1";
            string[] arr;
            int result;
            using (StreamReader sr = new StreamReader(path))
            {
                string temp = sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    tempstr = sr.ReadLine();
                    if (temp.Trim() == "")
                        continue;
                    arr = temp.Split(' ');
                    if (arr.Length != 2)
                        return ExecFail;
                    if (string.Compare(arr[0], "PKExp") == 0)
                    {
                        if (string.Compare(arr[1], "03") == 0)
                            parameters += "1";
                        else if (string.Compare(arr[1], "010001") == 0)
                            parameters += "2";
                        else
                            return ExecFail;
                    }
                    else
                        parameters += arr[1];

                    // temp moves to the lookahead line only at the end of each pass.
                    temp = tempstr;
                }
            }
            if ((result = Getter(PktType.STX, "T03", parameters, out buffer)) < 0)
                return result;
            // The reply byte at index 4 must be the character '0' before the last line is sent.
            if (buffer[4] != '0')
                return ExecFail;
            if ((arr = tempstr.Split(' ')).Length != 2)
                return ExecFail;
            // The last line must also be "name value". Only its value is sent, prefixed "2"; for
            // example, "Key ABCD" gives "2ABCD".
            parameters = "2" + arr[1];
            return Getter(PktType.STX, "T03", parameters, out buffer);
            
        }
        // HID and VC
        public int SetEmvAppConf(string path, out byte[] buffer)
        {
            buffer = null; string tempstr;
            string parameters = "11";
            using (StreamReader sr = new StreamReader(path))
            {
                // The file's first line is taken as is, with no format check, and put after SUB
                // ahead of the tag lines.
                parameters += SUB + sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    tempstr = sr.ReadLine();
                    if (tempstr.Trim() == "")
                        continue;
                    int t = Convert.ToChar(tempstr.Substring(0, 1));
                    if (t < '0' || t > '9')
                        break;
                    string[] arr = tempstr.Split(' ');
                    if (arr[0].Length % 2 != 0 || arr[0].Length > 8)
                        return ExecFail;
                    tempstr = Check_val(arr[1], out arr[1]);
                    if (tempstr == "Format_Err")
                        return ExecFail;
                    parameters += SUB + string.Join(FS.ToString(), arr);
                }
            }
            // The tag lines follow the same rules as in SetEmvTermConf, and the result goes out as
            // STX "T05".
            return Getter(PktType.STX, "T05", parameters, out buffer);
            
        }

        /// <summary>
        /// Checks a five-field data-format line: field 0 has even length of at most 8, fields 2 and
        /// 3 have exactly two characters and field 4 exactly one. Field 1 is not checked here.
        /// Returns -1 at the first mismatch and 0 otherwise.
        /// </summary>
        private int check_format_len(string[] tempStringArray)
        {
            int tempvalue = 0;
            tempvalue = tempStringArray[0].Length;
            if (tempvalue > 8 || tempvalue % 2 != 0)
                return -1;
            tempvalue = tempStringArray[2].Length;
            if (tempvalue != 2)
                return -1;
            tempvalue = tempStringArray[3].Length;
            if (tempvalue != 2)
                return -1;
            tempvalue = tempStringArray[4].Length;
            if (tempvalue != 1)
                return -1;
            return 0;
        }
        /// <summary>
        /// Uppercase mapping used by SetEmvDataFmtTbl: "A" gives "1", "B" "2", "AN" "3", "ANS" "4",
        /// "CN" "5" and "N" "6". Any other input sets output to null and reports nothing.
        /// </summary>
        private void change_format(string input,out string output)
        {
            switch(input)
            {
                case "A":
                    output = "1";
                    break;
                case "B":
                    output = "2";
                    break;
                case "AN":
                    output = "3";
                    break;
                case "ANS":
                    output = "4";
                    break;
                case "CN":
                    output = "5";
                    break;
                case "N":
                    output = "6";
                    break;
                default:
                    output = null;
                    break;
            }
        }
        // HID and VC
        public int SetEmvDataFmtTbl(string path, out byte[] buffer)
        {
            // Each nonblank line must have exactly five space-separated fields, and a bad line
            // stops the whole load with ExecFail. The lines are appended to "1" and sent as STX
            // "T07".
            buffer = null; string tempstr;
            string parameters = "1";
            using (StreamReader sr = new StreamReader(path))
            {
                while(!sr.EndOfStream)
                {
                    tempstr = sr.ReadLine();
                    if (tempstr.Trim() == "")
                        continue;
                    string[] arr = tempstr.Split(' ');
                    if (arr.Length != 5)
                        return ExecFail;
                    if (check_format_len(arr) != 0)
                        return ExecFail;
                    // An unknown format becomes null, and string concatenation treats null as
                    // empty, so that line goes out without its format digit.
                    change_format(arr[1], out arr[1]);
                    // For example, "AB12 B 01 02 X" adds SUB + "AB12" + FS + "20102X", with the
                    // format digit and the last three fields run together.
                    parameters += SUB + arr[0] + FS + arr[1] + arr[2] + arr[3] + arr[4];
                }
            }
            return Getter(PktType.STX, "T07", parameters, out buffer);
            
        }
        // HID and VC
        public int GetEmvConfList(int config, out byte[] buffer)
        {
            buffer = null;
            // Only config values 1 to 4 are sent. Anything else returns ExecFail before any I/O.
            if (config != 1 && config != 2 && config != 3 && config != 4)
                return ExecFail;
            return Getter(PktType.STX, "T09", config.ToString(), out buffer);
        }
        // HID and VC
        public int DelEmvConfData(int config, byte[] datain, out byte[] buffer)
        {
            buffer = null;
            if (config != 1 && config != 2 && config != 3 && config != 4)
                return ExecFail;
            // The parameter is the config digit, SUB, then datain as ASCII; for example, config 2
            // starts the parameter with "2" followed by SUB.
            return Getter(PktType.STX, "T0B", config + "" + SUB + Encoding.ASCII.GetString(datain), out buffer);
        }
        // HID and VC
        public int EmvSndRuntimeData(Byte[] datain, out byte[] buffer)
        {
            buffer = null;
            // Encoding.ASCII turns each byte above 0x7F into '?', so datain must be 7-bit text to
            // arrive unchanged. The same holds for T21 and T2H below.
            return Getter(PktType.STX, "T1D", Encoding.ASCII.GetString(datain), out buffer);
        }
        // HID and VC
        public int EmvGetTagValues(Byte[] datain, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, "T21", Encoding.ASCII.GetString(datain), out buffer);
        }
        // HID and VC
        public int EmvGetTransactionData(Byte[] datain, out byte[] buffer)
        {
            buffer = null;
            return Getter(PktType.STX, "T2H", Encoding.ASCII.GetString(datain), out buffer);
        }
        // HID and VC
        public int EmvAbortTransaction()
        {
            // Sends STX "T1C" and then reads a single byte under a 500 ms timeout, putting the
            // previous timeout back afterwards. The byte read is discarded, the read happens even
            // if the write failed, and the write result is what is returned.
            int result = WritePacket(true, PktType.STX, Encoding.ASCII.GetBytes("T1C"), Encoding.ASCII.GetBytes(""));
            int oldtimerout;
            if (_CommMode == UsbMode.ACM)
            {
                oldtimerout = InstanceofVC.ReadTimeout;
                InstanceofVC.ReadTimeout = 500;
            }
            else
            {
                oldtimerout = InstanceofHID.ReadTimeout;
                InstanceofHID.ReadTimeout = 500;
            }
            ReadByte();
            if (_CommMode == UsbMode.ACM)
                InstanceofVC.ReadTimeout = oldtimerout;
            else
                InstanceofHID.ReadTimeout = oldtimerout;
            return result;
        }
        // HID and VC
        public int EmvTransactionInit()
        {
            int result;
            // Written with IsSync false. No reply is read here, and both paths return the write
            // result.
            if ((result = WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T11"), Encoding.ASCII.GetBytes(""))) != 0)
                return result;
            return result;
        }
        // HID and VC
        public int EmvSelectNextApp()
        {
            int result;
            // Same pattern as EmvTransactionInit for STX "T13".
            if ((result = WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T13"), Encoding.ASCII.GetBytes(""))) != 0)
                return result;
            return result;
        }
        // HID and VC
        public int EmvTransStart(Byte[] datain)
        {
            int result;
            // datain is sent as is as the data of STX "T15" without waiting for a reply.
            if ((result = WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T15"), datain)) != 0)
                return result;
            return result;
        }
        // HID and VC
        public int EmvOnlineProc(Byte[] datain)
        {
            int result;
            // datain is sent as the data of STX "T17", again without reading a reply.
            if ((result = WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T17"), datain)) != 0)
                return result;
            return result;
        }
        // HID and VC
        public int EmvSndIssuerScript(Byte[] datain)
        {
            int result;
            // datain is sent as the data of STX "T19" with IsSync false.
            if ((result = WritePacket(false, PktType.STX, Encoding.ASCII.GetBytes("T19"), datain)) != 0)
                return result;
            return result;
        }
        // HID and VC
        public int EmvGetTransArmorTrackData(int TrkNo, out byte[] buffer)
        {
            buffer = null;
            // Only tracks 0 and 1 are accepted, and they are sent as the single digit parameter of
            // "T43".
            if (TrkNo != 0 && TrkNo != 1)
                return ExecFail;
            return Getter(PktType.STX, "T43", (TrkNo == 0 ? "0" : "1"), out buffer);
        }
        // HID and VC
        public Boolean EmvCheckCardPresence()
        {
            byte[] buffer = null;
            // Returns false on a negative Getter result or a null reply. Otherwise it returns true
            // only when the reply byte at index 3 is 0x46, the character 'F'.
            if (Getter(PktType.STX, "I00", "", out buffer) < 0 || buffer == null)
                return false;
            return buffer[3] == 0x46 ? true : false;
        }
        // HID and VC
        public int GetEncryptingMode(out bool IsTDES)
        {
            byte[] buffer = null;
            IsTDES = false;
            int result = Getter(PktType.STX, "Q7", "", out buffer);
            // Any nonzero Getter result is returned. On 0, IsTDES becomes true only for a reply of
            // exactly three bytes whose byte at index 2 is 0x31, and otherwise it stays false
            // while 0 is still returned.
            if (result != 0)
                return result;
            if (buffer != null && buffer.Length == 3)
                IsTDES = buffer[2] == 0x31 ? true : false;
            return 0;
        }
        // HID and VC
        public int SetEncryptingMode(bool IsTDES, out byte[] buffer)
        {
            buffer = null;
            // The parameter is '.' followed by "1" for TDES or "0" otherwise.
            return Getter(PktType.STX, "Q6", "."+(IsTDES?"1":"0"), out buffer);
        }
        // HID and VC
        public int SetMasterKey(string tr31bundle,out byte[] buffer)
        {
            buffer = null;
            // The bundle text is prefixed "0" and sent as SI "02", which includes the EOT wait.
            return Getter(PktType.SI, "02", "0"+tr31bundle,out buffer);
        }
        // HID and VC
        public int CheckMasterKey(bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // Sends "0", or "01" when QueryInfo is true, as the parameter of SI "04".
            return Getter(PktType.SI, "04", "0" + (QueryInfo?"1":""), out buffer);
        }
        // HID and VC
        public int SetDUKPTInitialKey(int KeySet,string tr31bundle, out byte[] buffer)
        {
            buffer = null;
            // Key sets 0 to 7 are accepted. Set 0 uses "90" with the bundle alone, while sets 1 to
            // 7 use "94" with the bundle, FS and the set digit; for example, KeySet 3 sends bundle
            // + FS + "3".
            if (KeySet < 0 || KeySet > 7)
                return ExecFail;
            return Getter(PktType.STX, KeySet == 0? "90":"94",tr31bundle + (KeySet == 0 ? "":FS.ToString() + KeySet), out buffer);
        }
        // HID and VC
        public int SelectDUKPTKeySet(int KeySet)
        {
            byte[] buffer = null; int result;
            // Success needs the whole reply text to be "96" followed by the set number, so set 3
            // expects exactly "963". PacketNotAccepted becomes ExecFail, and other codes fall
            // through to the comparison.
            result = Getter(PktType.STX, "96", KeySet.ToString(), out buffer);
            if (result == PacketNotAccepted)
                return ExecFail;
            if (string.Compare(Encoding.ASCII.GetString(buffer), "96" + KeySet) == 0)
                return 0;
            return ExecFail;
        }
        // HID and VC
        public int CheckDUKPTKeySet(int KeySet,bool QueryInfo, out byte[] buffer)
        {
            buffer = null;
            // The parameter is KeySet in decimal with "1" appended when QueryInfo is true. No
            // range check is done here.
            return Getter(PktType.STX, "98", KeySet + (QueryInfo?"1":""), out buffer);
        }
        // HID and VC
        public int TestDUKPT(Boolean IsDebit, string Account, string Amount, out byte[] buffer)
        {
            buffer = null;
            // The account must be 8 to 19 characters, all decimal digits. The amount must be 4 to
            // 8 characters, but its content is not checked.
            if(Account.Length < 8 || Account.Length > 19 || !Regex.IsMatch(Account,@"^\d+$")) 
                return ExecFail;
            if(Amount.Length < 4 || Amount.Length > 8 )
                return ExecFail;
            // The parameter is the account, FS, 'D' for debit or 'C' otherwise, then the amount.
            return Getter(PktType.STX, "76", Account + FS + (IsDebit? "D" : "C") + Amount, out buffer);
        }
        // HID and VC
        public static void ParseTrkData(bool IsTDES, MSRDataType type, byte[] data, out TrackData a)
        {
            // Gives a every array and empty strings first, so fields left untouched by an early
            // stop read as zero bytes or "". Format problems are reported only through
            // Debug.WriteLine or by leaving those defaults.
            a = new TrackData();
            a.TrkDataLayout = new Byte[2];
            a.TrkDecodeResult = new Byte[3];
            a.TrkLuhnResult = new Byte[3];
            a.ObfuscatedTrks = new string[3];
            a.EncryptedTrks = new string[3];
            a.TrkMACs = new string[3];
            a.KSN = "";
            for (int i = 0; i < 3; i++)
            {
                a.ObfuscatedTrks[i] = "";
                a.EncryptedTrks[i] = "";
                a.TrkMACs[i] = "";
            }

            switch (type)
            {
                case MSRDataType.Format1:
                    {
                        // Format1 is a fixed-offset block of 1715 bytes whose byte 0 is skipped. A
                        // 1714-byte block is copied one position to the right into a new array so
                        // the same offsets fit both sizes.
                        if (data == null || data.Length < 1714)
                        {
                            Debug.WriteLine("ParseTrkData: MSRDataType.Format1: data length < 1715 or data is null");
                            break;
                        }
                        if (data.Length == 1714)
                        {
                            Byte[] tmpdata = new Byte[1715];
                            Array.Copy(data, 0, tmpdata, 1, 1714);
                            data = tmpdata;
                        }

                        // The offsets are: decode results at 1 to 3, bytes 4 to 7 skipped,
                        // AllTrksDataAreFormat at 8, Luhn results at 9 to 11 and layout at 12 and
                        // 13. Next come two 400-byte encrypted fields at 14 and 414, three skipped
                        // bytes at 814 to 816, and three 160-byte fields at 817, 977 and 1137.
                        // With IsTDES, two bytes are skipped and a KSN of up to 20 bytes starts at
                        // 1299.
                        int Ptr = 1;
                        a.TrkDecodeResult[0] = data[Ptr++];
                        a.TrkDecodeResult[1] = data[Ptr++];
                        a.TrkDecodeResult[2] = data[Ptr++];

                        ++Ptr;/* skip exponent service ID and service data length*/
                        ++Ptr; ++Ptr;

                        ++Ptr;/* skip all tracks obfuscation method*/

                        Byte AllTrksDataAreFormat = data[Ptr++];
                        a.TrkLuhnResult[0] = data[Ptr++];
                        a.TrkLuhnResult[1] = data[Ptr++];
                        a.TrkLuhnResult[2] = data[Ptr++];
                        a.TrkDataLayout[0] = data[Ptr++];
                        a.TrkDataLayout[1] = data[Ptr++];

                        int Origin = Ptr;
                        // Each field is read as characters until a zero byte or its fixed width.
                        // Ptr then jumps to the field's end wherever reading stopped, so a short
                        // value does not shift the later offsets.
                        while (data[Ptr] != 0 && (Ptr < Origin + 400))
                            a.EncryptedTrks[0] += Convert.ToChar(data[Ptr++]).ToString();
                        Ptr = Origin + 400;
                        Origin = Ptr;
                        while (data[Ptr] != 0 && (Ptr < Origin + 400))
                            a.EncryptedTrks[1] += Convert.ToChar(data[Ptr++]).ToString();
                        Ptr = Origin + 400;
                        ++Ptr; ++Ptr; ++Ptr;/* skip limitation for decrypting */
                        Origin = Ptr;
                        while (data[Ptr] != 0 && (Ptr < Origin + 160))
                            a.ObfuscatedTrks[0] += Convert.ToChar(data[Ptr++]).ToString();
                        Ptr = Origin + 160;
                        Origin = Ptr;
                        while (data[Ptr] != 0 && (Ptr < Origin + 160))
                            a.ObfuscatedTrks[1] += Convert.ToChar(data[Ptr++]).ToString();
                        Ptr = Origin + 160;
                        Origin = Ptr;
                        while (data[Ptr] != 0 && (Ptr < Origin + 160))
                            a.ObfuscatedTrks[2] += Convert.ToChar(data[Ptr++]).ToString();
                        if (IsTDES)
                        {
                            Ptr = Origin + 160;
                            ++Ptr;/* skip Key Type */
                            ++Ptr;/* skip KSN Length */
                            Origin = Ptr;
                            while (data[Ptr] != 0 && (Ptr < Origin + 20))
                                a.KSN += Convert.ToChar(data[Ptr++]).ToString();
                            // The last 16 characters of each non-empty encrypted track move into
                            // TrkMACs; for example, a 48-character field keeps 32 characters. A
                            // non-empty field shorter than 16 makes Substring throw. Format1 fills
                            // only entries 0 and 1, so entry 2 is skipped.
                            for (int i = 0; i < 3; ++i)
                            {
                                if (a.EncryptedTrks[i].Equals(""))
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }
                        }
                    }
                    break;
                case MSRDataType.Format2:
                    {
                        // The data is split on '|'. With IsTDES a seven-segment frame whose first
                        // segment starts with '<' and last starts with '>' carries a KSN in
                        // segment 5 and has MACs split off. A six-segment frame is parsed without
                        // KSN or MAC even when IsTDES is true.
                        string[] seg = Encoding.ASCII.GetString(data).Split('|');
                        if (IsTDES && seg.Length == 7 && seg[0][0] == '<' && seg[6][0] == '>')
                        {
                            if (seg[0].Length != 0)
                            {
                                // Convert.ToByte on a char yields its character code, so a '1' in
                                // the frame is stored as 0x31, not 1. Segment 0 holds layout at
                                // characters 1 and 2, decode and Luhn results at 7 and 8, and text
                                // from 9 onward.
                                a.TrkDataLayout[0] = Convert.ToByte(seg[0][1]);
                                a.TrkDataLayout[1] = Convert.ToByte(seg[0][2]);
                                a.TrkDecodeResult[0] = Convert.ToByte(seg[0][7]);
                                a.TrkLuhnResult[0] = Convert.ToByte(seg[0][8]);
                                a.ObfuscatedTrks[0] = seg[0].Substring(9);
                            }
                            a.EncryptedTrks[0] = seg[1];
                            if (seg[2].Length != 0)
                            {
                                // Segments 2 and 4 each start with a decode character and a Luhn
                                // character followed by that track's text, while segments 1 and 3
                                // are the encrypted tracks.
                                a.TrkDecodeResult[1] = Convert.ToByte(seg[2][0]);
                                a.TrkLuhnResult[1] = Convert.ToByte(seg[2][1]);
                                a.ObfuscatedTrks[1] = seg[2].Substring(2);
                            }
                            a.EncryptedTrks[1] = seg[3];
                            if (seg[4].Length != 0)
                            {
                                a.TrkDecodeResult[2] = Convert.ToByte(seg[4][0]);
                                a.TrkLuhnResult[2] = Convert.ToByte(seg[4][1]);
                                a.ObfuscatedTrks[2] = seg[4].Substring(2);
                            }
                            a.KSN = seg[5];
                            for (int i = 0; i < 3; ++i)
                            {
                                if (a.EncryptedTrks[i].Equals(""))
                                    continue;
                                a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                            }
                        }
                        else if (seg.Length == 6 && seg[0][0] == '<' && seg[5][0] == '>')
                        {
                            if (seg[0].Length != 0)
                            {
                                a.TrkDataLayout[0] = Convert.ToByte(seg[0][1]);
                                a.TrkDataLayout[1] = Convert.ToByte(seg[0][2]);
                                a.TrkDecodeResult[0] = Convert.ToByte(seg[0][7]);
                                a.TrkLuhnResult[0] = Convert.ToByte(seg[0][8]);
                                a.ObfuscatedTrks[0] = seg[0].Substring(9);
                            }
                            a.EncryptedTrks[0] = seg[1];
                            if (seg[2].Length != 0)
                            {
                                a.TrkDecodeResult[1] = Convert.ToByte(seg[2][0]);
                                a.TrkLuhnResult[1] = Convert.ToByte(seg[2][1]);
                                a.ObfuscatedTrks[1] = seg[2].Substring(2);
                            }
                            a.EncryptedTrks[1] = seg[3];
                            if (seg[4].Length != 0)
                            {
                                a.TrkDecodeResult[2] = Convert.ToByte(seg[4][0]);
                                a.TrkLuhnResult[2] = Convert.ToByte(seg[4][1]);
                                a.ObfuscatedTrks[2] = seg[4].Substring(2);
                            }
                        }
                        else
                        {
                            Debug.WriteLine("ParseTrkData: MSRDataType.Format2: Format Error");
                        }
                    }
                    break;
                case MSRDataType.Pkt81:
                    {
                        // Everything after the first '^' is kept, with any further '^' characters
                        // dropped when the pieces are rejoined, and the result is split on FS.
                        string[] seg = Encoding.ASCII.GetString(data).Split('^');
                        if (seg.Length < 2)
                        {
                            Debug.WriteLine("ParseTrkData: MSRDataType.Pkt81: Format Error");
                            break;
                        }
                        if (seg.Length != 2)
                        {
                            String[] arrTmp = new String[seg.Length - 1];
                            for (int i = 0; i < seg.Length - 1; i++)
                                arrTmp[i] = seg[i + 1];
                            seg = new String[2];
                            seg[1] = String.Join("", arrTmp);

                        }
                        seg = seg[seg.Length - 1].Split('\u001C');
                        // With no FS, only entry 1 is filled, from "decode, Luhn, text|encrypted".
                        // For example, "X^12ABC|DEF" gives decode '1', Luhn '2', text "ABC" and
                        // encrypted "DEF".
                        if (seg.Length == 1)
                        {
                            // An empty field, a field of one character or a field without '|'
                            // returns with the defaults.
                            if (seg[0] == "" || seg[0] == null)
                                return;
                            if (seg[0].Length < 2)
                                return;
                            string[] seg2 = seg[0].Split('|');
                            if (seg2.Length < 2)
                                return;
                            a.TrkDecodeResult[1] = Convert.ToByte(seg2[0][0]);
                            a.TrkLuhnResult[1] = Convert.ToByte(seg2[0][1]);
                            a.ObfuscatedTrks[1] = seg2[0].Substring(2);
                            a.EncryptedTrks[1] = seg2[1];
                        }
                        else {
                            // Fields 0 and 1 fill entries 0 and 1 in the same layout. A field
                            // shorter than two characters ends the loop for both, while one
                            // without '|' skips only that entry.
                            for (int i = 0; i < 2; ++i)
                            {
                                if (seg[i].Length < 2)
                                {
                                    break;
                                }
                                string[] seg2 = seg[i].Split('|');
                                if (seg2.Length < 2)
                                    continue;
                                a.TrkDecodeResult[i] = Convert.ToByte(seg2[0][0]);
                                a.TrkLuhnResult[i] = Convert.ToByte(seg2[0][1]);
                                a.ObfuscatedTrks[i] = seg2[0].Substring(2);
                                a.EncryptedTrks[i] = seg2[1];
                            }
                            // Field 2 carries decode, Luhn and text for entry 2 with no encrypted
                            // part. A non-empty field shorter than two characters returns early,
                            // before any KSN or MAC handling.
                            if (seg[2] != "")
                            {
                                if (seg[2].Length < 2)
                                    return;
                                a.TrkDecodeResult[2] = Convert.ToByte(seg[2][0]);
                                a.TrkLuhnResult[2] = Convert.ToByte(seg[2][1]);
                                a.ObfuscatedTrks[2] = seg[2].Substring(2);
                            }
                            if (IsTDES)
                            {
                                // The KSN is taken only when there are exactly four FS fields, so
                                // it is the last one.
                                if (seg.Length == 4)
                                    a.KSN = seg[3];
                                for (int i = 0; i < 3; ++i)
                                {
                                    if (a.EncryptedTrks[i].Equals(""))
                                        continue;
                                    // Same MAC split as in the other layouts. Entry 2 has no
                                    // encrypted part here and is skipped.
                                    a.TrkMACs[i] = a.EncryptedTrks[i].Substring(a.EncryptedTrks[i].Length - 16, 16);
                                    a.EncryptedTrks[i] = a.EncryptedTrks[i].Substring(0, a.EncryptedTrks[i].Length - 16);
                                }
                            }
                        }
                    }
                    break;

            }
        }
    }

}
