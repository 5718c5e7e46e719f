using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Infra.Transports.DeviceHandler
{
    /// <summary>
    /// kernel32.dll CreateFile, used to open HID and GATT device interface paths.
    /// </summary>
    public static class FileIo
    {
        public const uint GenericRead = 0x80000000;
        public const uint GenericWrite = 0x40000000;
        public const uint FileShareRead = 0x00000001;
        public const uint FileShareWrite = 0x00000002;
        public const uint OpenExisting = 3;
        public const uint FileFlagOverlapped = 0x40000000;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, uint shareMode,
            IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);
    }
}
