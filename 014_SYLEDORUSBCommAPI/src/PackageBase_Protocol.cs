using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Linq;
using System.Text;

namespace SYLEDOR.PacketCommand
{
    public class PackageBase_Protocol : PacketInterface_Protocol
    {
        public enum UsbMode { ACM, KBD, MSR, RS232 };
        public VirtualCom InstanceofVC;
        public HID InstanceofHID;

        static public Boolean _AutoACK = true;
        public UsbMode _CommMode;
        protected Boolean _IsOpen = false;

        public PackageBase_Protocol()
        {
            InitInstanceof();
        }

        public virtual void InitInstanceof()
        {
            InstanceofVC = new VirtualCom();
            InstanceofHID = new HID(0x6352);
        }

        public delegate void WriteLogCallback(string LogMsg);
        private WriteLogCallback _WriteLog = null;
        public void SetOutputCallback(WriteLogCallback func)
        {
            _WriteLog = func;
        }

        public virtual string getVersion
        {
            get { return "v1.0.2"; }
        }

        public virtual Boolean IsOpen
        {
            get
            {
                return _IsOpen;
            }
        }

        public virtual int BaudRate
        {
            get { return InstanceofVC.SerialPort.BaudRate; }
            set
            {
                if (IsOpen) throw new System.Data.ReadOnlyException("Already opened, BaudRate set failed");
                // Only the upper bound is checked here; 0 passes this test and is left to
                // SerialPort to accept or reject.
                if (value > 115200 || value < 0) throw new System.FormatException("BaudRate");
                else InstanceofVC.SerialPort.BaudRate = value;
            }
        }

        public virtual int DataBits
        {
            get { return InstanceofVC.SerialPort.DataBits; }
            set
            {
                if (IsOpen) throw new System.Data.ReadOnlyException("Already opened, DataBits set failed");
                else InstanceofVC.SerialPort.DataBits = value;
            }
        }

        public virtual Boolean AutoACK
        {
            get
            {
                return _AutoACK;
            }
            set
            {
                _AutoACK = value;
                // _CommMode != 0 means KBD or MSR, which are both served by the HID instance; ACM
                // (value 0) is served by the virtual COM instance.
                if (_CommMode != 0 && _IsOpen) InstanceofHID.AutoACK = _AutoACK;
                if (_CommMode == 0 && _IsOpen) InstanceofVC.AutoACK = _AutoACK;
            }
        }

        public virtual int ACKDelayTime
        {
            // There is no backing field, so a value set while the port is closed is dropped and
            // not applied on a later Open.
            set
            {
                if (_CommMode != 0 && _IsOpen) InstanceofHID.ACKDelayTime = value;
                if (_CommMode == 0 && _IsOpen) InstanceofVC.ACKDelayTime = value;
            }
        }

        public virtual int Parity
        {
            get
            {
                return Convert.ToInt32(InstanceofVC.SerialPort.Parity);
            }
            set
            {
                if (IsOpen) throw new System.Data.ReadOnlyException("Already opened, Parity set failed");
                // Accepts the numeric values of Parity.None through Parity.Space, i.e. 0 to 4.
                if (value >= Convert.ToInt32(System.IO.Ports.Parity.None) && value <= Convert.ToInt32(System.IO.Ports.Parity.Space)) InstanceofVC.SerialPort.Parity = (System.IO.Ports.Parity)value;
                else throw new System.FormatException("Parity");
            }
        }

        public virtual String PortName
        {
            get { return InstanceofVC.SerialPort.PortName; }
            set
            {
                if (IsOpen) throw new System.Data.ReadOnlyException("Already opened, PortName set failed");
                // A value shorter than three characters makes Substring throw
                // ArgumentOutOfRangeException, and a non-numeric suffix makes int.Parse throw
                // FormatException, before the comparison is reached.
                if (String.Compare(value.Substring(0, 3), "COM") == 0 && !(int.Parse(value.Substring(3)) < 0)) InstanceofVC.SerialPort.PortName = value;
                else throw new System.FormatException("PortName");
            }
        }

        public virtual int StopBits
        {
            get
            {
                return Convert.ToInt32(InstanceofVC.SerialPort.StopBits);
            }
            set
            {
                if (IsOpen) throw new System.Data.ReadOnlyException("Already opened, StopBits set failed");
                // StopBits.None (0) is excluded, so only One, Two and OnePointFive (values 1 to 3)
                // are accepted.
                if (value > Convert.ToInt32(System.IO.Ports.StopBits.None) && value <= Convert.ToInt32(System.IO.Ports.StopBits.Two)) InstanceofVC.SerialPort.StopBits = (System.IO.Ports.StopBits)value;
                else throw new System.FormatException("StopBits");
            }
        }

