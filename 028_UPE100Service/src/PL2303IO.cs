/*
 * Drives general-purpose pin GP2 of a USB serial adapter through device I/O control calls. open
 * finds the adapter by scanning the registry for exactly one present COM port under the given
 * VID/PID. It opens that port as a device handle, enables GP2 as an output and writes a level
 * chosen by its type argument. close writes the opposite level for the same type, closes the
 * handle and drops the DLL wrapper. The handle field and the wrapper field are shared state: open
 * reuses a handle that is still open and recreates a wrapper that close has cleared, so the two
 * calls can alternate.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace UPE100Service
{
    class PL2303IO
    {
        public const int FILE_ATTRIBUTE_NORMAL = 0x00000080;
        /// <summary>
        /// GENERIC_READ and GENERIC_WRITE are OR-ed together in open to ask for read and write
        /// access on the device handle.
        /// </summary>
        public const uint GENERIC_READ = 0x80000000;
        public const uint GENERIC_WRITE = 0x40000000;
        public const int OPEN_EXISTING = 3;
        const uint FILE_FLAG_OVERLAPPED = 0x40000000;

        const uint FILE_DEVICE_UNKNOWN = 0x00000022;
        const uint FILE_ATTRIBUTE_SYSTEM = 0x00000004;

        /// <summary>
        /// Each custom control code below is this base index plus a per-operation offset, packed by
        /// CTL_CODE.
        /// </summary>
        const uint USB2SER_IOCTL_INDEX = 0x800;
        const uint METHOD_BUFFERED = 0;
        const uint FILE_ANY_ACCESS = 0;
        /// <summary>
        /// Packs the fields as the Windows CTL_CODE macro does: device type from bit 16 up, access
        /// in bits 14-15, function in bits 2-13 and transfer method in bits 0-1.
        /// </summary>
        static uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
        {
            return ((DeviceType) << 16) | ((Access) << 14) | ((Function) << 2) | (Method);
        }
        /// <summary>
        /// Example: FILE_DEVICE_UNKNOWN 0x22 shifted left by 16 gives 0x220000. Function 0x800 + 20
        /// = 0x814 shifted left by 2 gives 0x2050. Access and method add 0, so this code is
        /// 0x222050.
        /// </summary>
        private uint GP0_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 20), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 21), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP0_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 22), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 23), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP0_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 24), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP1_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 25), METHOD_BUFFERED, FILE_ANY_ACCESS);

        /// <summary>
        /// The GP2 and GP3 codes use offsets 45 to 50, apart from the 20 to 25 used for GP0 and
        /// GP1. Only GP2_OUTPUT_ENABLE and GP2_SET_VALUE are sent by this class.
        /// </summary>
        private uint GP2_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 45), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_OUTPUT_ENABLE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 46), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP2_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 47), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_SET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 48), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP2_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 49), METHOD_BUFFERED, FILE_ANY_ACCESS);
        private uint GP3_GET_VALUE = CTL_CODE(FILE_DEVICE_UNKNOWN, (USB2SER_IOCTL_INDEX + 50), METHOD_BUFFERED, FILE_ANY_ACCESS);

        /// <summary>
        /// Collects PortName from each device instance whose key name matches the VID/PID pattern.
        /// A name is kept only if SerialPort.GetPortNames lists it right now, so adapters that the
        /// registry still knows but that are unplugged are left out.
        /// </summary>
        static List<string> ComPortNames(String VID, String PID)
        {
            // The pattern is anchored at the start of the key name and matched without regard to
            // case. The dot between the parts matches any single character, so a key such as
            // VID_067B&PID_2303 matches.
            var pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex reVID_PID = new Regex(pattern, RegexOptions.IgnoreCase);

            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            // Walks three registry levels: the enumerator key, then the device key tested against
            // the pattern, then each instance key, whose Device Parameters subkey holds PortName.
            foreach (String s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);
                foreach (String s in rk3.GetSubKeyNames())
                {
                    if (reVID_PID.Match(s).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s);
                        foreach (String s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            string loc = (string)rk5.GetValue("LocationInformation");
                            RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                            string portName = (string)rk6.GetValue("PortName");
                            if (!(String.IsNullOrEmpty(portName)) && SerialPort.GetPortNames().Contains(portName))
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
        /// -1 means no handle is open. open also treats a -1 returned by DLLCreateFile as an open
        /// failure, and close resets the field to -1.
        /// </summary>
        private IntPtr pl2303 = (IntPtr)(-1);
        private DLL_PL2303.PL2303 mPL2303 = new DLL_PL2303.PL2303();

        public PL2303IO()
        {

        }

        /// <summary>
        /// Sends one input byte to the GP2 set-value control code with a zero-length output buffer.
        /// It returns the DLL call's result, which open and close do not check.
        /// </summary>
        bool PL2303_GP2_SetValue(IntPtr hDrv, byte val)
        {
            UInt32 non = 0;
            return mPL2303.DLLDeviceIoControl(hDrv, GP2_SET_VALUE,
                ref val, 1, ref val,
                0, ref non, IntPtr.Zero);
        }

        /// <summary>
        /// Same call shape as PL2303_GP2_SetValue, but sent with the GP2 output-enable code.
        /// </summary>
        bool PL2303_GP2_Enable(IntPtr hDrv, byte enable)
        {
            UInt32 non = 0;
            return mPL2303.DLLDeviceIoControl(hDrv, GP2_OUTPUT_ENABLE,
                ref enable, 1, ref enable,
                0, ref non, IntPtr.Zero);
        }

        /// <summary>
        /// type picks the level written after GP2 is enabled: 0 drives the pin to 1, 1 drives it to
        /// 0, and any other value leaves the level as it is.
        /// </summary>
        public void open(int type)
        {
            // close sets the wrapper to null, so a later open has to create a fresh one.
            if (mPL2303 == null)
            {
                mPL2303 = new DLL_PL2303.PL2303();
            }
            if (pl2303 == (IntPtr)(-1))
            {
                var comportname = ComPortNames("067B", "2303");

                string finalcomport = "";

                // With no matching port, or with several, the method returns without opening
                // anything and without a log line.
                if (comportname.Count == 1)
                {
                    finalcomport = comportname[0];
                }
                else
                {
                    return;
                }

                // The \\.\ prefix opens the port through the Win32 device namespace; for example,
                // COM3 becomes \\.\COM3.
                var PhysicalDeviceObject = @"\\.\" + finalcomport;

                // Share mode 0 asks for exclusive access, so the open fails while another handle
                // holds the port.
                pl2303 = mPL2303.DLLCreateFile(PhysicalDeviceObject,
                    GENERIC_READ | GENERIC_WRITE,
                    0,
                    IntPtr.Zero,
                    OPEN_EXISTING,
                    FILE_ATTRIBUTE_SYSTEM | FILE_FLAG_OVERLAPPED,
                    IntPtr.Zero);
            }
            else
            {
                LogLib.Log.Info("pl2303 port already open");
            }


            // This check is also reached when the handle was already open, so the pin is enabled
            // and driven again on every call.
            if (pl2303 == (IntPtr)(-1))
            {
                LogLib.Log.Info("pl2303 open error");
                return;
            }
            LogLib.Log.Info("pl2303 open success");

            PL2303_GP2_Enable(pl2303, 1);

            if (type == 0)
            {
                PL2303_GP2_SetValue(pl2303, 1);
            }
            else if (type == 1)
            {
                PL2303_GP2_SetValue(pl2303, 0);
            }
        }

        /// <summary>
        /// For type 0 writes 0 and for type 1 writes 1, the opposite of what open wrote. It then
        /// closes the handle and resets both fields.
        /// </summary>
        public void close(int type)
        {
            if (type == 0)
            {
                PL2303_GP2_SetValue(pl2303, 0);
            }
            else if (type == 1)
            {
                PL2303_GP2_SetValue(pl2303, 1);
            }

            PL2303_GP2_Enable(pl2303, 1);
            mPL2303.DLLCloseHandle(pl2303);
            pl2303 = (IntPtr)(-1);
            // Clearing the wrapper here is why open begins with a null check.
            mPL2303 = null;
        }
    }
}
