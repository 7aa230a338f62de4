using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace SYLEDOR.USBCommAPI
{
    public class UsbManagement
    {
        public enum UsbMode { ACM, KBD, MSR };
        public enum PktType { SI = 0x00, STX = 0x01 };
        public VirtualCom InstanceofVC;
        public HID InstanceofHID;

        static public Boolean _AutoACK = true;
        public UsbMode _CommMode;
        protected Boolean _IsOpen = false;

        public UsbManagement()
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
                    InstanceofVC.Open();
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
                        // The device is reopened for reading only when a feature pipe exists;
                        // without one, only the search pass is done, yet the call still reports
                        // success.
                        InstanceofHID.SearchForHidDevice(1073741824, 3, HID.OpenHIDMode.Read);//0x40000000 = 1073741824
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

                    InstanceofVC.Open();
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
        public void Close()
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
        public Int32 GetReaderPID(out Byte[] PID)
        {
            ConversionPID conversion = new ConversionPID();
            PID = new byte[0];
            Byte[] Temp = new byte[0];

            Temp = HID.GetReaderPID();
            if (Temp != null)
            {
                // The HID bytes are reversed in place before conversion, so the conversion
                // receives them in the opposite order from how GetReaderPID returned them.
                Array.Reverse(Temp);
                conversion.HIDConversionPID(Temp, out PID);
                return 0;
            }

            Temp = VirtualCom.GetReaderPID();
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