        /// <summary>
        /// Reads as false and ignores writes while closed, so debug settings must be applied after
        /// Open.
        /// </summary>
        public Boolean SetDebugMode
        {
            get
            {
                Boolean Temp = false;
                if (_CommMode != 0 && _IsOpen) Temp = InstanceofHID.DebugMode;
                if (_CommMode == 0 && _IsOpen) Temp = InstanceofVC.DebugMode;
                return Temp;
            }
            set
            {
                if (_CommMode != 0 && _IsOpen) InstanceofHID.DebugMode = value;
                if (_CommMode == 0 && _IsOpen) InstanceofVC.DebugMode = value;
            }
        }

        public Boolean SetDebugLog
        {
            get
            {
                Boolean Temp = false;
                if (_CommMode != 0 && _IsOpen) Temp = InstanceofHID.DebugLog;
                if (_CommMode == 0 && _IsOpen) Temp = InstanceofVC.DebugLog;
                return Temp;
            }
            set
            {
                if (_CommMode != 0 && _IsOpen) InstanceofHID.DebugLog = value;
                if (_CommMode == 0 && _IsOpen) InstanceofVC.DebugLog = value;
            }
        }

        /// <summary>
        /// Unlike the other HID settings, this one reaches the HID instance regardless of mode or
        /// open state.
        /// </summary>
        public bool SetHIDfilter_null_pkt
        {
            get { return InstanceofHID.filter_null_pkt; }
            set { InstanceofHID.filter_null_pkt = value; }
        }

