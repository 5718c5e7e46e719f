/*
 * Exception type for HID transport errors; GenerateWithWinError appends the last Win32 error code
 * to the message as eight hex digits.
 */
using NCPTransportAPI;
using NLog;
using System;
using System.Runtime.InteropServices;

namespace HidNCPTransport
{
    public class HidDeviceException : ApplicationException
    {
        public HidDeviceException(string strMessage) : base(strMessage) { }
        public static HidDeviceException GenerateWithWinError(string strMessage)
        {
            return new HidDeviceException(
                String.Format("Msg:{0} WinEr:{1:X8}", strMessage, Marshal.GetLastWin32Error()));
        }
    }
}
