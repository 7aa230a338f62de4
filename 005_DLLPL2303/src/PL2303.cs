/*
 * Exposes three kernel32 calls as public methods that pass their arguments straight through.
 * Callers get a handle from DLLCreateFile, send it control codes with DLLDeviceIoControl, then
 * release it with DLLCloseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace DLL_PL2303
{
	public class PL2303
	{
	    [DllImport("kernel32.dll")]
        private static extern IntPtr CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            int dwShareMode,
            IntPtr lpSecurityAttributes,
            int dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile);

		/// <summary>
		/// Only this import sets SetLastError, so Marshal.GetLastWin32Error is meaningful after a
		/// failed control call but not after the other two calls.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(
            IntPtr hDevice,
            uint dwIoControlCode,
            ref byte lpInBuffer,
            uint nInBufferSize,
            ref byte lpOutBuffer,
            int nOutBufferSize,
            ref uint lpBytesReturned,
            IntPtr lpOverlapped);

		[DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);



		
		public IntPtr DLLCreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            int dwShareMode,
            IntPtr lpSecurityAttributes,
            int dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile) {

			// On failure Win32 CreateFile returns INVALID_HANDLE_VALUE (-1), not zero, so test for
			// that before using the handle.
			return CreateFile(lpFileName, dwDesiredAccess, dwShareMode, lpSecurityAttributes, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
		}

		public bool DLLDeviceIoControl(
            IntPtr hDevice,
            uint dwIoControlCode,
            ref byte lpInBuffer,
            uint nInBufferSize,
            ref byte lpOutBuffer,
            int nOutBufferSize,
            ref uint lpBytesReturned,
            IntPtr lpOverlapped) {
				
			// Each ref byte passes a single address, so callers pass an array's first element and
			// the sizes must not exceed that array.
			return DeviceIoControl(hDevice, dwIoControlCode, ref lpInBuffer, nInBufferSize, ref lpOutBuffer, nOutBufferSize, ref lpBytesReturned, lpOverlapped);
		}

		public bool DLLCloseHandle(IntPtr hObject) {

			// Call this once per handle.
			return CloseHandle(hObject);
		}
	}
}