        /// <summary>
        /// Returns 0 on success and -1 if anything throws; the mode is stored before the attempt,
        /// so it changes even when the open fails.
        /// </summary>
        public Int32 Open(UsbMode type)
        {
            try
            {
                _CommMode = type;

                if (type == UsbMode.ACM)
                {
                    // VirtualCom.Open answers false when the port didn't open.
                    if (!InstanceofVC.Open()) return -1;
                    _IsOpen = true;
                    InstanceofVC.IsOpen = true;
                    return 0;
                }
                else
                {
                    // A first pass in Search mode finds which pipes the device exposes, and
                    // hasHidFeature is only meaningful after it.
                    InstanceofHID.SearchForHidDevice(0, 3, HID.OpenHIDMode.Search);
                    if (InstanceofHID.hasHidFeature)
                    {
                        // The device is reopened for reading through the feature pipe when one
                        // exists, otherwise through the input pipe; without either, only the search
                        // pass is done, yet the call still reports success.
                        InstanceofHID.SearchForHidDevice(1073741824, 3, HID.OpenHIDMode.Read);//0x40000000 = 1073741824
                    }
                    else if (InstanceofHID.hasHidInput)
                    {
                        InstanceofHID.SearchForHidDevice(0x80000000, 3, HID.OpenHIDMode.Read);//0x80000000 = 2147483648
                    }
                    _IsOpen = true;
                    InstanceofHID.IsOpen = true;
                    return 0;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// For ACM the VID and PID select a COM port; for HID they are parsed as hexadecimal and
        /// used as the device filter.
        /// </summary>
        public Int32 Open(UsbMode type, String VID, String PID)
        {
            try
            {
                _CommMode = type;
                int Port;

                // virtual comm port
                if (type == UsbMode.ACM)
                {
                    Port = GetReaderPort(VID, PID);
                    // Example: a port number of 5 gives the name "COM5". This assignment bypasses
                    // the PortName property checks.
                    InstanceofVC.SerialPort.PortName = String.Concat("COM", Port);

                    // VirtualCom.Open answers false when the port didn't open.
                    if (!InstanceofVC.Open()) return -1;
                    _IsOpen = true;
                    InstanceofVC.IsOpen = true;
                    return 0;
                }
                // HID device
                else
                {
                    // Parsed as 32-bit hex and then truncated to 16 bits, so "1A2B3" would keep
                    // only 0xA2B3; a non-hex string throws and ends in -1.
                    UInt16 VID_Temp = (UInt16)Convert.ToUInt32(VID, 16);
                    UInt16 PID_Temp = (UInt16)Convert.ToUInt32(PID, 16);
                    InstanceofHID.FindHIDDevice.VendorID = VID_Temp;
                    InstanceofHID.FindHIDDevice.ProductID = PID_Temp;

                    InstanceofHID.SearchForHidDevice(0, 3, HID.OpenHIDMode.Search);
                    // contain HID feature pipe
                    if (InstanceofHID.hasHidFeature)
                    {
                        InstanceofHID.SearchForHidDevice(1073741824, 3, HID.OpenHIDMode.Read);//0x40000000 = 1073741824
                    }
                    // without HID feature pipe and contain HID input pipe
                    else if (InstanceofHID.hasHidInput)
                    {
                        // Used only when there is no feature pipe, so the feature pipe always
                        // takes precedence over the input pipe.
                        InstanceofHID.SearchForHidDevice(0x80000000, 3, HID.OpenHIDMode.Read);//0x80000000 = 2147483648
                    }

                    _IsOpen = true;
                    InstanceofHID.IsOpen = true;
                    return 0;
                }

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Safe to call repeatedly; when already closed, only _IsOpen is reset.
        /// </summary>
        public virtual void Close(bool cleanup = true)
        {
            if (_CommMode != 0 && _IsOpen)
            {
                InstanceofHID.HIDDeviceClose();
                InstanceofHID.IsOpen = false;
            }
            if (_CommMode == 0 && _IsOpen)
            {
                InstanceofVC.Close();
                InstanceofVC.IsOpen = false;
            }

            _IsOpen = false;
        }

        /// <summary>
        /// All I/O wrappers return -1 when no device is open, so -1 can also mean "not open" and
        /// not just a device error.
        /// </summary>
        public Int32 WritePacket(Boolean IsSync, PktType type, Byte[] DataIn)
        {
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.WritePacket(IsSync, type, DataIn);
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.WritePacket(IsSync, type, DataIn);
            else return -1;
        }

        public Int32 WritePacket(Boolean IsSync, PktType type, Byte[] MsgId, byte[] data)
        {
            if (WritePackDelay > 0 && _IsOpen) Thread.Sleep(WritePackDelay);
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.WritePacket(IsSync, type, MsgId, data);
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.WritePacket(IsSync, type, MsgId, data);
            else return -1;
        }

        public Int32 Send(String data, Boolean NeedLRC)
        {
            if (_CommMode != 0 && _IsOpen)
            {
                // The HID Send returns a Boolean, which is mapped to 0 or -1 to match the virtual
                // COM result.
                if (InstanceofHID.Send(data, NeedLRC)) return 0;
                else return -1;
            }
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.Send(data, NeedLRC);
            else return -1;
        }

        public Int32 ReadByte()
        {
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.ReadByte();
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.ReadByte();
            else return -1;
        }

        public Int32 ReadPacket(out Byte[] data, PktType Type)
        {
            // data is set to an empty array first so the out parameter is never null on the
            // not-open path.
            data = new byte[0];
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.ReadPacket(out data, Type);
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.ReadPacket(out data, Type);
            else return -1;
        }

        public Int32 ReadPacket(out Byte[] data)
        {
            data = new byte[0];
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.ReadPacket(out data);
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.ReadPacket(out data);
            else return -1;
        }

        public virtual void DiscardInBuffer()
        {
            if (_CommMode != 0 && _IsOpen) InstanceofHID.DiscardInBuffer();
            if (_CommMode == 0 && _IsOpen) InstanceofVC.DiscardInBuffer();
        }

        public virtual void DiscardOutBuffer()
        {
            if (_CommMode != 0 && _IsOpen) InstanceofHID.DiscardOutBuffer();
            if (_CommMode == 0 && _IsOpen) InstanceofVC.DiscardOutBuffer();
        }

        public Int32 WriteTimeout
        {
            get
            {
                if (_CommMode != 0 && _IsOpen) return InstanceofHID.WriteTimeout;
                else if (_CommMode == 0 && _IsOpen) return InstanceofVC.SerialPort.WriteTimeout;
                else return -1;
            }
            set
            {
                if (_CommMode == 0 && _IsOpen) InstanceofVC.SerialPort.WriteTimeout = value;
                if (_CommMode != 0 && _IsOpen) InstanceofHID.WriteTimeout = value;
            }
        }

        public Int32 ReadTimeout
        {
            get
            {
                if (_CommMode != 0 && _IsOpen) return InstanceofHID.ReadTimeout;
                else if (_CommMode == 0 && _IsOpen) return InstanceofVC.SerialPort.ReadTimeout;
                else return -1;
            }
            set
            {
                if (_CommMode == 0 && _IsOpen) InstanceofVC.SerialPort.ReadTimeout = value;
                if (_CommMode != 0 && _IsOpen) InstanceofHID.ReadTimeout = value;
            }
        }

        public SerialPort getSerialPort()
        {
            // Returns null in HID modes or when closed, so callers must check before use.
            if (_CommMode == 0 && _IsOpen) return InstanceofVC.SerialPort;
            else return null;
        }

        public void SetIsSync(Boolean IsSync)
        {
            if (_CommMode != 0 && _IsOpen) InstanceofHID.SetIsSync(IsSync);
            if (_CommMode == 0 && _IsOpen) InstanceofVC.SetIsSync(IsSync);
        }

        public int SioPutc(Char input)
        {
            char[] Data = { input };
            if (_CommMode != 0 && _IsOpen) InstanceofHID.SioPutc(input);
            if (_CommMode == 0 && _IsOpen) InstanceofVC.SioPutc(input);
            return 0;
        }

        public Boolean CheckEOT(Int32 Timeout)
        {
            if (_CommMode != 0 && _IsOpen) return InstanceofHID.CheckEOT(Timeout);
            else if (_CommMode == 0 && _IsOpen) return InstanceofVC.CheckEOT(Timeout);
            else return false;
        }

        /// <summary>
        /// Unlike the other settings, the event gate and the DataReceived handler are applied
        /// without checking _IsOpen, so they can be configured before Open, based on the current
        /// _CommMode.
        /// </summary>
        protected Boolean _DataEventEnabled = true;
        public virtual Boolean DataEventEnabled
        {
            set
            {
                if (value)
                {
                    if (_CommMode != 0) InstanceofHID.DataEventEnabled.Set();
                    else InstanceofVC.DataEventEnabled.Set();
                }
                else
                {
                    if (_CommMode != 0) InstanceofHID.DataEventEnabled.Reset();
                    else InstanceofVC.DataEventEnabled.Reset();
                }
                _DataEventEnabled = value;
            }
            get
            {
                return _DataEventEnabled;
            }
        }

        public virtual ByteArrayDelegate DataReceived
        {
            set
            {
                if (_CommMode != 0) InstanceofHID.DataReceived = value;
                else InstanceofVC.DataReceived = value;
            }
        }

        public virtual List<VID_PID_Class> GetHIDReaderList()
        {
            InstanceofHID.GetReaderVIDPIDList();
            return InstanceofHID.VID_PID_List;
        }

        /// <summary>
        /// HID readers are checked first; the virtual COM lookup runs only when no HID PID is
        /// found. Returns 0 when a PID is found, otherwise -1 with PID left empty.
        /// </summary>
        public virtual Int32 GetReaderPID(out Byte[] PID)
        {
            ConversionPID conversion = new ConversionPID();
            PID = new byte[0];
            Byte[] Temp = new byte[0];

            try
            {
                Temp = HID.GetReaderPID();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // No hid.dll/setupapi here: no HID reader can be found.
                Temp = null;
            }
            if (Temp != null)
            {
                // The HID bytes are reversed in place before conversion, so the conversion
                // receives them in the opposite order from how GetReaderPID returned them.
                Array.Reverse(Temp);
                conversion.HIDConversionPID(Temp, out PID);
                return 0;
            }

            try
            {
                Temp = VirtualCom.GetReaderPID();
            }
            catch (NotImplementedException)
            {
                // WMI isn't served here: no virtual COM reader can be found.
                Temp = null;
            }
            if (Temp != null)
            {
                PID = Temp;
                return 0;
            }

            return -1;
        }
        public Int32 GetReaderPort(string VID, string PID)
        {
            return InstanceofVC.GetReaderPort(VID, PID);
        }

        /// <summary>
        /// Finds the reader's COM port number; OP_OK when found, ExecFail when not.
        /// </summary>
        public int GetReaderPort(string VID, string PID, out int Port)
        {
            Port = GetReaderPort(VID, PID);
            return Port > 0 ? OpStatus.OP_OK : ExecFail;
        }

        /// <summary>
        /// Check that the reader is alive
        /// </summary>
        /// <returns> 
        ///        True , Packet sent <br/>
        ///        False , Sending failed
        /// </returns>
        public virtual bool AliveTest()
        {
            if (WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("11"), Encoding.ASCII.GetBytes("")) != 0) return false;
            return true;
        }

        /// <summary>
        ///  Get FIRMWARE version
        /// </summary>
        /// <param name="version"> Return FIRMWARE version </param>
        /// <returns> 如果失敗就回傳該值 </returns>
        public virtual int GetFWVersion(out byte[] version)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("19"), Encoding.ASCII.GetBytes(""), out version);
       
        }


        /// <summary>
        /// Get Reader serial number
        /// </summary>
        /// <param name="SN"> Return reader serial number </param>
        /// <returns> int , 如果失敗回傳該值 </returns>
        public virtual int GetReaderSN(out byte[] SN)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("06"), Encoding.ASCII.GetBytes(""), out SN);
        }

