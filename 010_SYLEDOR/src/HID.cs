/*
 * Finds a HID device by vendor ID through SetupAPI, opens it, and runs a framed request/response
 * protocol over its feature reports, with optional capture of input reports. SearchForHidDevice
 * opens the first match. Unless it is only searching, it starts up to three background threads
 * that share FindHIDHandle. DealWithFeaturesThread polls feature reports and makes every feature
 * write, InputReportThread does overlapped reads of input reports, and BufferMaintainThread hands
 * queued elements to DataReceived. Outgoing packets go WritePacket → SendMessage → SetFeature,
 * which fills WriteBuffer, signals the feature thread and waits for ACK or NAK through event
 * handshakes. Incoming packets pass through Buffering, either to ReadBufferQueue or, while a
 * synchronous exchange is flagged, to the single ReadInElement slot that ReadByte and ReadPacket
 * read.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using SYLEDOR.PacketCommand;
namespace SYLEDOR
{
    public class HID
    {
        /// <summary>
        /// Set by SearchForHidDevice from the matched device's capabilities. They decide whether
        /// the input and feature threads are started, and both are cleared when no device matches.
        /// </summary>
        public bool hasHidInput, hasHidFeature;
        /// <summary>
        /// Callback for delivered elements. BufferMaintainThread invokes it on the UI thread when
        /// its target is a Control, otherwise on its own thread. While it is null, elements stay
        /// queued.
        /// </summary>
        public ByteArrayDelegate DataReceived;

        /// <summary>
        /// Product ID of the last device matched by SearchForHidDevice. It is static, so every
        /// instance shares it, and HIDDeviceClose resets it to 0.
        /// </summary>
        public static UInt16 PID = 0;
        /// <summary>
        /// Milliseconds; ReadTimeout bounds ReadByte(), both ReadPacket overloads and the ACK wait
        /// of synchronous SendMessage calls.
        /// </summary>
        public int ReadTimeout = 3000, WriteTimeout = 3000;

        /// <summary>
        /// Handle of the opened device, used by every worker thread and every feature read and
        /// write; IntPtr.Zero means no device is open.
        /// </summary>
        IntPtr FindHIDHandle = IntPtr.Zero;
        HidCaps FindHIDCapabilities = new HidCaps();
        /// <summary>
        /// Before a search only VendorID is set, by the constructor. It is the sole match key, and
        /// VersionNumber is filled in from the matched device.
        /// </summary>
        internal HIDD_ATTRIBUTES FindHIDDevice = new HIDD_ATTRIBUTES();

        /// <summary>
        /// GetACKorNACK carries an incoming ACK or NAK to SendMessage. GetEOTAfterSendACK tells
        /// CheckEOT that an EOT followed our ACK. ReadSignal tells the read methods that
        /// ReadInElement holds a new element.
        /// </summary>
        AutoResetEvent GetACKorNACK = new AutoResetEvent(false),
            GetEOTAfterSendACK = new AutoResetEvent(false), ReadSignal = new AutoResetEvent(false);

        //Use in DataReceived
        public AutoResetEvent DataEventEnabled = new AutoResetEvent(true);
            
        /// <summary>
        /// QueueInThread runs BufferMaintainThread, InputThread runs InputReportThread and
        /// FeatureThread runs DealWithFeaturesThread; each is started as a background thread when
        /// the device is opened in Read or Feature mode.
        /// </summary>
        Thread QueueInThread, InputThread, FeatureThread;
        object _ReadBufferLock = new object();
        /// <summary>
        /// Elements waiting for DataReceived, guarded by _ReadBufferLock. Buffering and
        /// InputReportThread fill it; BufferMaintainThread drains it only from the head, and
        /// DiscardInBuffer clears it.
        /// </summary>
        Queue<Element> ReadBufferQueue = new Queue<Element>();

        object _IsSyncLock = new object();
        /// <summary>
        /// While true, Buffering puts incoming elements into ReadInElement instead of the queue;
        /// SendMessage sets it on every send.
        /// </summary>
        bool _IsSync = false;
        /// <summary>
        /// Last ACK or NAK byte seen by the feature thread. It is written before GetACKorNACK is
        /// raised, so SendMessage reads the value that belongs to the signal.
        /// </summary>
        byte ACKorNACK;
        /// <summary>
        /// A single slot guarded by _IsSyncLock, not a queue: a second synchronous element that
        /// arrives before the first is read replaces it.
        /// </summary>
        Element ReadInElement;

        /// <summary>
        /// HelpMeWrite asks the feature thread to send WriteBuffer; the feature thread raises
        /// WriteSuccess once HidD_SetFeature has accepted the report.
        /// </summary>
        AutoResetEvent HelpMeWrite = new AutoResetEvent(false);
        AutoResetEvent WriteSuccess = new AutoResetEvent(false);

        object LastErrorLock = new object();
        /// <summary>
        /// 0 after a good packet or delivery, otherwise one of the negative codes below; the worker
        /// threads write it under LastErrorLock.
        /// </summary>
        public int LastError = 0;

        /// <summary>
        /// char mapping in ASCII
        /// </summary>
        static char STX = '\x02', ETX = '\x03', EOT = '\x04', ACK = '\x06',
            SO = '\x0E', SI = '\x0F', NAK = '\x15', SUB = '\x1A',
            FS = '\x1C', NUL = '\x0';

        /// <summary>
        /// * Normal Execution Result can be defined positviely by user with a positive value
        /// * Abnormal Execution Reulst must be negative
        /// </summary>
        static int
            ExecFail = -1,
            NotRequestedTypeInBuffer = -3, PacketNotAccepted = -4,
            LRCFail = -5, NoRecvEOTInSITransmission = -6,
            GotNACK = -15;

        /// <summary>
        /// ReadEOTTimeOut, ReadPacketTimeOut and ReadByteTimeOut share the value -100, so a caller
        /// cannot tell them apart by return code.
        /// </summary>
        static int ReadEOTTimeOut = -100, WriteWaitACKTimeout = -101,
            ReadPacketTimeOut = -100, ReadByteTimeOut = -100;

        /// <summary>
        /// One received unit. Type marks a procedure byte, a framed packet or an input report, and
        /// data holds the bytes that remain after the report ID and any framing have been removed.
        /// </summary>
        class Element
        {
            public ElementType Type;
            public byte[] data;
            /// <summary>
            /// Set by BufferMaintainThread once the EOT that should follow an SI packet has been
            /// seen; an SI element delivered without it sets LastError to
            /// NoRecvEOTInSITransmission.
            /// </summary>
            public bool IsSIAndGotEOT;
        }

        ElementType _DataTypeInQueue;
        /// <summary>
        /// Peeks the type at the head of ReadBufferQueue without removing it, or returns
        /// ElementType.EMPTY when the queue is empty; the peek runs under _ReadBufferLock so it
        /// cannot race the worker threads.
        /// </summary>
        public ElementType DataTypeInQueue
        {
            get
            {
                bool IsEmpty = false;
                lock (_ReadBufferLock)
                {
                    if (ReadBufferQueue.Count == 0) IsEmpty = true;
                    else _DataTypeInQueue = ReadBufferQueue.Peek().Type;
                }

                if (IsEmpty) _DataTypeInQueue = ElementType.EMPTY;
                return _DataTypeInQueue;
            }
        }

        int _BytesToRead;
        /// <summary>
        /// Payload length of the head element only, not the total of all queued bytes; 0 when the
        /// queue is empty.
        /// </summary>
        public int BytesToRead
        {
            get
            {
                bool IsEmpty = false;
                lock (_ReadBufferLock)
                {
                    if (ReadBufferQueue.Count == 0) IsEmpty = true;
                    else _BytesToRead = ReadBufferQueue.Peek().data.Length;
                }
                if (IsEmpty) _BytesToRead = 0;
                return _BytesToRead;
            }
        }

        #region #API
        /// <summary>
        /// Win32, SetupAPI and HID driver entry points used to enumerate, open, read and write the
        /// device.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        public static extern int CloseHandle(IntPtr hFile);

        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        public static extern IntPtr
            CreateFile([MarshalAs(UnmanagedType.LPStr)]string strName,
        uint nAccess, uint nShareMode, IntPtr lpSecurity,
        uint nCreationFlags, uint nAttributes, IntPtr lpTemplate);

        [DllImport("kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", SetLastError = true)]
        static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [DllImport("kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", SetLastError = true)]
        static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        [DllImport("shell32.dll", EntryPoint = "#680", CharSet = CharSet.Unicode)]
        public static extern bool IsUserAnAdmin();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteFile(IntPtr fFile, byte[] lpBuffer,
            int nNumberOfBytesToWrite, out uint
            lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool ResetEvent(IntPtr hEvent);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern Int32 WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes,
					bool bManualReset, bool bInitialState, [MarshalAs(UnmanagedType.LPStr)]string lpName);

        /// <summary>
        /// Called with an OVERLAPPED whose event InputReportThread waits on, so the call can return
        /// before the buffer has been filled.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool ReadFile(IntPtr hndRef, [Out]byte[] buffer,
           int numberOfBytesToRead, out int numberOfBytesRead, ref OVERLAPPED flag);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int CancelIo(IntPtr hFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int CancelIoEx(IntPtr hFile);
            
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern IntPtr SetupDiGetClassDevs(
            ref Guid gClass,
            [MarshalAs(UnmanagedType.LPStr)] String strEnumerator,
            IntPtr hParent,
            uint nFlags);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern int SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);

        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool SetupDiEnumDeviceInterfaces(IntPtr hDevInfo,
            IntPtr devInfo,
            ref Guid interfaceClassGuid,
            uint memberIndex,
            ref DeviceInterfaceData deviceInterfaceData);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern Boolean SetupDiEnumDeviceInfo(IntPtr lpDeviceInfoSet,
            uint nIndex, ref DeviceInfoData devInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern Boolean SetupDiGetDeviceInterfaceDetail(
            IntPtr lpDeviceInfoSet,
            ref DeviceInterfaceData oInterfaceData,
            IntPtr lpDeviceInterfaceDetailData,
            UInt32 nDeviceInterfaceDetailDataSize,
            ref UInt32 nRequiredSize,
            IntPtr lpDeviceInfoData);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern void HidD_GetHidGuid(ref Guid HID_GUID);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern Int32
            HidP_GetButtonCaps(HIDP_REPORT_TYPE ReportType,
            [In, Out]HidP_Button_Caps[] ButtonCaps,
            ref Int32 ButtonCapsLength,
            IntPtr pPHIDP_PREPARSED_DATA);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern Int32 HidP_GetValueCaps(HIDP_REPORT_TYPE ReportType,
            HIDP_VALUE_CAPS[] ValueCaps,
            ref Int32 ValueCapsLength,
            IntPtr PreparsedData);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern void HidD_GetPreparsedData(IntPtr HidDeviceObject, ref IntPtr PreparsedData);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern Boolean HidD_GetAttributes(IntPtr HidDeviceObject, out HIDD_ATTRIBUTES Attributes);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern Int32 HidP_GetCaps(IntPtr PreparsedData, out HidCaps Capabilities);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern bool HidD_FreePreparsedData(ref IntPtr PreparsedData);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern Boolean HidD_GetFeature(IntPtr HidDeviceObject, [Out] Byte[] ReportBuffer, UInt32 ReportBufferLength);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern Boolean HidD_SetFeature(IntPtr HidDeviceObject, Byte[] ReportBuffer, Int32 ReportBufferLength);

#endregion
#region Structure Definition
        /// <summary>
        /// HIDD_ATTRIBUTES structure contains vendor information about a HIDClass device.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HIDD_ATTRIBUTES
        {
            /// <summary>
            /// Size of the structure, in bytes.
            /// </summary>
            public Int32 Size;

            /// <summary>
            /// Vendor ID for the HIDClass device.
            /// </summary>
            public UInt16 VendorID;

            /// <summary>
            /// Product ID for the HIDClass device.
            /// </summary>
            public UInt16 ProductID;

            /// <summary>
            /// Version No. for the HIDClass device.
            /// </summary>
            public UInt16 VersionNumber;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DeviceInterfaceDetailData
        {
            public int Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DevicePath;
        }

        /// <summary>
        /// Size must be set to Marshal.SizeOf of this struct before SetupDiEnumDeviceInterfaces can
        /// fill it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            private UIntPtr Reserved;
        }

        public struct DeviceInfoData
        {
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        /// <summary>
        /// HIDP_REPORT_TYPE enumeration type contains three enumeration constants that
        /// identify a HID report as an input report, an output report, or a feature report.
        /// </summary>
        public enum HIDP_REPORT_TYPE
        {
            HidP_Input, HidP_Output, HidP_Feature
        }

        /// <summary>
        /// HIDP_BUTTON_CAPS structure returns a description of all controls
        /// in a class that are capable of generating Boolean (on or off) values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HidP_Button_Caps
        {
            public Int16 UsagePage;
            public Byte ReportID;
            public Byte IsAlias;
            public UInt16 BitField;
            public UInt16 LinkCollection;
            public UInt16 LinkUsage;
            public UInt16 LinkUsagePage;
            public Byte IsRange;
            public Byte IsStringRange;
            public Byte IsDesignatorRange;
            public Byte IsAbsolute;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int32[] Reserved;

            public Int16 UsageMin;
            public Int16 UsageMax;
            public UInt16 StringMin;
            public UInt16 StringMax;
            public UInt16 DesignatorMin;
            public UInt16 DesignatorMax;
            public UInt16 DataIndexMin;
            public UInt16 DataIndexMax;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HIDP_VALUE_CAPS
        {
            public Int16 UsagePage;
            public Byte ReportID;
            public Byte IsAlias;
            public UInt16 BitField;
            public UInt16 LinkCollection;
            public Int16 LinkUsage;
            public Int16 LinkUsagePage;
            public Byte IsRange;
            public Byte IsStringRange;
            public Byte IsDesignatorRange;
            public Byte IsAbsolute;
            public Byte HasNull;
            public Byte Reserved;
            public Int16 BitSize;
            public Int16 ReportCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int16[] Reserved2;
            public Int32 UnitsExp;
            public Int32 Units;
            public Int32 LogicalMin, LogicalMax;
            public Int32 PhysicalMin, PhysicalMax;

            public Int16 UsageMin;
            public Int16 UsageMax;
            public Int16 StringMin;
            public Int16 StringMax;
            public Int16 DesignatorMin;
            public Int16 DesignatorMax;
            public Int16 DataIndexMin;
            public Int16 DataIndexMax;
        }

        /// <summary>
        /// HIDCAPS structure contains information about a HIDClass device's capabilities.
        /// Use the HidD_GetPreparsedData to retrieve the preparsed data buffer that contains
        /// a HIDCAPS structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HidCaps
        {
            /// <summary>
            /// Specifies a top-level collection's usage ID. 
            /// </summary>
            public Int16 Usage;

            /// <summary>
            /// Specifies the top-level collection's usage page.
            /// </summary>
            public Int16 UsagePage;

            /// <summary>
            /// Specifies the maximum size, in bytes, of all the input reports (including the report ID, if report IDs are used).
            /// </summary>
            public Int16 InputReportByteLength;

            /// <summary>
            /// Specifies the maximum size, in bytes, of all the output reports (including the report ID, if report IDs are used).
            /// </summary>
            public Int16 OutputReportByteLength;

            /// <summary>
            /// Specifies the maximum size, in bytes, of all the feature reports (including the report ID, if report IDs are used).
            /// </summary>
            public Int16 FeatureReportByteLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public Int16[] Reserved;

            public Int16 NumberLinkCollectionNodes;
            public Int16 NumberInputButtonCaps;
            public Int16 NumberInputValueCaps;
            public Int16 NumberInputDataIndices;
            public Int16 NumberOutputButtonCaps;
            public Int16 NumberOutputValueCaps;
            public Int16 NumberOutputDataIndices;
            public Int16 NumberFeatureButtonCaps;
            public Int16 NumberFeatureValueCaps;
            public Int16 NumberFeatureDataIndices;
        }
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            public Int32 dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
        }
        public struct DEV_BROADCAST_HANDLE
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
            public IntPtr dbch_handle;
            public IntPtr dbch_hdevnotify;
            public Guid dbch_eventguid;
            public long dbch_nameoffset;
            public byte dbch_data;
            public byte dbch_data1;
        }
        public struct ProcessEntry32
        {
            public uint dwSize;
            public uint cntUsage;
            public uint th32ProcessID;
            public uint th32DefaultHeapID;
            public uint th32ModuleID;
            public uint cntThreads;
            public uint th32ParentProcessID;
            public Int32 pcPriClassBase;
            public uint dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szExeFile;
        }
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public Int32 bInheritHandle;
        }
        /// <summary>
        /// Passed by ref to ReadFile. Only EventHandle and the zero offsets are set, and completion
        /// is detected by waiting on that event.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OVERLAPPED
        {
            public UIntPtr Internal;
            public UIntPtr InternalHigh;
            public UInt32 Offset;
            public UInt32 OffsetHigh;
            public IntPtr EventHandle;
        }
        /// <summary>
        /// Search only probes the device and closes it again. Read opens it for overlapped I/O.
        /// Read and Feature both keep the handle and start the worker threads.
        /// </summary>
        public enum OpenHIDMode
        {
            Search, Read, Feature
        }
#endregion
        protected const int 
                         DIGCF_PRESENT = 0x02,
                         DIGCF_DEVICEINTERFACE = 0x10,
                         DEVTYP_DEVICEINTERFACE = 5,
                         DEVICE_NOTIFY_WINDOW_HANDLE = 0x00;
        public const UInt32 GENERIC_READ = 0x80000000;
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const UInt32 FILE_SHARE_WRITE = 0x00000002;
        public const UInt32 FILE_SHARE_READ = 0x00000001;
        public const UInt32 FILE_FLAG_OVERLAPPED = 0x40000000;
        protected const uint OPEN_EXISTING = 3;
        public const uint INFINITE = 0xFFFFFFFF;

        /// <summary>
        /// Shared outgoing feature report, allocated at FeatureReportByteLength when the device is
        /// opened. SetFeature fills it in place and the feature thread sends it; byte 0 stays 0 as
        /// the report ID.
        /// </summary>
        byte[] WriteBuffer;

        /// <summary>
        /// HidP_GetCaps needs the preparsed data only for this one call, so the data is freed right
        /// after the capabilities are copied out.
        /// </summary>
        void GetDeviceCapabilities(IntPtr DeviceHandle, ref HidCaps Capabilities)
        {
            IntPtr PreparsedDataPointer = IntPtr.Zero;
            HidD_GetPreparsedData(DeviceHandle, ref PreparsedDataPointer);
            HidP_GetCaps(PreparsedDataPointer, out Capabilities);
            HidD_FreePreparsedData(ref PreparsedDataPointer);
        }

        /// <summary>
        /// Uses the two-call SetupAPI pattern. The first call, with no buffer, reports the needed
        /// size; the second fills an unmanaged buffer of that size. Returns null if either step
        /// does not go as expected.
        /// </summary>
        static String GetDevicePath(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
        {
            UInt32 nRequiredSize = 0;

            //first call to get the correct size of DeviceInterfaceDetailData.cbSize
            if (!SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, IntPtr.Zero, 0,
                                                 ref nRequiredSize, IntPtr.Zero))
            {
                IntPtr ptrData = IntPtr.Zero;
                ptrData = Marshal.AllocHGlobal(Convert.ToInt32(nRequiredSize));

                // cbSize must be the size of the fixed ANSI detail struct, not the allocated
                // length: 5 on 32-bit (a 4-byte size plus one char, packed) and 8 on 64-bit.
                Marshal.WriteInt32(ptrData, IntPtr.Size == 4 ? 5 : IntPtr.Size);

                Debug.WriteLine("nRequiredSize " + Convert.ToInt32(nRequiredSize) + " Marshal.SystemDefaultCharSize " + Marshal.SystemDefaultCharSize.ToString() + " IntPtr.Size " + IntPtr.Size.ToString());

                if (SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ptrData,
                                                    nRequiredSize, ref nRequiredSize, IntPtr.Zero))
                {
                    // The device path begins right after the 4-byte cbSize field and is read as
                    // ANSI, which matches the ANSI struct size written above.
                    IntPtr pathPtr = new IntPtr(ptrData.ToInt64() + 4);
                    Console.WriteLine("DevicePath " + Marshal.PtrToStringAnsi(pathPtr) + " requiredSize=" + nRequiredSize.ToString());
                    return Marshal.PtrToStringAnsi(pathPtr);
                }
                else
                    Console.WriteLine("2 SetupDiGetDeviceInterfaceDetail fail " + Marshal.GetLastWin32Error().ToString());
            }
            else
                Console.WriteLine("1 SetupDiGetDeviceInterfaceDetail fail " + Marshal.GetLastWin32Error().ToString());
            return null;
        }

        /// <summary>
        /// Enumerates present HID interfaces, opens each one and stops at the first whose vendor ID
        /// equals FindHIDDevice.VendorID. In Search mode the handle is closed once the capabilities
        /// are logged. Otherwise the handle stays in FindHIDHandle, WriteBuffer is sized and the
        /// worker threads start. Returns whether a device matched.
        /// </summary>
        internal bool SearchForHidDevice(uint nAccess, uint nShareMode, OpenHIDMode ControlType)
        {
            bool IsSuccess = false, IsMyDevice = false;
            IntPtr DeviceInfoSet, IsValid;
            IntPtr DeviceHandle = IntPtr.Zero;
            HIDD_ATTRIBUTES Attributes = new HIDD_ATTRIBUTES();
            int Idx = 0;
            SECURITY_ATTRIBUTES Security = new SECURITY_ATTRIBUTES();
            string DevicePathName = String.Empty;

            Security.nLength = 8 + IntPtr.Size;
            Security.lpSecurityDescriptor = IntPtr.Zero;
            Security.bInheritHandle = 0;

            Guid gHid = new Guid();

            HidD_GetHidGuid(ref gHid);
            IsValid = IntPtr.Zero;

            // DIGCF_PRESENT | DIGCF_DEVICEINTERFACE limits the set to connected devices that
            // expose the HID interface class.
            DeviceInfoSet = SetupDiGetClassDevs(ref gHid, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            Boolean IsNameGot = false;
            oInterface.Size = Marshal.SizeOf(oInterface);

            Idx = 0;
            do
            {
                IsMyDevice = false;
                // find all devices interface specified by class guid
                IsSuccess = SetupDiEnumDeviceInterfaces(DeviceInfoSet, IntPtr.Zero, ref gHid, (uint)Idx, ref oInterface);
                // SetupDiEnumDeviceInterfaces returns false past the last interface, and that
                // false ends the do-while.
                if (IsSuccess)
                {
                    //get name of device
                    if (!IsNameGot)
                    {
                        string DevicePath = GetDevicePath(DeviceInfoSet, ref oInterface);
                        UInt32 FileType = 0;
                        // Only Read mode opens with FILE_FLAG_OVERLAPPED, the mode the overlapped
                        // ReadFile in InputReportThread works with.
                        if (ControlType == OpenHIDMode.Read)
                            FileType = FILE_FLAG_OVERLAPPED;

                        DeviceHandle = CreateFile(DevicePath, nAccess,
                            nShareMode, IntPtr.Zero, OPEN_EXISTING, 
                            FileType, IntPtr.Zero);

                        // -1 is INVALID_HANDLE_VALUE; a device that refuses to open is skipped and
                        // the scan moves to the next index.
                        if (DeviceHandle.ToInt32() != -1)
                        {
                            // get device attributes
                            Attributes.Size = (ushort)Marshal.SizeOf(Attributes);

                            // IsSuccess doubles as the loop condition, so a device whose
                            // attributes cannot be read also ends the scan at this index.
                            IsSuccess = HidD_GetAttributes(DeviceHandle, out Attributes);

                            if (!IsSuccess)
                                Console.WriteLine(Idx.ToString() + " HidD_GetAttributes false");
                            else if (Attributes.VendorID == FindHIDDevice.VendorID)
                            {
                                IsNameGot = true;

                                IsMyDevice = true; ;
                            }

                            if (IsSuccess && IsMyDevice)
                            {
                                // Breaking here keeps this handle open as the session handle;
                                // handles of devices that do not match are closed in the else
                                // branch.
                                FindHIDHandle = DeviceHandle;
                                FindHIDDevice.VersionNumber = Attributes.VersionNumber;
                                GetDeviceCapabilities(DeviceHandle, ref FindHIDCapabilities);
                                break;
                            }
                            else
                                CloseHandle(DeviceHandle);
                        }
                        else
                            Console.WriteLine(Idx.ToString() + " INVALID_HANDLE_VALUE " + Marshal.GetLastWin32Error().ToString());
                    }
                }
                else
                    Console.WriteLine(Idx.ToString() + " error");

                Idx += 1;
            } while (IsSuccess && !IsMyDevice);


            SetupDiDestroyDeviceInfoList(DeviceInfoSet);

            if (IsMyDevice)
            {
                DevicePathName = "Device Vendor ID " + String.Format("0x{0:x4}", Attributes.VendorID) + ": Product ID " + String.Format("0x{0:x4}", Attributes.ProductID) + " is found.";
                PID = Attributes.ProductID;
                Debug.WriteLine(DevicePathName);

                DevicePathName = "HID Capabilities:\r\n" + "\tNumber of collection nodes: " +
                    FindHIDCapabilities.NumberLinkCollectionNodes.ToString();
                Debug.WriteLine(DevicePathName);
                DevicePathName = "\tInput:";

                // The input thread is only started when the device has input reports and its
                // top-level Usage is neither 0x02 nor 0x06.
                if (FindHIDCapabilities.InputReportByteLength > 0 && FindHIDCapabilities.Usage != 0x02 && FindHIDCapabilities.Usage != 0x06)
                {
                    DevicePathName = DevicePathName +
                        "\r\n" + "\t\tInput report byte length:" + FindHIDCapabilities.InputReportByteLength.ToString() +
                        "\r\n" + "\t\tThe maximum indices of inpute data: " + FindHIDCapabilities.NumberInputDataIndices.ToString() +
                        "\r\n" + "\t\tThe Number of input caps: " + FindHIDCapabilities.NumberInputValueCaps.ToString();
                    hasHidInput = true;
                }
                else
                {
                    DevicePathName += "\r\n" + "\t\tNone";
                }
                Debug.WriteLine(DevicePathName);
                DevicePathName = "\tFeature:";
                if (FindHIDCapabilities.FeatureReportByteLength > 0)
                {
                    DevicePathName = DevicePathName +
                        "\r\n" + "\t\tFeature report byte length:" + FindHIDCapabilities.FeatureReportByteLength.ToString() +
                        "\r\n" + "\t\tThe maximum indices of feature data: " + FindHIDCapabilities.NumberFeatureDataIndices.ToString() +
                        "\r\n" + "\t\tThe Number of feature caps: " + FindHIDCapabilities.NumberFeatureValueCaps.ToString();

                    hasHidFeature = true;
                }
                else { DevicePathName += "\r\n" + "\t\tNone"; }
                Debug.WriteLine(DevicePathName);

                DevicePathName = "Searching device is done.";

                // Search mode only probes, so the handle is released and a later open in Read or
                // Feature mode can take the device.
                if (ControlType == OpenHIDMode.Search)
                {
                    DevicePathName += "\r\n" + "Device is closed.";
                    CloseHandle(FindHIDHandle);
                    FindHIDHandle = IntPtr.Zero;
                }
                else
                {
                    DevicePathName = "\r\n" + "Device is open.";
                    // Must exist before any SetFeature call, because SetFeature writes straight
                    // into this buffer.
                    WriteBuffer = new byte[FindHIDCapabilities.FeatureReportByteLength];

                    // A buffer thread still alive from an earlier open is reused; HIDDeviceClose
                    // does not stop it.
                    if (QueueInThread == null || !QueueInThread.IsAlive)
                    {
                        QueueInThread = new Thread(new ThreadStart(BufferMaintainThread));
                        QueueInThread.IsBackground = true;
                        QueueInThread.Start();
                    }

                    if (hasHidInput)
                    {
                        hasHidInput = true;
                        InputThread = new Thread(new ThreadStart(InputReportThread));
                        InputThread.IsBackground = true;
                        InputThread.Start();
                    }
                    else hasHidInput = false;

                    if (hasHidFeature)
                    {
                        hasHidFeature = true;
                        FeatureThread = new Thread(new ThreadStart(DealWithFeaturesThread));
                        FeatureThread.IsBackground = true;
                        FeatureThread.Start();
                    }
                    else hasHidFeature = false;
                }

                Debug.WriteLine(DevicePathName);
            }
            else
            {
                DevicePathName = "Device Vendor ID " +
                    String.Format("0x{0:x4}", Attributes.VendorID) +
                    ": No device matched.";
                Debug.WriteLine(DevicePathName);

                hasHidInput = false;
                hasHidFeature = false;
            }

            return IsMyDevice;
        }

        /// <summary>
        /// Only stores the vendor ID; nothing is opened until SearchForHidDevice is called.
        /// </summary>
        public HID(ushort VendorId)
        {
            FindHIDDevice.VendorID = VendorId;
        }

        #region Settings and calls of PackageBase_Protocol
        public bool IsOpen = false;
        public bool AutoACK = true;
        public int ACKDelayTime = 0;
        public bool DebugMode = false;
        public bool DebugLog = false;
        public bool filter_null_pkt = false;
        public List<VID_PID_Class> VID_PID_List = new List<VID_PID_Class>();

        /// <summary>
        /// SendMessage normally sets this flag; calling this directly changes where Buffering sends
        /// the next incoming elements.
        /// </summary>
        public void SetIsSync(bool IsSync)
        {
            lock (_IsSyncLock) { _IsSync = IsSync; }
        }

        /// <summary>
        /// A single control byte (ACK, EOT, NAK) goes out bare in a feature report.
        /// </summary>
        public void SioPutc(char input)
        {
            // A one-char string with frame NUL selects the bare single-byte path in SetFeature;
            // the bool result of the write is discarded.
            SetFeature(input.ToString(), (char)0);
        }

        /// <summary>
        /// With NeedLRC the data is framed as STX, data, ETX, LRC; otherwise it goes out bare.
        /// </summary>
        public bool Send(string data, bool NeedLRC)
        {
            // Returns SetFeature's result, which is true only when the feature thread confirms the
            // write within 1000 ms.
            return SetFeature(data, NeedLRC ? STX : (char)0);
        }

        /// <summary>
        /// Lists the VID and PID of every present HID device of this vendor.
        /// </summary>
        public void GetReaderVIDPIDList()
        {
            // The list is rebuilt from scratch on each call.
            VID_PID_List.Clear();
            Guid gHid = new Guid();
            HidD_GetHidGuid(ref gHid);
            IntPtr DeviceInfoSet = SetupDiGetClassDevs(ref gHid, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            oInterface.Size = Marshal.SizeOf(oInterface);
            for (uint Idx = 0; SetupDiEnumDeviceInterfaces(DeviceInfoSet, IntPtr.Zero, ref gHid, Idx, ref oInterface); Idx++)
            {
                // Access 0 lets the attributes be queried without read or write rights; share mode
                // 3 equals FILE_SHARE_READ | FILE_SHARE_WRITE.
                IntPtr DeviceHandle = CreateFile(GetDevicePath(DeviceInfoSet, ref oInterface), 0, 3, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
                if (DeviceHandle.ToInt32() == -1)
                    continue;
                HIDD_ATTRIBUTES Attributes = new HIDD_ATTRIBUTES();
                Attributes.Size = (ushort)Marshal.SizeOf(Attributes);
                if (HidD_GetAttributes(DeviceHandle, out Attributes) && Attributes.VendorID == FindHIDDevice.VendorID)
                {
                    VID_PID_Class item = new VID_PID_Class { VID = Attributes.VendorID, PID = Attributes.ProductID };
                    // List.Contains on VID_PID_Class items decides what counts as a duplicate
                    // entry.
                    if (!VID_PID_List.Contains(item)) VID_PID_List.Add(item);
                }
                CloseHandle(DeviceHandle);
            }
            SetupDiDestroyDeviceInfoList(DeviceInfoSet);
        }
        #endregion

        /// <summary>
        /// Aborts the input and feature threads and closes the handle, leaving BufferMaintainThread
        /// running for the next open.
        /// </summary>
        public void HIDDeviceClose()
        {
            if (InputThread != null) { InputThread.Abort(); InputThread = null; }
            if (FeatureThread != null) { FeatureThread.Abort(); FeatureThread = null; }
            if (FindHIDHandle != IntPtr.Zero)
            {
                CloseHandle(FindHIDHandle);
                FindHIDHandle = IntPtr.Zero;
            }
            PID = 0;
        }

        /// <summary>
        /// Serializes whole send-and-wait exchanges in WritePacket, so only one packet waits for
        /// its ACK at a time.
        /// </summary>
        Object SendMessageLock = new Object();
        /// <summary>
        /// SendMessage raises this before each send; the feature thread waits on it for up to 1000
        /// ms before passing an incoming ACK or NAK on.
        /// </summary>
        AutoResetEvent NeedtoBeAcked = new AutoResetEvent(false);

        //Write Feature Report
        internal bool SetFeature(string data, char frame)
        {
            // Builds the outgoing report in WriteBuffer, hands it to DealWithFeaturesThread
            // through HelpMeWrite, and waits up to 1000 ms for WriteSuccess. Returns false on a
            // length error or if the thread has not written the report in time.
            bool ret = false;

            byte[] buf = WriteBuffer;
            Array.Clear(buf, 0, buf.Length);
            // A one-char string with frame NUL goes out as a bare control byte at buf[1]; for
            // example, ACK gives the report {0, 0x06, 0, ...}.
            if (data.Length == 1 && frame == NUL)
            {
                buf[1] = Convert.ToByte(Convert.ToChar(data.ElementAt(0)));
                if (buf[1] == ACK) Debug.WriteLine("Feauture OUT: ACK (SetFeature)");
                else if (buf[1] == EOT) Debug.WriteLine("Feauture OUT: EOT (SetFeature)");
                else if (buf[1] == NAK) Debug.WriteLine("Feauture OUT: NACK (SetFeature)");
            }
            else if (data.Length > 0 && (frame == STX || frame == SI))
            {
                int WriteIndex, DataIndex;

                byte LRCValue = 0;

                // Single-byte code page 28591 turns each char into one byte, so ASCII.Length
                // equals data.Length.
                byte[] ASCII = Encoding.GetEncoding(28591).GetBytes(data);

                // Four report bytes are overhead (report ID, frame byte, terminator, LRC), so the
                // payload can be at most FeatureReportByteLength - 4 bytes.
                if (ASCII.Length == 0 || ASCII.Length > FindHIDCapabilities.FeatureReportByteLength - 4)
                {
                    Debug.WriteLine("SetFeature: abnormal Length: " + ASCII.Length + " \n");
                    return ret;
                }

                buf[1] = Convert.ToByte(frame);
                WriteIndex = 2;
                for (DataIndex = 0; DataIndex < ASCII.Length; WriteIndex++, DataIndex++)
                {
                    buf[WriteIndex] = ASCII[DataIndex];
                    // The LRC is the XOR of every payload byte and of the terminator, but not of
                    // the frame byte.
                    LRCValue ^= buf[WriteIndex];
                }

                // STX frames end with ETX and SI frames with SO. Example: "A" with STX gives {0,
                // 0x02, 0x41, 0x03, 0x42}, where 0x42 = 0x41 ^ 0x03.
                if (frame == STX) buf[WriteIndex] = (byte)ETX;
                else buf[WriteIndex] = (byte)SO;
                LRCValue ^= buf[WriteIndex++];

                buf[WriteIndex] = LRCValue;

                Debug.WriteLine("SetFeature: LRC calculated");
            }

            // The actual HidD_SetFeature call happens on the feature thread, and only in a pass
            // where HidD_GetFeature returned false.
            HelpMeWrite.Set();
            return WriteSuccess.WaitOne(1000);
        }

        /// <summary>
        /// Delivers queued elements one at a time from the head of ReadBufferQueue to DataReceived,
        /// polling every 10 ms. The head is only peeked at first, so an SI packet can wait for its
        /// EOT and nothing is lost while DataReceived is unset.
        /// </summary>
        void BufferMaintainThread()
        {
            int ElementCount;
            bool IsRead;
            Element element = null;

            while (true)
            {
                IsRead = false;
                lock (_ReadBufferLock)
                {
                    ElementCount = ReadBufferQueue.Count;
                    if (ElementCount != 0)
                    {
                        element = ReadBufferQueue.Peek();
                        IsRead = true;
                    }
                }

                if (IsRead)
                {
                    if (element.Type == ElementType.PKT_SI && !element.IsSIAndGotEOT)
                    {
                        // CheckEOT(1000) polls 11 times at 100 ms, so this waits up to about 1.1 s
                        // for the feature thread to report the EOT.
                        if (CheckEOT(1000)) element.IsSIAndGotEOT = true;
                    }

                    // The element stays in ReadBufferQueue until it is delivered.
                    IsRead = false;
                    // DataEventEnabled acts as a gate. It starts signaled and is set again at
                    // once, so delivery stalls only while other code has taken it by waiting on it
                    // and not set it back.
                    if (DataReceived != null && DataEventEnabled.WaitOne(10))
                    {
                        DataEventEnabled.Set();

                        lock (_ReadBufferLock)
                        {
                            // Dequeues only if the head is still the element peeked at above,
                            // since DiscardInBuffer may have cleared the queue in the meantime.
                            if (ReadBufferQueue.Count != 0 && ReadBufferQueue.Peek() == element)
                            {
                                ReadBufferQueue.Dequeue();
                                Debug.WriteLine("BufferMaintainThread: Dequeue " + Encoding.ASCII.GetString(element.data));
                                IsRead = true;
                            }
                        }
                    }

                    if (IsRead)
                    {
                        if (element.Type == ElementType.PKT_SI && !element.IsSIAndGotEOT)
                        {
                            // An SI packet without its EOT is still delivered, but LastError lets
                            // the handler see that the EOT never came.
                            lock (LastErrorLock) { LastError = NoRecvEOTInSITransmission; }
                        }
                        else
                        {
                            lock (LastErrorLock) { LastError = 0; }
                        }

                        Debug.WriteLine("BufferMaintainThread: Call DataReceived " + Encoding.ASCII.GetString(element.data));

                        // For a Control target, Invoke runs the callback on that control's UI
                        // thread and blocks this thread until the callback returns.
                        Control obj = DataReceived.Target as Control;
                        if (obj != null)
                            obj.Invoke(DataReceived, new object[] { element.Type, element.data });
                        else
                            DataReceived(element.Type, element.data);
                    }
                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Repeatedly issues an overlapped ReadFile for one input report and waits up to 1 s on its
        /// event. A completed read of the expected size is copied, minus the report ID byte, into
        /// the queue as a TRK element. A wait timeout cancels the pending read with CancelIo.
        /// </summary>
        void InputReportThread()
        {
            bool read;
            Int32 eventResult;

            int bytesRead = (int)FindHIDCapabilities.InputReportByteLength;
            byte[] pBuffer;

            HID.OVERLAPPED flag = new HID.OVERLAPPED();

            string msg = string.Empty;

            // Manual reset (true) and initially unsignaled, so the event stays set after
            // completion until ResetEvent runs at the end of the pass.
            flag.EventHandle = HID.CreateEvent(IntPtr.Zero, true, false, string.Empty);

            if (flag.EventHandle == null)
            {
                Console.WriteLine("null event");
                return;
            }

            flag.Offset = 0;
            flag.OffsetHigh = 0;

            pBuffer = new byte[FindHIDCapabilities.InputReportByteLength];
            // The driver fills the buffer after ReadFile returns, so it stays pinned from here on:
            // the thread ends by Abort, possibly with a read still pending.
            GCHandle.Alloc(pBuffer, GCHandleType.Pinned);
            pBuffer[0] = 0;
            Console.WriteLine("read handle is " + FindHIDHandle.ToInt32() + " " +
                ((int)FindHIDCapabilities.InputReportByteLength).ToString());

            while (true)
            {
                read = ReadFile(FindHIDHandle, pBuffer,
                    FindHIDCapabilities.InputReportByteLength, out bytesRead, ref flag);

                // Returns 0 when the read completed and 0x102 (WAIT_TIMEOUT) when no report
                // arrived within 1000 ms.
                eventResult = HID.WaitForSingleObject(flag.EventHandle, 1000);

                if (eventResult == 0)
                {
                    msg = "Input Report IN";
                    Debug.WriteLine(msg);

                    // pBuffer's length is fixed at InputReportByteLength, so this test holds
                    // either for every report from the device or for none.
                    if (pBuffer.Length == 1715)
                    {
                        Element element = new Element();
                        element.data = new byte[pBuffer.Length - 1];
                        Buffer.BlockCopy(pBuffer, 1, element.data, 0, pBuffer.Length - 1);
                        element.Type = ElementType.TRK;

                        Debug.WriteLine("ReadInputThread: Will do _ReadBufferLock");

                        lock (_ReadBufferLock)
                        {
                            // Input reports are queued directly and bypass Buffering, so the
                            // synchronous readers never receive them.
                            ReadBufferQueue.Enqueue(element);
                        }

                        Debug.WriteLine("ReadInputThread: _ReadBufferLock done");
                    }

                }
                else if (eventResult == 0x00000102)
                {
                    CancelIo(FindHIDHandle);
                }

                // Needed because the event is manual-reset; without it the next wait would return
                // at once.
                HID.ResetEvent(flag.EventHandle);
            }
        }

        /// <summary>
        /// Routes a received element: into the ReadInElement slot with ReadSignal raised while
        /// _IsSync is set, otherwise onto ReadBufferQueue for BufferMaintainThread. _IsSync is read
        /// once under its lock, so each element goes to exactly one place.
        /// </summary>
        private void Buffering(Element element)
        {
            bool IsSync = false;

            lock (_IsSyncLock)
            {
                Debug.WriteLine("Buffering: In _IsSyncLock");
                IsSync = _IsSync;

                if (_IsSync)
                {
                    ReadInElement = element;
                    ReadSignal.Set();
                }
            }
            Debug.WriteLine("Buffering: Out _IsSyncLock");

            if (!IsSync)
            {
                lock (_ReadBufferLock)
                {
                    Debug.WriteLine("Buffering: In _ReadBufferLock");
                    ReadBufferQueue.Enqueue(element);
                }
                Debug.WriteLine("Buffering: Out _ReadBufferLock");
            }
        }

        /// <summary>
        /// Records the feature thread's last step so that a lone EOT can be routed. After RecvACK
        /// it is buffered as a procedure byte, after SendACK it signals GetEOTAfterSendACK, and
        /// after RecvNACK it is dropped.
        /// </summary>
        enum EOTIsRecvAfter { SendACK, RecvACK, RecvNACK };

        /// <summary>
        /// Owns all feature-report traffic. Each pass calls HidD_GetFeature, and a report with data
        /// is parsed as ACK, NAK, EOT or a framed packet. In a pass where no report is read, the
        /// thread sends the pending reply to the last packet instead, then a write requested by
        /// SetFeature, then a retry of an earlier failed write.
        /// </summary>
        private void DealWithFeaturesThread()
        {
            bool NeedWrite = false;
            bool ReadSuccess;
            bool NeedToSendACK = false;
            bool LRCSuccess = true;
            EOTIsRecvAfter ToDo = EOTIsRecvAfter.SendACK;

            string msg = string.Empty;

            Byte[] ReportBuffer = new Byte[FindHIDCapabilities.FeatureReportByteLength];
            ReportBuffer[0] = 0;

            Debug.WriteLine("get feature handle is " + FindHIDHandle.ToInt32() + " " +
                ((int)FindHIDCapabilities.FeatureReportByteLength).ToString());

            while (true)
            {
                ReadSuccess = HidD_GetFeature(FindHIDHandle, ReportBuffer, (uint)FindHIDCapabilities.FeatureReportByteLength);

                if (ReadSuccess)
                {
                    // Scans back to the last non-zero byte, whose index equals the number of bytes
                    // after the report ID; {0, 0x06, 0, 0} gives 1. Any zero data byte at the very
                    // end is dropped as padding.
                    int LengthCounter = ReportBuffer.Length - 1;

                    for (; LengthCounter > 0; LengthCounter--)
                        if (ReportBuffer[LengthCounter] != NUL) break;


                    Element element = new Element();
                    element.data = new byte[LengthCounter];

                    Buffer.BlockCopy(ReportBuffer, 1, element.data, 0, LengthCounter);
                    // Cleared so that stale bytes from a longer report are not counted in the next
                    // backward scan.
                    Array.Clear(ReportBuffer, 0, ((int)FindHIDCapabilities.FeatureReportByteLength));

                    // A one-byte report is a control byte: ACK, NAK, or anything else, which is
                    // taken as EOT.
                    if (LengthCounter == 1)
                    {
                        if (element.data[0] == ACK || element.data[0] == NAK)
                        {
                            //An EOT response in the single-response procedure was to be received,
                            //therefore set up to check to see if the next response is in fact the expected EOT response.
                            //need to wait until response is ready
                            //Notice: ABNormal single-response procedure was not to be handled

                            ACKorNACK = element.data[0];
                            if (NeedtoBeAcked.WaitOne(1000))
                                GetACKorNACK.Set();

                            if (element.data[0] == ACK)
                            {
                                ToDo = EOTIsRecvAfter.RecvACK;
                                Debug.WriteLine("Feature IN: ACK");
                            }
                            else
                            {
                                ToDo = EOTIsRecvAfter.RecvNACK;
                                Debug.WriteLine("Feature IN: NACK");
                            }
                        }
                        else
                        {
                            // Any single byte other than ACK or NAK is treated as EOT.
                            element.Type = ElementType.PROC;
                            Debug.WriteLine("Feature IN: EOT");

                            if (ToDo == EOTIsRecvAfter.RecvACK) Buffering(element);
                            if (ToDo == EOTIsRecvAfter.SendACK) GetEOTAfterSendACK.Set();

                            //Do not send ACK or NACK back.
                        }
                    }
                    //Not all trsmissions are with LRC to double check the data integrity 
                    //LRC is only used in Export Transmission.
                    //Most transmission types are without LRC. 
                    //In addition, the protocol does not clear which transmission is with LRC
                    else if (LengthCounter >= 3)//No ACK means no packet
                    {
                        // A new packet means that the next lone EOT answers the ACK this thread is
                        // about to send.
                        ToDo = EOTIsRecvAfter.SendACK;

                        // The first byte selects the packet type. Any other frame byte drops the
                        // report, and the next pass starts without the usual sleep.
                        if (element.data[0] == STX)
                            element.Type = ElementType.PKT_STX;
                        else if (element.data[0] == SI)
                            element.Type = ElementType.PKT_SI;
                        else
                        {
                            Debug.WriteLine("Feature IN: unknown resp, not proper packet format");
                            continue;
                        }

                        // The reply itself goes out in a later pass in which HidD_GetFeature
                        // returns false.
                        NeedToSendACK = true;

                        string buf = "";
                        byte LRCValue = 0;

                        //Data section in the response is handled only here.
                        //Connected LRC byte if it exists
                        for (int LRCCount = 1; LRCCount < LengthCounter - 1; LRCCount++)
                        {
                            // The XOR covers data[1] through data[LengthCounter-2], everything
                            // between the frame byte and the last byte; the last byte is the LRC
                            // being checked.
                            LRCValue ^= element.data[LRCCount];
                            buf += Convert.ToChar(element.data[LRCCount]).ToString();
                        }

                        // A computed XOR of 0 is taken as a packet with no LRC to check. Example:
                        // STX 'A' ETX 0x42 gives LengthCounter 4 and XOR 0x41 ^ 0x03 = 0x42, which
                        // matches data[3].
                        if (LRCValue != NUL && (LRCValue != element.data[LengthCounter - 1]))
                        {
                            LRCSuccess = false;
                            // A packet that fails the check is not buffered, and LRCSuccess =
                            // false makes the later reply SI instead of ACK.
                            lock (LastErrorLock) { LastError = LRCFail; }
                            Debug.WriteLine("Feature IN: LRC Fail " + buf);
                        }
                        else
                        {
                            // Without an LRC only the frame byte and the last byte are cut; with
                            // one the terminator goes too, so the example above keeps GetRange(1,
                            // 1) = {0x41}.
                            if (LRCValue == NUL)
                                element.data = new List<byte>(element.data).GetRange(1, LengthCounter - 2).ToArray();
                            else
                                element.data = new List<byte>(element.data).GetRange(1, LengthCounter - 3).ToArray();

                            LRCSuccess = true;
                            lock (LastErrorLock) { LastError = 0; }
                            Debug.WriteLine("Feature IN: " + buf);
                            Buffering(element);
                        }
                    }
                    else
                    {
                        // Reached for an all-zero report (LengthCounter 0) or a two-byte one.
                        Debug.WriteLine("Feature IN: unknown resp, length of resp < 3");
                    }
                }
                else
                {
                    // The reply goes first in an idle pass, ahead of any new outgoing packet.
                    // NeedToSendACK stays true, and the reply is tried again next pass, if
                    // HidD_SetFeature fails.
                    if (NeedToSendACK)
                    {
                        Array.Clear(ReportBuffer, 0, ((int)FindHIDCapabilities.FeatureReportByteLength));

                        // The reply byte is ACK after a packet that passed the LRC check and SI
                        // after one that failed it.
                        if (LRCSuccess)
                        {
                            ReportBuffer[1] = (byte)ACK;
                        }
                        else
                        {
                            ReportBuffer[1] = (byte)SI;
                        }

                        Thread.Sleep(10);
                        if (HidD_SetFeature(FindHIDHandle, ReportBuffer, FindHIDCapabilities.FeatureReportByteLength))
                        {
                            Debug.WriteLine("Feature OUT: " + (ReportBuffer[1] == ACK ? "ACK":"NACK"));
                            NeedToSendACK = false;
                        }
                        Thread.Sleep(10);
                    }

                    // Waits only 10 ms so that an idle pass stays short; raising WriteSuccess is
                    // what lets SetFeature return true.
                    if (HelpMeWrite.WaitOne(10))
                    {
                        Thread.Sleep(10);
                        if (HidD_SetFeature(FindHIDHandle, WriteBuffer, FindHIDCapabilities.FeatureReportByteLength))
                        {
                            int LengthCounter;
                            // The last non-zero byte is found only to log the bytes that were
                            // written.
                            for (LengthCounter = WriteBuffer.Length - 1; LengthCounter > 0; LengthCounter--)
                                if (WriteBuffer[LengthCounter] != NUL) break;
                            Debug.WriteLine("Feature OUT: " + Encoding.ASCII.GetString(new List<byte>(WriteBuffer).GetRange(1, LengthCounter).ToArray()));
                            WriteSuccess.Set();
                        }

                        else
                            NeedWrite = true;

                        Thread.Sleep(10);
                    }
                    
                    // A failed write is retried in later idle passes until it succeeds; if
                    // SetFeature has already given up after 1000 ms, the report can still go out
                    // afterwards.
                    if (NeedWrite)
                    {
                        Thread.Sleep(10);
                        if (HidD_SetFeature(FindHIDHandle, WriteBuffer, FindHIDCapabilities.FeatureReportByteLength))
                        {
                            int LengthCounter;
                            for (LengthCounter = WriteBuffer.Length - 1; LengthCounter > 0; LengthCounter--)
                                if (WriteBuffer[LengthCounter] != NUL) break;
                            Debug.WriteLine("Feature OUT: Retry" + Encoding.ASCII.GetString(new List<byte>(WriteBuffer).GetRange(1, LengthCounter).ToArray()));

                            WriteSuccess.Set();
                            NeedWrite = false;
                        }
                        Thread.Sleep(10);
                    }

                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Static scan that needs no instance. It finds the first present HID device with vendor ID
        /// 0x6352 and opens it with no access rights just to read its attributes, then closes it.
        /// Returns the product ID as two bytes in the machine's byte order, or null if no device
        /// matched.
        /// </summary>
        public static byte[] GetReaderPID()
        {
            UInt32 nAccess = 0;
            UInt32 nShareMode = FILE_SHARE_READ | FILE_SHARE_WRITE;
            HID.OpenHIDMode ControlType = OpenHIDMode.Search;
            ushort VendorId = 0x6352;

            HID.HIDD_ATTRIBUTES Attributes = new HIDD_ATTRIBUTES();
            Attributes.VendorID = VendorId;

            bool IsSuccess = false, IsMyDevice = false;
            IntPtr DeviceInfoSet, IsValid;
            IntPtr DeviceHandle = IntPtr.Zero;
            HIDD_ATTRIBUTES attributes = new HIDD_ATTRIBUTES();
            int Idx = 0;
            SECURITY_ATTRIBUTES Security = new SECURITY_ATTRIBUTES();
            string DevicePathName = String.Empty;

            Security.nLength = 8 + IntPtr.Size;
            Security.lpSecurityDescriptor = IntPtr.Zero;
            Security.bInheritHandle = 0;

            Guid gHid = new Guid();

            HidD_GetHidGuid(ref gHid);
            IsValid = IntPtr.Zero;

            DeviceInfoSet = SetupDiGetClassDevs(ref gHid, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            Boolean IsNameGot = false;
            oInterface.Size = Marshal.SizeOf(oInterface);

            Idx = 0;
            do
            {
                IsMyDevice = false;
                // find all devices interface specified by class guid
                IsSuccess = SetupDiEnumDeviceInterfaces(DeviceInfoSet, IntPtr.Zero, ref gHid, (uint)Idx, ref oInterface);
                if (IsSuccess)
                {
                    //get name of device
                    if (!IsNameGot)
                    {
                        string DevicePath = GetDevicePath(DeviceInfoSet, ref oInterface);
                        UInt32 FileType = 0;
                        // ControlType is fixed to Search here, so FileType stays 0.
                        if (ControlType == OpenHIDMode.Read)
                            FileType = FILE_FLAG_OVERLAPPED;
                        DeviceHandle = CreateFile(DevicePath, nAccess,
                            nShareMode, IntPtr.Zero, OPEN_EXISTING,
                            FileType, IntPtr.Zero);

                        if (DeviceHandle.ToInt32() != -1)
                        {
                            // get device attributes
                            attributes.Size = (ushort)Marshal.SizeOf(attributes);

                            IsSuccess = HidD_GetAttributes(DeviceHandle, out attributes);

                            if (!IsSuccess)
                                Console.WriteLine(Idx.ToString() + " HidD_GetAttributes false");
                            else if (attributes.VendorID == Attributes.VendorID)
                            {
                                IsNameGot = true;
                                // The product ID is copied into the search template so that it is
                                // still there for the return after the loop.
                                Attributes.ProductID = attributes.ProductID;

                                IsMyDevice = true; ;
                            }

                            if (IsSuccess && IsMyDevice)
                            {
                                Attributes.VersionNumber = attributes.VersionNumber;
                                CloseHandle(DeviceHandle);
                                break;
                            }
                            else
                                CloseHandle(DeviceHandle);
                        }
                        else
                            Console.WriteLine(Idx.ToString() + " INVALID_HANDLE_VALUE " + Marshal.GetLastWin32Error().ToString());
                    }
                }
                else
                    Console.WriteLine(Idx.ToString() + " error");

                Idx += 1;
            } while (IsSuccess && !IsMyDevice);


            SetupDiDestroyDeviceInfoList(DeviceInfoSet);

            // IsSuccess is also true on the match path, so in effect this tests IsMyDevice alone.
            if (IsSuccess & IsMyDevice)
                return BitConverter.GetBytes(Attributes.ProductID);
            else
                return null;
        }

        /// <summary>
        /// Splits a raw command into ID and data, then sends it. Fewer than 3 bytes returns
        /// ExecFail. A leading byte of 132 makes the ID three bytes, otherwise it is two. Example:
        /// {0x41, 0x42, 0x43} gives ID {0x41, 0x42} and data {0x43}; SendMessage joins them again,
        /// so the bytes sent equal DataIn.
        /// </summary>
        public int WritePacket(bool IsSync, PktType type, byte[] DataIn)
        {
            if (DataIn.Length < 3)
                return ExecFail;

            byte[] CmdId, Data;

            int CmdIdOffset = DataIn[0] == 132 ? 3 : 2;

            CmdId = new List<byte>(DataIn).GetRange(0, CmdIdOffset).ToArray();

            Data = new List<byte>(DataIn).GetRange(CmdIdOffset, DataIn.Length - CmdIdOffset).ToArray();

            return WritePacket(IsSync, type, CmdId, Data);
        }

        /// <summary>
        /// Converts both parts with code page 28591, one char per byte, and sends under
        /// SendMessageLock. A type other than STX or SI sends nothing and returns 0.
        /// </summary>
        internal int WritePacket(bool IsSync, PktType type, byte[] MsgId, byte[] data)
        {
            string msgId = Encoding.GetEncoding(28591).GetString(MsgId);
            string Data = Encoding.GetEncoding(28591).GetString(data);
            int ret = 0;

            lock (SendMessageLock)
            {
                if (type == PktType.STX)
                    ret = SendMessage(STX, msgId, Data, IsSync);
                if (type == PktType.SI)
                    ret = SendMessage(SI, msgId, Data, IsSync);
            }

            return ret;
        }

        
        /// <summary>
        /// Sends one framed packet and waits for the answering ACK or NAK. Returns 0 on ACK,
        /// GotNACK after the fourth NAK, WriteWaitACKTimeout when no answer comes, and ExecFail
        /// when SetFeature fails.
        /// </summary>
        private int SendMessage(char frame, string cmd, string param, bool IsSync)
        {
            int PollingTimeMS = 500;
            int Timeout, WaitACK;

            int RetransmissionInSameFrame = 3;
            string strToWrite = string.Empty;

            if (param != string.Empty)
                strToWrite = cmd + param;
            else
                strToWrite = cmd;

            //All ordinal commands are not synchronized,
            //All report-requests are synchronized.
            lock (_IsSyncLock) { _IsSync = IsSync; }


            // Asynchronous sends wait 1000 ms for the answer; synchronous ones wait ReadTimeout.
            if (!IsSync) Timeout = 1000;
            else Timeout = ReadTimeout;

            while (true)
            {
                // WaitACK counts 500 ms polls, and the timeout fires after WaitACK + 1 empty
                // polls: Timeout 1000 gives 2, about 1.5 s; ReadTimeout 3000 gives 6, about 3.5 s.
                // The count restarts with each resend.
                WaitACK = Timeout / PollingTimeMS;

                // Raised before the write so that the feature thread, which waits up to 1000 ms on
                // it, passes the answer on through GetACKorNACK.
                NeedtoBeAcked.Set();
                if (SetFeature(strToWrite, frame))
                {
                    while (true)
                    {
                        if (GetACKorNACK.WaitOne(PollingTimeMS))
                        {
                            // The post-decrement resends while the counter reads 3, 2 or 1, so
                            // four sends are made in all before GotNACK.
                            if (ACKorNACK == ACK) return 0;
                            else if (RetransmissionInSameFrame-- != 0) break;
                            else return GotNACK;
                        }
                        else if (WaitACK-- == 0)
                        {
                            Debug.WriteLine("WriteWaitACKTimeout");
                            // Clears the pending request so that the feature thread does not pass
                            // on an answer that arrives after this timeout.
                            NeedtoBeAcked.Reset();
                            return WriteWaitACKTimeout;
                        }
                    }
                }
                else
                    return ExecFail;
            }
        }

        /// <summary>
        /// Drops every queued element, including one that BufferMaintainThread has peeked at but
        /// not yet dequeued.
        /// </summary>
        internal void DiscardInBuffer()
        {
            lock (_ReadBufferLock) { ReadBufferQueue.Clear(); }
        }

        /// <summary>
        /// Zeroes WriteBuffer in place; the buffer exists only after the device has been opened in
        /// Read or Feature mode.
        /// </summary>
        internal void DiscardOutBuffer()
        {
            Array.Clear(WriteBuffer, 0, WriteBuffer.Length);
        }

        /// <summary>
        /// Waits for a synchronous element in ReadInElement and returns its first byte if it is a
        /// procedure byte. ReadSignal is polled every 100 ms; Timeout 3000 gives 30, about 3.1 s
        /// before ReadByteTimeOut.
        /// </summary>
        int ReadByte(int Timeout)
        {
            int PollingTimeMS = 100;
            int WaitFor = Timeout / PollingTimeMS;

            Element element;

            while (true)
            {
                if (ReadSignal.WaitOne(PollingTimeMS))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }

                    if (element.Type != ElementType.PROC)
                    {
                        Debug.WriteLine("NotProcedureCode");

                        // Raising ReadSignal again leaves the element available to a following
                        // ReadPacket call.
                        ReadSignal.Set();
                        return NotRequestedTypeInBuffer;
                    }
                    else
                    {
                        Debug.WriteLine("ProcedureCode");

                        return element.data[0];
                    }
                }
                else if (WaitFor-- == 0)
                {
                    Debug.WriteLine("ReadPacketTimeOut");
                    return ReadByteTimeOut;
                }
            }
        }

        public int ReadByte()
        {
            return ReadByte(ReadTimeout);
        }

        /// <summary>
        /// Like ReadPacket(out byte[]), but it accepts only an element whose numeric ElementType is
        /// one more than the requested PktType. Any other type raises ReadSignal again and returns
        /// NotRequestedTypeInBuffer at once.
        /// </summary>
        public int ReadPacket(out byte[] data, PktType Type)
        {
            data = null;
            int PollingTimeMS = 100;
            int WaitFor = ReadTimeout / PollingTimeMS;

            Element element;

            while (true)
            {
                if (ReadSignal.WaitOne(PollingTimeMS))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }

                    if ((int)element.Type == ((int)Type+1))
                    {
                        // data is the payload with frame, terminator and any LRC removed; the
                        // return value is its length.
                        data = element.data;
                        Debug.WriteLine("ReadPacket success");
                        return data.Length;
                    }
                    else
                    {
                        ReadSignal.Set();
                        Debug.WriteLine("ReadPacket wrong type");
                        return NotRequestedTypeInBuffer;
                    }

                }
                else if (WaitFor-- == 0)
                {
                    Debug.WriteLine("ReadPacketTimeOut");
                    return ReadPacketTimeOut;
                }
            }
        }

        /// <summary>
        /// Returns the next synchronous STX or SI packet from ReadInElement, or ReadPacketTimeOut
        /// after ReadTimeout / 100 + 1 empty polls of 100 ms.
        /// </summary>
        public int ReadPacket(out byte[] data)
        {
            data = null;
            int PollingTimeMS = 100;
            int WaitFor = ReadTimeout / PollingTimeMS;

            Element element;

            while (true)
            {
                if (ReadSignal.WaitOne(PollingTimeMS))
                {
                    lock (_IsSyncLock)
                    {
                        element = ReadInElement;
                    }

                    if (element.Type == ElementType.PKT_SI || element.Type == ElementType.PKT_STX)
                    {
                        data = element.data;
                        Debug.WriteLine("ReadPacket success");
                        return data.Length;
                    }
                    else
                    {
                        ReadSignal.Set();
                        Debug.WriteLine("ReadPacket wrong type");
                        return NotRequestedTypeInBuffer;
                    }

                }
                else if (WaitFor-- == 0)
                {
                    Debug.WriteLine("ReadPacketTimeOut");
                    return ReadPacketTimeOut;
                }
            }
        }


        /// <summary>
        /// Waits for the feature thread to report the EOT that follows an ACK it sent. It polls
        /// every 100 ms, so Timeout 1000 allows 11 polls, and a signal raised earlier and not yet
        /// consumed makes it return true at once.
        /// </summary>
        public bool CheckEOT(int Timeout)
        {
            int PollingTimeMS = 100;
            int WaitFor = Timeout / PollingTimeMS;

            while (true)
            {
                if (GetEOTAfterSendACK.WaitOne(PollingTimeMS))
                    return true;
                else if (WaitFor-- == 0) return false;
            }
        }
    }
}
