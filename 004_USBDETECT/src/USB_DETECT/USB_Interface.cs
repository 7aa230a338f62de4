/*
 * Drives a HID device through Win32 P/Invoke into hid.dll, setupapi.dll and kernel32.dll. The
 * constructor takes the VID, PID, handle and capabilities that GetHIDHandle.getHandle returns,
 * reads the serial number, and lets FeatureForm prepare the shared feature-report buffer that
 * setFeature and getFeature then reuse. stopstartThread runs ReadDataThread on a worker, which
 * opens its own handle through USBMSRHandle and does overlapped reads until one input report
 * arrives in EP1. The static istesting flag, exposed as form_cmd_idle, is the only signal that
 * stops that loop. ShowHIDData turns a received report into text in show and in the static
 * string_MSR array.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace USB_DETECT
{
    public sealed partial class USB_Interface
    {
        /// <summary>
        /// Sequential with Pack = 1 so the fields match the Win32 OVERLAPPED layout. ReadFile and
        /// GetOverlappedResult get it by ref, and the kernel reports status and byte counts through
        /// its first two words.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OVERLAPPED
        {
            public UIntPtr Internal;
            public UIntPtr InternalHigh;
            public uint Offset;
            public uint OffsetHigh;
            public IntPtr EventHandle;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OVERLAPPED1
        {
            public UIntPtr Internal;
            public UIntPtr InternalHigh;
            public uint Offset;
            public uint OffsetHigh;
            public IntPtr EventHandle;
        }


        /// <summary>
        /// Zero means no device is open. The constructor and close_usb test it for a value above
        /// zero before closing, and close_usb sets it back to zero.
        /// </summary>
        private IntPtr OpenHIDHandle = IntPtr.Zero;
        /// <summary>
        /// FeatureReportByteLength sizes buffer and is the length given to HidD_GetFeature and
        /// HidD_SetFeature.
        /// </summary>
        private HidCaps OpenCapabilities;
        private GetHIDHandle DataHANDLE;



        /// <summary>
        /// ReadDataThread pins this buffer and passes it to overlapped ReadFile with
        /// InputReportByteLength as the count, so that length must not exceed 8192.
        /// </summary>
        byte[] ep1_buffer = new byte[8192];
 
        /// <summary>
        /// Items by index as the constructor reads them: 0 VID, 1 PID, 2 device handle, 3 HidCaps.
        /// </summary>
        List<object> getData = new List<object>();
        /// <summary>
        /// ReadDataThread sets this to 1 when the input report is longer than 4145 bytes. Nothing
        /// here sets it back to 0, so once it is 1, ShowHIDData keeps the wider layout for this
        /// instance.
        /// </summary>
        private byte report_type = 0;


        public string show;
        /// <summary>
        /// Taken from the first feature value cap in FeatureForm. It stays 0 when the device
        /// reports feature button caps instead.
        /// </summary>
        private byte ReportID;
        /// <summary>
        /// One feature report shared by setFeature and getFeature. Its length is
        /// FeatureReportByteLength, and byte 0 holds the report ID.
        /// </summary>
        private byte[] buffer;

        public string VID;
        public string PID;
        /// <summary>
        /// Replaced in ReadDataThread by an array of InputReportByteLength bytes. isRead turns true
        /// once it holds a received report.
        /// </summary>
        public byte[] EP1 = new byte[8192];
        public string serialNumber = "";
        public Thread Read_Write_Thread;
        public bool isRead = false;
        /// <summary>
        /// Static, so every instance shares one value. The read loop in ReadDataThread runs only
        /// while it is true.
        /// </summary>
        static bool istesting;
        /// <summary>
        /// Any exception is swallowed. The fields set so far keep their values and the rest keep
        /// their defaults, so VID stays null if getHandle fails and getNumberOutputButtonCaps then
        /// returns "0".
        /// </summary>
        public USB_Interface()
        {
            try
            {
                #region Setupu report HANDLE and capabilities...

                if ((int)OpenHIDHandle > 0)
                {
                    CloseHandle(OpenHIDHandle); OpenHIDHandle = (IntPtr)0;
                }

                // If the list has fewer than four items, an index below throws and the catch ends
                // construction early.
                getData = new GetHIDHandle().getHandle();

                VID = getData[0].ToString();
                PID = getData[1].ToString();
                OpenHIDHandle = (IntPtr)getData[2];

                getSerialNumber(OpenHIDHandle);

                OpenCapabilities = (HidCaps)getData[3];

                // Must come after OpenHIDHandle and OpenCapabilities are set, because FeatureForm
                // reads both.
                FeatureForm();

                #endregion
            }
            catch
            {
            }
        }


        #region CONST_VALUE1

        /// <summary>
        /// Win32 message, notification and access constants. Some pairs carry equal values, such as
        /// DEVICE_ARRIVAL and DBT_DEVICEARRIVAL.
        /// </summary>
        public const int WH_HARDWARE = 8;
        public const int WM_DEVICECHANGE = 0x219;
        public const int DEVICE_ARRIVAL = 0x8000;
        public const int DEVICE_REMOVECOMPLETE = 0x8004;
        protected const int DIGCF_PRESENT = 0x02;
        protected const int DIGCF_DEVICEINTERFACE = 0x10;
        protected const int DEVTYP_DEVICEINTERFACE = 5;
        protected const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
        public const UInt32 GENERIC_READ = 0x80000000;
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const UInt32 FILE_SHARE_WRITE = 0x00000002;
        public const UInt32 FILE_SHARE_READ = 0x00000001;
        /// <summary>
        /// ReadFile can only return a pending result on a handle opened with this flag, and that is
        /// the case ReadDataThread handles.
        /// </summary>
        public const UInt32 FILE_FLAG_OVERLAPPED = 0x40000000;
        protected const UInt32 OPEN_EXISTING = 3;
        public const UInt32 INFINITE = 0xffffffff;
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        public const int DBT_DEVTYP_HANDLE = 6;
        public const int BROADCAST_QUERY_DENY = 0x424D5144;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEQUERYREMOVE = 0x8001;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVTYP_VOLUME = 0x00000002; // drive letter


        #endregion




        [DllImport("winusb.dll", SetLastError = true)]
        public static extern bool WinUsb_ReadPipe(
          IntPtr InterfaceHandle,
          byte PipeID,
          byte[] Buffer,
          ulong BufferLength,
          out int LengthTransferred,
          ref OVERLAPPED flag);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern void HidD_GetHidGuid(Guid HID_GUID);

        /// <summary>
        /// Fills Buffer with a NUL-terminated UTF-16 string and returns false on failure.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        private static extern bool  HidD_GetSerialNumberString(IntPtr HidDeviceObject, byte[] Buffer, int BufferLength);

        [DllImport("kernel32.dll")]
        public static extern bool WriteFile(IntPtr fFile, byte[] lpBuffer, int nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr hHandle, UInt32 dwMilliseconds);
        [DllImport("kernel32.dll")]
        public static extern bool GetOverlappedResult(IntPtr HANDLE, ref OVERLAPPED overlapped, out Int32 lpNumberOfBytesTransferred, bool bWait);
        [DllImport("hid.dll", SetLastError = true)]
        private static extern int HidD_GetPreparsedData(int hObject, ref int pPHIDP_PREPARSED_DATA);
        /// <summary>
        /// The preparsed data written to the ref argument is what HidP_GetButtonCaps and
        /// HidP_GetValueCaps read.
        /// </summary>
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern void HidD_GetPreparsedData(IntPtr HidDeviceObject, ref IntPtr PreparsedData);
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern bool HidD_GetAttributes(IntPtr HidDeviceObject, out HIDD_ATTRIBUTES Attributes);
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern int HidP_GetCaps(IntPtr PreparsedData, out HidCaps Capabilities);
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern bool HidD_FreePreparsedData(ref IntPtr PreparsedData);
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern IntPtr SetupDiGetClassDevs(ref Guid gClass, [MarshalAs(UnmanagedType.LPStr)] String strEnumerator, IntPtr hParent, uint nFlags);
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern int SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern bool SetupDiEnumDeviceInterfaces(
          IntPtr lpDeviceInfoSet,
          uint nDeviceInfoData,
          ref Guid gClass,
          uint nIndex,
          ref DeviceInterfaceData oInterfaceData);
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern bool SetupDiGetDeviceInterfaceDetail(
          IntPtr lpDeviceInfoSet,
          ref DeviceInterfaceData oInterfaceData,
          IntPtr lpDeviceInterfaceDetailData,
          uint nDeviceInterfaceDetailDataSize,
          ref uint nRequiredSize,
          IntPtr lpDeviceInfoData);
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern bool SetupDiGetDeviceInterfaceDetail(
          IntPtr lpDeviceInfoSet,
          ref DeviceInterfaceData oInterfaceData,
          ref DeviceInterfaceDetailData oDetailData,
          uint nDeviceInterfaceDetailDataSize,
          ref uint nRequiredSize,
          IntPtr lpDeviceInfoData);
        /// <summary>
        /// ButtonCapsLength is the array size going in and the number of entries filled coming out.
        /// HidP_GetValueCaps below works the same way.
        /// </summary>
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern Int32 HidP_GetButtonCaps(
          HIDP_REPORT_TYPE ReportType,
          [In, Out] HidP_Button_Caps[] ButtonCaps,
          ref Int32 ButtonCapsLength,
          IntPtr pPHIDP_PREPARSED_DATA);
        [DllImport("hid.dll", SetLastError = true)]
        public static extern int HidP_GetValueCaps(
          HIDP_REPORT_TYPE ReportType,
          [In, Out]HIDP_VALUE_CAPS[] ValueCaps,
          ref Int32 ValueCapsLength,
          IntPtr pPHIDP_PREPARSED_DATA);
        [DllImport("kernel32", SetLastError = true)]
        public static extern bool ResetEvent(IntPtr hEvent);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern Int32 CloseHandle(IntPtr hFile);
        /// <summary>
        /// The path is marshalled as an ANSI string.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateFile([MarshalAs(UnmanagedType.LPStr)] string strName, uint nAccess, uint nShareMode, IntPtr lpSecurity, uint nCreationFlags, uint nAttributes, IntPtr lpTemplate);
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern bool HidD_GetFeature(IntPtr HidDeviceObject, [Out] byte[] ReportBuffer, UInt32 ReportBufferLength);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern bool HidD_SetFeature(IntPtr HidDeviceObject, byte[] ReportBuffer, UInt32 ReportBufferLength);
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern bool HidD_GetInputReport(IntPtr HidDeviceObject, byte[] ReportBuffer, UInt32 ReportBufferLength);
        /// <summary>
        /// ReadDataThread asks for manual-reset events for its overlapped reads. getFeature asks
        /// for an auto-reset one and only waits on it with a timeout.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, [MarshalAs(UnmanagedType.LPStr)] string lpName);
        /// <summary>
        /// On an overlapped handle a queued read returns false, with 997 (ERROR_IO_PENDING) as the
        /// last error.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool ReadFile(IntPtr hndRef, [Out] byte[] buffer, int numberOfBytesToRead, out int numberOfBytesRead, ref OVERLAPPED flag);
        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();
        /// <summary>
        /// Cancels only I/O that the calling thread issued on the handle. ReadDataThread calls it
        /// from its finally block, on the thread that called ReadFile.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CancelIo(IntPtr hFile);
        [DllImport("winusb.dll", SetLastError = true)]
        internal static extern bool WinUsb_Initialize(IntPtr DeviceHandle, ref IntPtr InterfaceHandle);

        /// <summary>
        /// Declaration order gives 0, 1 and 2, the numeric values the HidP functions expect for
        /// input, output and feature.
        /// </summary>
        public enum HIDP_REPORT_TYPE { HidP_Input, HidP_Output, HidP_Feature }

        /// <summary>
        /// HidD_GetAttributes expects Size to be set to the structure size before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HIDD_ATTRIBUTES
        {
            public Int32 Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
            public UInt16 VersionNumber;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HidP_Button_Caps
        {
            public Int16 UsagePage;
            public byte ReportID;
            public byte IsAlias;
            public UInt16 BitField;
            public UInt16 LinkCollection;
            public UInt16 LinkUsage;
            public UInt16 LinkUsagePage;
            public byte IsRange;
            public byte IsStringRange;
            public byte IsDesignatorRange;
            public byte IsAbsolute;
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
            public byte ReportID;
            public byte IsAlias;
            public UInt16 BitField;
            public UInt16 LinkCollection;
            public Int16 LinkUsage;
            public Int16 LinkUsagePage;
            public byte IsRange;
            public byte IsStringRange;
            public byte IsDesignatorRange;
            public byte IsAbsolute;
            public byte HasNull;
            public byte Reserved;
            public Int16 BitSize;
            public Int16 ReportCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Int16[] Reserved2;
            public Int32 UnitsExp;
            public Int32 Units;
            public Int32 LogicalMin;
            public Int32 LogicalMax;
            public Int32 PhysicalMin;
            public Int32 PhysicalMax;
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
        /// Pack = 1 with Int16 fields mirrors HIDP_CAPS, and the 17 reserved shorts keep the count
        /// fields at their native offsets. The report byte lengths include the report ID byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HidCaps
        {
            public Int16 Usage;
            public Int16 UsagePage;
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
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
            public int dbcc_size;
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


        public struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            public int Reserved;
        }

        public struct DeviceInterfaceDetailData
        {
            public int Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DevicePath;
        }
        public struct ProcessEntry32
        {
            public UInt32 dwSize;
            public UInt32 cntUsage;
            public UInt32 th32ProcessID;
            public UInt32 th32DefaultHeapID;
            public UInt32 th32ModuleID;
            public UInt32 cntThreads;
            public UInt32 th32ParentProcessID;
            public Int32 pcPriClassBase;
            public UInt32 dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szExeFile;
        }

        /// <summary>
        /// HidD_GetSerialNumberString returns UTF-16, which is converted to the default code page
        /// and cut at the first NUL. For example, bytes 41 00 42 00 00 00 … become "AB". An empty
        /// result, whether from a failed call or a blank string, is stored as "00000000".
        /// </summary>
        public void getSerialNumber(IntPtr deviceHandle)
        {
          string _serialNumber = "";
          byte[] sn = new byte[2048];

            if (HidD_GetSerialNumberString(deviceHandle, sn, sn.Length))
            {
                // The whole 2048-byte buffer is converted, so trailing zero bytes become NUL
                // characters, and those are removed just below.
                _serialNumber = Encoding.Default.GetString(Encoding.Convert(Encoding.Unicode, Encoding.Default, sn));
            }

            int end = _serialNumber.IndexOf('\0');
            if (end >= 0) _serialNumber = _serialNumber.Remove(end);
            serialNumber = _serialNumber;

            if (serialNumber == "")
            {
                serialNumber = "00000000";
            }
        }

        /// <summary>
        /// Returns "1" when the constructor got as far as setting VID and "0" otherwise. No button
        /// caps are consulted.
        /// </summary>
        public string getNumberOutputButtonCaps()
        {
            if (VID != null)
                return "1";
            else
                return "0";
        }


        /// <summary>
        /// Sizes buffer to the feature report and sets the report ID in byte 0. If the device has
        /// feature button caps, ReportID is left unchanged. Otherwise it comes from the first value
        /// cap, and with zero value caps, indexing ValueCapsArray[0] throws into the constructor's
        /// catch.
        /// </summary>
        void FeatureForm()
        {
            Int32 numCaps;
            IntPtr lpData = IntPtr.Zero, pPreparsedData = IntPtr.Zero;
            byte report_ID;
            HIDP_REPORT_TYPE reportType = new HIDP_REPORT_TYPE();

            reportType = HIDP_REPORT_TYPE.HidP_Feature;
            // With a FeatureReportByteLength of 0 the array is empty, and the write to buffer[0]
            // below throws.
            buffer = new byte[(int)OpenCapabilities.FeatureReportByteLength];
            if (OpenCapabilities.NumberFeatureButtonCaps != 0)
            {
                // The TryParse on ToString only copies the Int16 count into numCaps, the in/out
                // length argument for HidP_GetButtonCaps.
                HidP_Button_Caps[] OutputButtonCapsArray = new HidP_Button_Caps[OpenCapabilities.NumberFeatureButtonCaps]; Int32.TryParse(OpenCapabilities.NumberFeatureButtonCaps.ToString(), out numCaps);
                HidD_GetPreparsedData(OpenHIDHandle, ref pPreparsedData);
                HidP_GetButtonCaps(reportType, OutputButtonCapsArray, ref numCaps, pPreparsedData);
            }
            else
            {
                HIDP_VALUE_CAPS[] ValueCapsArray = new HIDP_VALUE_CAPS[OpenCapabilities.NumberFeatureValueCaps]; Int32.TryParse(OpenCapabilities.NumberFeatureValueCaps.ToString(), out numCaps);
                HidD_GetPreparsedData(OpenHIDHandle, ref pPreparsedData);
                HidP_GetValueCaps(reportType, ValueCapsArray, ref numCaps, pPreparsedData);
                report_ID = ValueCapsArray[0].ReportID;
                ReportID = report_ID;
            }
            // HidD_SetFeature and HidD_GetFeature take the report ID as the first byte of the
            // buffer.
            buffer[0] = (byte)ReportID;
        }

               


        /// <summary>
        /// stopstartThread sets this to true before starting the worker and to false to end it.
        /// ReadDataThread checks it on each pass of its loop.
        /// </summary>
        public bool form_cmd_idle
        {
            get { return istesting; }
            set { istesting = value; }
        }

        /// <summary>
        /// True only while the worker thread exists and has not finished.
        /// </summary>
        public bool usb_thr_state
        {
            get { return Read_Write_Thread != null && Read_Write_Thread.IsAlive ; }
         
        }


        /// <summary>
        /// Example with a feature length of 8 and data {0x10, 0x20}: the buffer sent is [ReportID,
        /// 0x10, 0x20, 0, 0, 0, 0, 0]. The result of writeFile is discarded, and any exception is
        /// swallowed.
        /// </summary>
        public void setFeature(byte[] data)
        {
            try
            {
                // The report is zeroed apart from the report ID in byte 0, so bytes past the
                // payload go out as 0. A payload longer than the feature length minus one throws
                // on the copy, and nothing is sent.
                Array.Clear(buffer, 0, buffer.Length);
                buffer[0] = ReportID;
                for (int n = 0; n < data.Length; n++)
                {
                    buffer[n + 1] = Convert.ToByte(data[n]);
                }

                writeFile();

            }
            catch { }
        }

        /// <summary>
        /// Always sends the full FeatureReportByteLength bytes of buffer. Returns false if the
        /// device rejects the report.
        /// </summary>
        private  bool writeFile()
        {
            return HidD_SetFeature(OpenHIDHandle, buffer, (UInt32)OpenCapabilities.FeatureReportByteLength);
        }

        /// <summary>
        /// Polls the feature report until byte 1 changes, for at most 20 timed waits of 100 ms
        /// each. A reply starting with 0xC2 carries a big-endian length T in bytes 2 and 3, and T +
        /// 3 bytes from byte 1 are returned. Any other reply, including a timeout, yields a single
        /// zero byte.
        /// </summary>
        public byte[] getFeature()
        {
            byte[] data = null;

            // This method never signals the event, so each wait in the loop ends by timeout and
            // acts as a 100 ms delay.
            IntPtr WRITE_HANDLE = (IntPtr)CreateEvent(IntPtr.Zero, false, false, (""));

            int ret, T = 0;
            // Starts at 1 so the report ID in byte 0 is kept. The 0xFF prefill lets the loop tell
            // an untouched buffer from a real reply.
            for (int FF = 1; FF < OpenCapabilities.FeatureReportByteLength; FF++)
            {
                buffer[FF] = 0xff;
            }
            while (T < 20)
            {
                // The return value is ignored, so a failed call leaves the buffer as it was and
                // the loop waits again.
                HidD_GetFeature(OpenHIDHandle, buffer, (UInt32)OpenCapabilities.FeatureReportByteLength);

                // Byte 1 values 0, 0xFF and 0x16 count as no answer yet. Any other value ends
                // polling at once.
                if ((buffer[1] != 0) && (buffer[1] != 0xff) && (buffer[1] != 0x16))
                {
                    break;
                }

                if (WaitForSingleObject(WRITE_HANDLE, 100) == 0x102)  //Timeout
                {
                    // Only timeouts advance T, so the loop lasts about 2 seconds at most.
                    T++;
                    ResetEvent(WRITE_HANDLE);
                }
            }

            CloseHandle(WRITE_HANDLE);

            T = 0;
            if (buffer[1] == 0xC2)
            {
                // Example: bytes 2 and 3 of 0x00 and 0x05 give T = 5, and data becomes buffer[1]
                // through buffer[8], 8 bytes in all.
                int vv = buffer[2] * 0x100;
                ret = buffer[3];
                T = vv + ret;
            }
            else
            {
                // A 0xC2 reply with T = 0 skips both this branch and the copy below, so data stays
                // null.
                data = new byte[1];
            }

            if (T > 0)
            {
                data = new byte[T + 3];
                for (int Q = 0; Q < (T + 3); Q++)
                {
                    // If T + 3 runs past the end of buffer, the out-of-range read lands here and
                    // the method returns null.
                    try { data[Q] = buffer[Q + 1]; }
                    catch
                    {
                        return null;
                    }
                }
            }
            return data;
        }




        /// <summary>
        /// true starts a new worker only when none is running. false clears the flag, joins the
        /// worker and resets isRead. If no thread exists on a stop, IsAlive throws, the catch finds
        /// nothing running, and isRead keeps its value.
        /// </summary>
        public void stopstartThread(bool b)
        {
            try
            {
                if (b == true)
                {
                    if (Read_Write_Thread == null || !Read_Write_Thread.IsAlive)
                    {
                        Read_Write_Thread = new Thread(ReadDataThread);
                        // Set before Start so the loop sees true on its first check.
                        form_cmd_idle = true;
                        Read_Write_Thread.Start();
                    }
                }
                else
                {
                    if (Read_Write_Thread.IsAlive)
                    {
                        form_cmd_idle = false;
                        // Join returns once the loop next checks the flag, which happens on its
                        // next pass because the loop never blocks.
                        Read_Write_Thread.Join();
                    }
                    Read_Write_Thread = null;
                    isRead = false;
                }
            }
            catch
            {
                if (Read_Write_Thread != null && Read_Write_Thread.IsAlive)
                {
                    form_cmd_idle = false;
                    Read_Write_Thread.Abort();
                }
            }
        }




        /// <summary>
        /// Runs on the worker thread. It opens its own handle (ar[0]) and caps (ar[1]), and issues
        /// one overlapped read into the pinned ep1_buffer. It polls GetOverlappedResult without
        /// waiting until a report arrives or form_cmd_idle turns false. After one report it copies
        /// the data into EP1, sets isRead, closes the handle and ends.
        /// </summary>
        public void ReadDataThread()
        {
            Boolean returnValue = false;
            bool WaitingForIO = false; int NoBytesRead = 0;
            // Overlapped I/O needs a manual-reset event in EventHandle. WriteEvent is created but
            // never attached here.
            IntPtr ReadEvent = CreateEvent(IntPtr.Zero, true, false, string.Empty);
            IntPtr WriteEvent = CreateEvent(IntPtr.Zero, true, false, string.Empty);
            OVERLAPPED HIDOverlapped = new OVERLAPPED();
            HIDOverlapped.EventHandle = ReadEvent;
            HIDOverlapped.Offset = 0; HIDOverlapped.OffsetHigh = 0;

            List<object> ar = new GetHIDHandle().USBMSRHandle();
            // Pinned so the garbage collector cannot move the array while the kernel writes into
            // it during a pending read.
            GCHandle pin = GCHandle.Alloc(ep1_buffer, GCHandleType.Pinned);

            try
            {
                HidCaps caps = (HidCaps)ar[1];
                isRead = false;
                if (caps.InputReportByteLength > 4145) report_type = 1;
                // EP1 is reallocated on each run, so a reader holding the old array does not see
                // new data.
                EP1 = new byte[caps.InputReportByteLength];
                WaitingForIO = false;

                while (form_cmd_idle)
                {
                    if (!WaitingForIO)
                    {
                        returnValue = ReadFile((IntPtr)ar[0], ep1_buffer, caps.InputReportByteLength, out NoBytesRead, ref HIDOverlapped);
                        // 997 is ERROR_IO_PENDING: the read is queued, so the loop switches to
                        // polling.
                        if (!returnValue && GetLastError() == 997) WaitingForIO = true;
                    }
                    if (WaitingForIO)
                    {
                        // With bWait false the call returns at once. 996, ERROR_IO_INCOMPLETE,
                        // means the read is still pending. Any other failure clears WaitingForIO,
                        // so the next pass issues a fresh ReadFile.
                        returnValue = GetOverlappedResult((IntPtr)ar[0], ref HIDOverlapped, out NoBytesRead, false);
                        if (!returnValue && GetLastError() == 996) WaitingForIO = true;
                        else WaitingForIO = false;
                    }
                    if (returnValue)
                    {
                        WaitingForIO = false;
                        isRead = true;

                        // NoBytesRead cannot exceed the requested InputReportByteLength, which is
                        // EP1's length.
                        Array.Copy(ep1_buffer, EP1, NoBytesRead);
                        Array.Clear(ep1_buffer, 0, ep1_buffer.Length);
                        break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // If the loop ended on the flag while a read was still pending, the read is
                // cancelled and waited out (bWait true) before the buffer is unpinned. This keeps
                // the kernel from writing into memory the collector may then move.
                if (WaitingForIO)
                {
                    CancelIo((IntPtr)ar[0]);
                    GetOverlappedResult((IntPtr)ar[0], ref HIDOverlapped, out NoBytesRead, true);
                }
                pin.Free();
            }

            // When ar is empty, ar[1] has already thrown, so WaitingForIO is false and no handle
            // is closed.
            if (ar.Count>0) CloseHandle((IntPtr)ar[0]);
        }

        /// <summary>
        /// Four track strings written by ShowHIDData. Being static, they are shared by all
        /// instances.
        /// </summary>
        public static string[] string_MSR = new string[] { "", "", "", "" };
        public static int dadaLength = -1;

        /// <summary>
        /// Stops and joins the worker first, then closes the main handle and zeroes it, so a second
        /// call skips the close.
        /// </summary>
        public void close_usb()
        {
            stopstartThread(false);
            Thread.Sleep(100);
            if ((int)OpenHIDHandle > 0)
            {
                CloseHandle(OpenHIDHandle);
                OpenHIDHandle = (IntPtr)0;
            }
        }

        #region Internal_TEST
        /// <summary>
        /// Holds the fields cut from one input report. ShowHIDData allocates each array before
        /// copying into it.
        /// </summary>
        struct FG_MSR_Report
        {
            public byte[] unknow;
            public byte[] report_c;
            public byte[] TK1_L;
            public byte[] TK2_L;
            public byte[] TK3_L;
            public byte[] TK4_L;
            public byte Card_type;
            public byte en_mode;
            public byte[] dup_ksn;
            public byte[] Serial_NO;
            public byte[] Session_ID;
            public byte[] TK1_ED;
            public byte[] TK2_ED;
            public byte[] TK3_ED;
            public byte[] TK4_ED;

        }

        /// <summary>
        /// The top three bits of type pick the name, and only an exact 0x08 adds the suffix.
        /// Example: 0x48 &amp; 0xE0 = 0x40 gives the second name with no suffix, while 0x08 &amp;
        /// 0xE0 = 0 gives "Unknow" plus the suffix.
        /// </summary>
        private string card_type(byte type)
        {
            string card = "";
            byte bits_link = (byte)(type & 0xE0);

            if (bits_link == 0x20) card = "Google Mad Card";
            else if (bits_link == 0x40) card = "PayPass Card";
            else if (bits_link == 0x60) card = "VISA Card";
            else if (bits_link == 0x80) card = "Amex Card";
            else if (bits_link == 0xA0) card = "Discover Card";
            else card = "Unknow";

            if (type == 0x08) card += " & Google Phone";

            return card;
        }

        /// <summary>
        /// Does nothing unless isRead is set. It reads fields at fixed offsets, and the two layouts
        /// differ only in the key serial number field: 20 bytes when report_type is 1 and 10 bytes
        /// otherwise, which moves every later offset by 10. Any copy past the end of buffer throws,
        /// and the catch leaves show partly built.
        /// </summary>
        private void ShowHIDData(byte[] buffer)
        {
            if (isRead)
            {
            FG_MSR_Report read_MSr;
            show = "";
            try
            {
                if (report_type == 1)
                {
                    read_MSr.report_c = new byte[2];
                    read_MSr.TK1_L = new byte[2];
                    read_MSr.TK2_L = new byte[2];
                    read_MSr.TK3_L = new byte[2];
                    read_MSr.TK4_L = new byte[2];
                    read_MSr.dup_ksn = new byte[20];
                    read_MSr.Serial_NO = new byte[8];
                    read_MSr.Session_ID = new byte[16];
                    read_MSr.TK1_ED = new byte[256];
                    read_MSr.TK2_ED = new byte[256];
                    read_MSr.TK3_ED = new byte[512];
                    read_MSr.TK4_ED = new byte[3072];

                    Array.Copy(buffer, 3, read_MSr.report_c, 0, 2);
                    Array.Copy(buffer, 5, read_MSr.TK1_L, 0, 2);
                    Array.Copy(buffer, 7, read_MSr.TK2_L, 0, 2);
                    Array.Copy(buffer, 9, read_MSr.TK3_L, 0, 2);
                    Array.Copy(buffer, 11, read_MSr.TK4_L, 0, 2);
                    read_MSr.Card_type = buffer[13];
                    read_MSr.en_mode = buffer[14];
                    // The 20-byte field makes the following fields start at 35, and the last copy
                    // ends at 1083 + 3072 = 4155 bytes.
                    Array.Copy(buffer, 15, read_MSr.dup_ksn, 0, 20);
                    Array.Copy(buffer, 35, read_MSr.Serial_NO, 0, 8);
                    Array.Copy(buffer, 43, read_MSr.Session_ID, 0, 16);
                    Array.Copy(buffer, 59, read_MSr.TK1_ED, 0, 256);
                    Array.Copy(buffer, 315, read_MSr.TK2_ED, 0, 256);
                    Array.Copy(buffer, 571, read_MSr.TK3_ED, 0, 512);
                    Array.Copy(buffer, 1083, read_MSr.TK4_ED, 0, 3072);
                }
                else
                {

                    read_MSr.report_c = new byte[2];
                    read_MSr.TK1_L = new byte[2];
                    read_MSr.TK2_L = new byte[2];
                    read_MSr.TK3_L = new byte[2];
                    read_MSr.TK4_L = new byte[2];
                    read_MSr.dup_ksn = new byte[20];
                    read_MSr.Serial_NO = new byte[8];
                    read_MSr.Session_ID = new byte[16];
                    read_MSr.TK1_ED = new byte[256];
                    read_MSr.TK2_ED = new byte[256];
                    read_MSr.TK3_ED = new byte[512];
                    read_MSr.TK4_ED = new byte[3072];

                    Array.Copy(buffer, 3, read_MSr.report_c, 0, 2);
                    Array.Copy(buffer, 5, read_MSr.TK1_L, 0, 2);
                    Array.Copy(buffer, 7, read_MSr.TK2_L, 0, 2);
                    Array.Copy(buffer, 9, read_MSr.TK3_L, 0, 2);
                    Array.Copy(buffer, 11, read_MSr.TK4_L, 0, 2);
                    read_MSr.Card_type = buffer[13];
                    read_MSr.en_mode = buffer[14];
                    // Only 10 bytes fill the 20-byte array, so the DUKPT_KSN line prints 40 hex
                    // digits ending in 20 zeros.
                    Array.Copy(buffer, 15, read_MSr.dup_ksn, 0, 10);
                    Array.Copy(buffer, 25, read_MSr.Serial_NO, 0, 8);
                    Array.Copy(buffer, 33, read_MSr.Session_ID, 0, 16);
                    Array.Copy(buffer, 49, read_MSr.TK1_ED, 0, 256);
                    Array.Copy(buffer, 305, read_MSr.TK2_ED, 0, 256);
                    Array.Copy(buffer, 561, read_MSr.TK3_ED, 0, 512);
                    // 1073 + 3072 = 4145, the buffer length this layout needs.
                    Array.Copy(buffer, 1073, read_MSr.TK4_ED, 0, 3072);                                        
                }
                byte[] _data = new byte[1];

                _data[0] = read_MSr.Card_type;
                show += "CardType: " + card_type(_data[0]) + "\r\n\r\n";
                // _data is reused. It now holds the encrypt mode that the test below checks.
                _data[0] = read_MSr.en_mode;
                show += "EncryptMode: " + BitConverter.ToString(_data) + "\r\n\r\n";
                show += "DUKPT_KSN: " + BitConverter.ToString(read_MSr.dup_ksn).Replace("-", "") + "\r\n\r\n";
                show += "Serial_NO: " + Encoding.Default.GetString(read_MSr.Serial_NO) + "\r\n\r\n";
                show += "Session_ID: " + BitConverter.ToString(read_MSr.Session_ID).Replace("-", "") + "\r\n\r\n";


                // Each track length is big-endian, L[0] * 256 + L[1]. Example: {0x00, 0x25} is 37
                // bytes, printed as 74 hex digits when the mode is nonzero. A length larger than
                // the track array throws.
                if (_data[0] > 0)
                {
                    string_MSR[0] = BitConverter.ToString(read_MSr.TK1_ED, 0, (int)((read_MSr.TK1_L[0] * 256) + read_MSr.TK1_L[1])).Replace("-", "");
                    string_MSR[1] = BitConverter.ToString(read_MSr.TK2_ED, 0, (int)((read_MSr.TK2_L[0] * 256) + read_MSr.TK2_L[1])).Replace("-", "");
                    string_MSR[2] = BitConverter.ToString(read_MSr.TK3_ED, 0, (int)((read_MSr.TK3_L[0] * 256) + read_MSr.TK3_L[1])).Replace("-", "");
                    string_MSR[3] = BitConverter.ToString(read_MSr.TK4_ED, 0, (int)((read_MSr.TK4_L[0] * 256) + read_MSr.TK4_L[1])).Replace("-", "");
                }
                else
                {
                    // With mode 0 the bytes are decoded as text in the default code page, and
                    // Replace also strips any hyphens that are part of the track text.
                    string_MSR[0] = Encoding.Default.GetString(read_MSr.TK1_ED, 0, (int)((read_MSr.TK1_L[0] * 256) + read_MSr.TK1_L[1])).Replace("-", "");
                    string_MSR[1] = Encoding.Default.GetString(read_MSr.TK2_ED, 0, (int)((read_MSr.TK2_L[0] * 256) + read_MSr.TK2_L[1])).Replace("-", "");
                    string_MSR[2] = Encoding.Default.GetString(read_MSr.TK3_ED, 0, (int)((read_MSr.TK3_L[0] * 256) + read_MSr.TK3_L[1])).Replace("-", "");
                    string_MSR[3] = Encoding.Default.GetString(read_MSr.TK4_ED, 0, (int)((read_MSr.TK4_L[0] * 256) + read_MSr.TK4_L[1])).Replace("-", "");
                }
  
                // Each track is taken from string_MSR. If a decode above throws, these lines are
                // skipped and string_MSR keeps whatever the last successful call wrote.
                show += "TK1_DATA: " + string_MSR[0] + "\r\n\r\n";
                show += "TK2_DATA: " + string_MSR[1] + "\r\n\r\n";
                show += "TK3_DATA: " + string_MSR[2] + "\r\n\r\n";
                show += "TK4_DATA: " + string_MSR[3] + "\r\n\r\n";
            }
            catch
            {
            }
            }
        }
        #endregion

    }
}