        /// <summary>
        /// Get reader current time
        /// </summary>
        /// <param name="time">return the value of time</param>
        /// <returns>int value , if failed return the value</returns>
        public virtual int GetReaderTime(out byte[] time)
        {
            time = new byte[0];
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("18"), Encoding.ASCII.GetBytes(""), out time);
        }

        public virtual int GetTamperEvidence(out byte[] buffer)
        {
            return Getter(PktType.SI, Encoding.ASCII.GetBytes("20"), Encoding.ASCII.GetBytes(""), out buffer);
        }

        /// <summary>
        /// Get communication test
        /// </summary>
        /// <returns> 
        ///        True , Test Success <br/>
        ///        False , Test Failed
        /// </returns>
        public virtual bool PktCommTest()
        {
            if (WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("09"), Encoding.ASCII.GetBytes("")) != 0) return false;
            int zData = ReadByte();
            if (zData == EOT) return false;
            byte[] buffer = null;
            zData = ReadPacket(out buffer, PktType.SI);
            if (zData < 0) return false;   //PACK_ERR_CONTENT 
            // A one-second pause comes between reading the first reply and sending the echo.
            System.Threading.Thread.Sleep(1000);
           // The first two bytes of the reply (the echoed command) are dropped and the rest is
           // sent back as the payload of the second test packet.
           buffer  = new List<byte>(buffer).GetRange(2, buffer.Length-2).ToArray();



