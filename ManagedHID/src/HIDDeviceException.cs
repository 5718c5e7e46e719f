/*
 * Exception for HID device failures; GenerateWithWinError appends the thread's last Win32 error
 * code as eight hex digits.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedHID
{
    public class HIDDeviceException : ApplicationException
    {
        public HIDDeviceException(string strMessage)
            : base(strMessage)
        {
            
        }

        public static HIDDeviceException GenerateWithWinError(string strMessage)
        {
            // Call it right after the failing native call, before the error is overwritten.
            return new HIDDeviceException(string.Format("Msg:{0} WinEr:{1:X8}", strMessage, Marshal.GetLastWin32Error()));
        }
    }
}
