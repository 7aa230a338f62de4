// Stand-in for the Interceptor keyboard-filter driver (a Windows kernel driver with its .NET
// wrapper) that SPAD001's keyboard (KBD) mode uses to capture the reader's keystrokes. The driver
// can't be had on this machine, so Load reports that it isn't installed and no key is captured.
using System;

namespace Interceptor
{
    public enum KeyboardFilterMode
    {
        None,
        All
    }

    public class KeyPressedEventArgs : EventArgs
    {
        public int Key { get; set; }

        public bool Handled { get; set; }
    }

    public class DeviceIntercept
    {
        public event EventHandler<KeyPressedEventArgs> OnKeyDown;

        public KeyboardFilterMode KeyboardFilterMode { get; set; }

        public string PID { get; set; }

        public string VID { get; set; }

        public DeviceIntercept(IntPtr handle)
        {
        }

        /// <summary>
        /// Starts the filter; false because the driver isn't installed here.
        /// </summary>
        public bool Load()
        {
            return false;
        }
    }
}