            if (WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("09"), buffer) != 0) return false;
            zData = ReadByte();
            if (zData == EOT) return false;
            buffer = null;
            zData = ReadPacket(out buffer, PktType.SI);
            if (zData < 0) return false;   //PACK_ERR_CONTENT 
            if (!CheckEOT(2000)) return false;  //PACK_ERR_EOT
            // The test passes only when the result byte after the two-character command is '0'.
            return buffer[2] == '0';
            
           
        }

        /// <summary>
        /// Make the Beeper Behavior "Disable" or "Default" 
        /// </summary>
        /// <param name="cmdbuffer"> the parameter of command </param>
        /// <returns> int , if failed return the value </returns>
        ///

        public virtual int SendBeeperCmd(byte[] cmdbuffer)
        {
            int retVal = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1P"), cmdbuffer);
            if (retVal < 0) return retVal;
            return retVal == '0' ? 0 : ExecFail;
        }

        /// <summary>
        /// Make the LED Behavior "Disable" or "Default" 
        /// </summary>
        /// <param name="cmdbuffer"> the parameter of command </param>
        /// <returns>int , if failed return the value </returns>
        public virtual int SendLedCmd(byte[] cmdbuffer)
        {
            int retVal = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("1R"), cmdbuffer);
            if (retVal < 0) return retVal;
            return retVal == '0' ? 0 : ExecFail;
        }

        /// <summary>
        /// Set Behavior for beeper
        /// </summary>
        /// <param name="EnableDefaultUIBehavior">
        /// true , the buzzer follow "default".<br/>
        /// false , the buzzer "never sound" </param> <returns> int, if success return 0 </returns> 
        public virtual int SetBeeperBehavior(bool EnableDefaultUIBehavior)
        {
            return SetMode("1M", EnableDefaultUIBehavior ? 1 : 0);
        }

        /// <summary>
        /// Set Behavior for LED
        /// </summary>
        /// <param name="EnableDefaultUIBehavior">
        /// true , the LED follow "default".<br/>
        /// false , the LED "never light" </param> 
        /// <returns> int, if success return 0 </returns> 
        public virtual int SetLedBehavior(bool EnableDefaultUIBehavior)
        {
            int TempTimeout;
            // Setting the LED behavior can take longer to answer, so the read wait of whichever
            // port is in use is raised to 10 seconds and restored afterwards, even on failure.
            if (_CommMode == UsbMode.ACM) {
                TempTimeout = InstanceofVC.ReadTimeout;
                InstanceofVC.ReadTimeout = 10000;
            }
            else {
                TempTimeout = InstanceofHID.ReadTimeout;
                InstanceofHID.ReadTimeout = 10000;
            }
            int retVal = SetMode("1Q", EnableDefaultUIBehavior ? 1 : 0); ;
            if (_CommMode == UsbMode.ACM) InstanceofVC.ReadTimeout = TempTimeout; else InstanceofHID.ReadTimeout = TempTimeout;
            return retVal;
        }

        /// <summary>
        ///  Set Reader Serial Number
        /// </summary>
        /// <param name="SN">
        ///  Reader SN , Max length is 16 byte
        /// </param>
        /// <returns> int , if failed return the value </returns>
        public virtual int SetReaderSN(byte[] SN)
        {
            // Serial numbers longer than 16 bytes or null are rejected with an exception rather
            // than an error code.
            if (SN == null || SN.Length > 16)
            {
               throw new ArgumentException(String.Format("SetReaderSN: SN length > 16 or SN is null"), "SN");
            }
        
            int zData = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("05"), SN);
            if (zData != 0)
                return zData;
          
            zData = ReadByte();
            if (zData != EOT)
            {
                byte[] buffer = null;
                zData = ReadPacket(out buffer, PktType.SI);
                // A positive read result maps to 0; the trailing EOT must arrive within 2000 ms or
                // ReadEOTTimeOut is returned.
                return CheckEOT(2000) ? (zData > 0 ? 0 : zData) : ReadEOTTimeOut;
            }
            
            // An EOT in place of a reply means the reader refused the packet.
            return PacketNotAccepted;
        }

        /// <summary>
        /// Set the reader's time
        /// </summary>
        /// <param name="time"> the time you want to set , format -> CCYYMMDD + (DW % 7) +HHMMSS, 
        /// Put (DW % 7) cause .NET Sunday = 0 </param>
        ///                                                                                           
        /// <returns> int , if failed return the value </returns>
        public virtual int SetReaderTime(DateTime time)
        {
            // Custom format: the weekday number is inserted as a literal digit between date and
            // time, e.g. a Wednesday gives "20240103" + "3" + "HHmmss". DayOfWeek is already 0 to
            // 6, so % 7 does not change it.
            string zFormat = time.ToString("yyyyMMdd" + ((int)time.DayOfWeek % 7) + "HHmmss");
            int zData = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("18"), Encoding.ASCII.GetBytes(zFormat));
            if (zData != 0)
                return zData;

            zData = ReadByte();
            if (zData != EOT)
            {
                byte[] buffer = new byte[0];
                zData = ReadPacket(out buffer, PktType.SI);
                return CheckEOT(2000) ? (zData > 0 ? 0 : zData) : ReadEOTTimeOut;
            }
            return PacketNotAccepted;
        }

        /// <summary>
        /// Set EMV package reset behavior
        /// </summary>
        /// <param name="cmdbuffer">
        /// - 0x00 = Small Package (Default)<br/>
        /// - 0x01 = Big Package(Only For EMV System Reset )
        /// </param>
        /// <returns> int, if failed return the value </returns>
        public virtual int SetResetTime(byte[] cmdbuffer)
        {
            int retVal = SetParameters(PktType.SI, Encoding.ASCII.GetBytes("27"), cmdbuffer);
            if (retVal < 0) return retVal;
            return retVal == '0' ? 0 : ExecFail;     // Report Err
        }

        /// <summary>
        /// Set USB Mode
        /// </summary>
        /// <param name="mode"> 
        ///   USB Communication Mode ( ACM , HID ) </param>
        /// <returns> int , if failed return the value </returns>
        public int SetUsbMode(UsbMode mode)
        {
            int zData = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("1S"),
                Encoding.ASCII.GetBytes(((int)mode) + ""));
            if (zData != 0)
                return zData;
       
            zData = ReadByte();
            if (zData == EOT) return PacketNotAccepted;
            byte[] buffer = null;
            zData = ReadPacket(out buffer, PktType.SI);
            if (zData < 0) return zData;                                                                //PACK_ERR_CONTENT 
            if (!CheckEOT(2000)) return ReadEOTTimeOut;
            // Only the first three bytes are kept: the two-character command echo and the result
            // byte.
            buffer = new List<byte>(buffer).GetRange(0, 3).ToArray();
            if(buffer == null || buffer.Length != 3 ) return ExecFail;
            if (buffer[2] == '0') return zData > 0 ? 0 : zData;
            return ExecFail;
        }


        /// <summary>
        /// Common command used in Setting Behaviors
        /// </summary>
        /// <param name="type"> the type of packet </param>
        /// <param name="cmd"> the command of packet </param>
        /// <param name="parameters"> the parameter of command </param>
        /// <returns> the result byte of the response, or a negative value if failed </returns>
        protected int SetParameters(PktType type, byte[] cmd, byte[] parameters)
        {
            int zData = WritePacket(true, type, cmd, parameters);
            if (zData != 0)
                return zData;
            zData = ReadByte();
            if (zData == EOT) return PacketNotAccepted;     
            byte[] buffer = null;
            zData = ReadPacket(out buffer, type);
            if (zData < 0) return zData;           //PACK_ERR_CONTENT 
            // Only SI packets end with an EOT from the reader; STX replies are returned without
            // waiting for one.
            if (type == PktType.SI && !CheckEOT(2000)) return ReadEOTTimeOut;       //[!!!] EMV Doesn't Support ReadEOT Operation 
            // The result byte sits right after the echoed command, at index 2 for two-character
            // commands and 3 for three-character ones.
            return cmd.Length == 2 ?buffer[2]:buffer[3];
        }

        /// <summary>
        /// Common command used in Setting Beeper and LED
        /// </summary>
        /// <param name="cmd"> the command of packet </param>
        /// <param name="mode"> the mode of Beeper or LED ( 0 , 1) </param>
        /// <returns> int , if failed return the value </returns>
        private int SetMode(string cmd, int mode)
        {
            int zData = WritePacket(true, PktType.SI,
                 Encoding.ASCII.GetBytes(cmd), Encoding.ASCII.GetBytes(mode + ""));
            if (zData != 0)
                return zData;
          
            zData = ReadByte();
            if (zData == EOT) return PacketNotAccepted;
            byte[] buffer = null;
            zData = ReadPacket(out buffer, PktType.SI);
            if (zData < 0) return zData;                                                                      //PACK_ERR_CONTENT 
            if (!CheckEOT(2000)) return ReadEOTTimeOut;
            buffer = new List<byte>(buffer).GetRange(0, 3).ToArray();
            // The reply must echo the command followed by the requested mode, e.g. "1Q1" for LEDs
            // on default; any other echo is ExecFail.
            if (Enumerable.SequenceEqual(buffer, Encoding.ASCII.GetBytes(cmd + mode))) return zData > 0 ? 0 : zData;
            return ExecFail;


        }






        

        

        

       


        #region Members its callers use (joined from the transport of 011 SCR215E_TA)
        public const char EOT = (char)0x04;
        public const char ACK = (char)0x06;
        public const char NAK = (char)0x15;
        public const char FS = (char)0x1C;
        public const int ExecFail = -1;
        public const int PacketNotAccepted = -4;
        public const int ReadEOTTimeOut = -100;
        static public Boolean _DebugMode = false;

        public int ReadBufferSize { get; } = 2048;

        public int WriteBufferSize { get; } = 2048;

        public UsbMode CommMode
        {
            get
            {
                return _CommMode;
            }
            set
            {
                // CommMode decides which transport every other member uses, so it is locked while
                // open.
                if (!_IsOpen)
                    _CommMode = value;
                else
                    throw new System.Data.ReadOnlyException("CommMode");
            }
        }

        public int BytesToRead
        {
            get { return _CommMode != 0 ? InstanceofHID.BytesToRead : InstanceofVC.BytesToRead; }
        }

        public ElementType DataTypeInQueue
        {
            get { return _CommMode != 0 ? InstanceofHID.DataTypeInQueue : InstanceofVC.DataTypeInQueue; }
        }

        public int LastError
        {
            get { return _CommMode != 0 ? InstanceofHID.LastError : InstanceofVC.LastError; }
        }

        /// <summary>
        /// Opens the transport chosen by CommMode; 0 on success, -1 when no reader answers.
        /// </summary>
        public virtual int Open()
        {
            return Open(_CommMode);
        }

        // VC
        public virtual int Open(BaudRate baudrate, UartAttr uartattr)
        {
            if (_CommMode != UsbMode.ACM || _IsOpen)
                return ExecFail;
            // Baud rate doubles per enum step from 1200: value 1 gives 1200, 4 gives 9600, 7
            // gives 76800.
            InstanceofVC.SerialPort.BaudRate = (int)(1200 * (Math.Pow(2, (int)baudrate - 1)));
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
            // Stop bits are always one whatever UartAttr is chosen.
            InstanceofVC.SerialPort.StopBits = System.IO.Ports.StopBits.One;
            return Open(UsbMode.ACM);
        }

        // VC
        public int SetCOMparam(BaudRate baudrate, UartAttr uartpara)
        {
            // Serial parameters are only sent while CommMode is ACM and the port is not marked
            // open; WritePacket itself returns -1 unless the port is open, so this path ends in
            // that -1 as shown.
            if (_CommMode == UsbMode.ACM && !_IsOpen) {
                int result;
                // The payload is the BaudRate enum value in decimal followed by the UartAttr
                // value, e.g. baud 5 with attr 0 sends "50" after command "13".
                if ((result = WritePacket(true, PktType.SI, Encoding.ASCII.GetBytes("13"), Encoding.ASCII.GetBytes(((int)baudrate).ToString()+(int)(uartpara)))) != 0)
                    return result;
                // An EOT in place of a reply means the reader rejected the packet.
                if ((result = ReadByte()) == EOT)
                    return PacketNotAccepted;
                byte[] data = null;
                result = ReadPacket(out data, PktType.SI);
                if (CheckEOT(2000))
                    return result > 0 ? 0 : result;
                return ReadEOTTimeOut;
            }
            return ExecFail;
        }

        // VC
        public void Write(byte[] buffer, int offset, int count)
        {
            if (_CommMode == UsbMode.ACM && _IsOpen)
                InstanceofVC.SerialPort.Write(buffer, offset, count);
        }

        // HID and VC
        public int Getter(PktType type, byte[] cmd, byte[] parameters, out byte[] dataout)
        {
            int result;
            dataout = null;
            if ((result = WritePacket(true, type, cmd, parameters)) != 0)
                return result;
            if ((result = ReadByte()) == EOT)
                return PacketNotAccepted;
            byte[] data = null;
            result = ReadPacket(out data, type);
            // Only SI exchanges end with EOT; STX replies are taken without waiting for one.
            if (type == PktType.SI && !CheckEOT(2000))
                return ReadEOTTimeOut;
            dataout = data;
            return result > 0 ? 0 : result;
        }

        public int Getter(PktType type, string cmd, string parameters, out byte[] dataout)
        {
            return Getter(type, Encoding.ASCII.GetBytes(cmd), Encoding.ASCII.GetBytes(parameters), out dataout);
        }

        /// <summary>
        /// One character as a string, e.g. charStr(0x1C) is the FS separator.
        /// </summary>
        protected string charStr(int c)
        {
            return ((char)c).ToString();
        }

        /// <summary>
        /// Pause in ms before each packet is written, for readers that need time between packets.
        /// </summary>
        public int WritePackDelay = 0;

        /// <summary>
        /// Reads one byte within Timeout ms; -100 when none comes.
        /// </summary>
        public int SioGetcT(int Timeout)
        {
            int temp = ReadTimeout;
            ReadTimeout = Timeout;
            int c = ReadByte();
            ReadTimeout = temp;
            return c;
        }
        #endregion
    }

    public class VID_PID_Class : IEquatable<VID_PID_Class>
    {
        public UInt16 VID { get; set; }
        public UInt16 PID { get; set; }
        public override string ToString()
        {
            return "VID: " + VID + "   PID: " + PID;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            VID_PID_Class objAsPart = obj as VID_PID_Class;
            if (objAsPart == null) return false;
            else return Equals(objAsPart);
        }
        /// <summary>
        /// The hash uses only VID, which is consistent with Equals since equal objects share a VID;
        /// entries with the same VID and different PIDs fall into the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Convert.ToInt32(VID);
        }
        public bool Equals(VID_PID_Class other)
        {
            if (other == null) return false;
            if (VID.Equals(other.VID))
                return (PID.Equals(other.PID));
            else
                return false;
        }
    }
}
