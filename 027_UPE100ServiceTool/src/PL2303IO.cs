/*
 * Drives the general-purpose output pin GP2 of a USB serial adapter that is found by its vendor
 * and product ID. ComPortNames walks the registry's device Enum tree for instances whose key
 * matches those IDs and keeps each PortName that is also among the serial ports present now. open
 * takes the single match, opens it as a device file, enables GP2 and sets its level according to
 * type. close writes the opposite level and releases the handle. open and close share the handle
 * and the DLL wrapper as instance state, so close acts on whatever the last open on the same
 * object left.
 */
using DLL_PL2303;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;

namespace UPE100ServiceTool
{
    class PL2303IO
    {
        public const int FILE_ATTRIBUTE_NORMAL = 0x00000080;
        public const uint GENERIC_READ = 0x80000000;
        public const uint GENERIC_WRITE = 0x40000000;
        public const int OPEN_EXISTING = 3;

        #region device io control
        private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        private const uint FILE_DEVICE_UNKNOWN = 0x00000022;
        private const uint FILE_ATTRIBUTE_SYSTEM = 0x00000004;

        private const uint USB2SER_IOCTL_INDEX = 0x0800;
        private const uint METHOD_BUFFERED = 0x00000000;
        private const uint FILE_ANY_ACCESS = 0x00000000;
        /// <summary>
        /// Each IOCTL code is computed once per instance by CTL_CODE. For GP0_OUTPUT_ENABLE the
        /// function is 0x800 + 4 = 0x804, which gives 0x220000 | 0x2010 = 0x222010. The GP2 and GP3
        /// codes use function offsets 29 to 34, so GP2_OUTPUT_ENABLE is 0x222074.
        /// </summary>
        private uint GP0_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 4, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 5, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP0_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 6, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 7, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP0_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 8, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 9, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP2_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 29, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 30, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP2_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 31, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 32, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP2_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 33, METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, USB2SER_IOCTL_INDEX + 34, METHOD_BUFFERED, FILE_ANY_ACCESS);
        #endregion

        /// <summary>
        /// Packs the fields in the layout of the Windows CTL_CODE macro: device type from bit 16
        /// up, access in bits 14 to 15, function in bits 2 to 13 and method in bits 0 to 1.
        /// </summary>
        private static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
        {
            return (((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method));
        }

        private static List<string> ComPortNames(string VID, string PID)
        {
            // The dot in the pattern matches any single character, so a key such as
            // VID_067B&PID_2303 matches. The ^ anchors only the start, so text after the IDs is
            // allowed, and case is ignored.
            Regex _rx = new Regex(string.Format("^VID_{0}.PID_{1}", VID, PID), RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine;
            // Enum is keyed by bus, then hardware ID, then instance. The three loops below descend
            // those levels and read PortName from each instance's Device Parameters key.
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            foreach (string s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);
                foreach (string s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {

                        RegistryKey rk4 = rk3.OpenSubKey(s);
                        foreach (string s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                            string portName = (string)rk6.GetValue("PortName");
                            // A port name left in the registry for a device that is not attached
                            // is skipped, because it is missing from the list of port names
                            // present now.
                            if (!String.IsNullOrEmpty(portName) && SerialPort.GetPortNames().Contains(portName) == true)
                            {
                                comports.Add((string)rk6.GetValue("PortName"));
                            }
                        }
                    }
                }
            }
            return comports;
        }



        /// <summary>
        /// -1 means no handle is open. open creates a handle only while the field holds this value,
        /// and close puts it back.
        /// </summary>
        IntPtr pl2303 = (IntPtr)(-1);
        DLL_PL2303.PL2303 mPL2303 = new DLL_PL2303.PL2303();
        /// <summary>
        /// Sends one input byte with the GP2_SET_VALUE code and no output buffer, and returns the
        /// driver call's bool, which open and close ignore.
        /// </summary>
        private bool PL2303_GP2_SetValue(IntPtr hDrv, Byte val)
        {
            uint retlen = 0;
            Byte retval = 0;
            return mPL2303.DLLDeviceIoControl(hDrv, GP2_SET_VALUE, ref val, 1, ref retval, 0, ref retlen, IntPtr.Zero);
        }

        private bool PL2303_GP2_Enable(IntPtr hDrv, Byte enable)
        {
            uint retlen = 0;
            Byte retval = 0;
            return mPL2303.DLLDeviceIoControl(hDrv, GP2_OUTPUT_ENABLE, ref enable, 1, ref retval, 0, ref retlen, IntPtr.Zero);
        }
        /// <summary>
        /// Type 0 leaves GP2 driven to 1 and type 1 leaves it at 0; any other value only enables
        /// the output. A handle kept from an earlier open is reused without searching the ports
        /// again.
        /// </summary>
        public void open(int type)
        {
            if (mPL2303 == null)
            {
                mPL2303 = new DLL_PL2303.PL2303();
            }
            if (pl2303 == (IntPtr)(-1))
            {
                List<string> comports = ComPortNames("067B", "2303");
                string comport = "";
                // With zero matching ports, or more than one, the method returns without opening
                // anything or touching GP2, and no error is reported.
                if (comports.Count == 1)
                {
                    comport = comports[0];
                }
                else
                {
                    return;
                }
                // Prefixing \\.\ forms the Win32 device path, so COM3 becomes \\.\COM3. Share mode
                // 0 requests exclusive access to the port.
                string fullname = "\\\\.\\" + comport;
                pl2303 = mPL2303.DLLCreateFile(fullname,
                    GENERIC_READ | GENERIC_WRITE,
                    0,
                    IntPtr.Zero,
                    OPEN_EXISTING,
                    FILE_FLAG_OVERLAPPED | FILE_ATTRIBUTE_SYSTEM,
                    IntPtr.Zero
                    );
            }
            if (pl2303 != (IntPtr)(-1))
            {
                // The pin is switched to output before its value is written.
                PL2303_GP2_Enable(pl2303, 1);
                if (type == 0) PL2303_GP2_SetValue(pl2303, 1);
                else if (type == 1) PL2303_GP2_SetValue(pl2303, 0);
            }
        }
        /// <summary>
        /// Writes the level opposite to the one open set for the same type and keeps the output
        /// enabled. It then closes the handle and clears both fields, so a later open searches for
        /// the port again and builds a new wrapper.
        /// </summary>
        public void close(int type)
        {
            if (type == 0) PL2303_GP2_SetValue(pl2303, 0);
            else if (type == 1) PL2303_GP2_SetValue(pl2303, 1);
            PL2303_GP2_Enable(pl2303, 1);
            mPL2303.DLLCloseHandle(pl2303);
            pl2303 = (IntPtr)(-1);
            mPL2303 = null;
        }
    }
}
