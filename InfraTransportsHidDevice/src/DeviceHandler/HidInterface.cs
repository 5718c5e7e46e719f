using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Infra.Transports.DeviceHandler
{
    /// <summary>
    /// The HID calls the device handler makes on an opened device interface.
    /// </summary>
    public static class HidInterface
    {
        /// <summary>
        /// With readWrite the device is opened for overlapped reading and writing, as the handler's
        /// asynchronous FileStream needs; otherwise with no access, enough to read attributes and caps.
        /// </summary>
        public static SafeFileHandle OpenHandle(string devicePath, bool readWrite)
        {
            uint access = readWrite ? FileIo.GenericRead | FileIo.GenericWrite : 0;
            uint flags = readWrite ? FileIo.FileFlagOverlapped : 0;
            return FileIo.CreateFile(devicePath, access, FileIo.FileShareRead | FileIo.FileShareWrite, IntPtr.Zero,
                                     FileIo.OpenExisting, flags, IntPtr.Zero);
        }

        public static Guid GetHidGuid()
        {
            NativeHidMethods.HidD_GetHidGuid(out Guid hidGuid);
            return hidGuid;
        }

        public static bool GetAttributes(SafeFileHandle handle, out NativeHidMethods.HiddAttributes attributes)
        {
            attributes = new NativeHidMethods.HiddAttributes();
            attributes.Size = Marshal.SizeOf(typeof(NativeHidMethods.HiddAttributes));
            return NativeHidMethods.HidD_GetAttributes(handle, ref attributes);
        }

        /// <summary>
        /// All fields stay zero when the device gives no preparsed data.
        /// </summary>
        public static NativeHidMethods.HidpCaps GetDeviceCapabilities(SafeFileHandle handle)
        {
            NativeHidMethods.HidpCaps caps = new NativeHidMethods.HidpCaps();
            if (NativeHidMethods.HidD_GetPreparsedData(handle, out IntPtr preparsedData))
            {
                NativeHidMethods.HidP_GetCaps(preparsedData, out caps);
                NativeHidMethods.HidD_FreePreparsedData(preparsedData);
            }
            return caps;
        }

        /// <summary>
        /// The value caps of one report type; an empty array when there are none or they cannot be read.
        /// </summary>
        public static NativeHidMethods.HidPValueCaps[] GetValueCaps(NativeHidMethods.EReportType reportType, SafeFileHandle handle)
        {
            if (!NativeHidMethods.HidD_GetPreparsedData(handle, out IntPtr preparsedData))
            {
                return new NativeHidMethods.HidPValueCaps[0];
            }
            try
            {
                NativeHidMethods.HidP_GetCaps(preparsedData, out NativeHidMethods.HidpCaps caps);
                ushort count = reportType == NativeHidMethods.EReportType.HidPInput ? caps.NumberInputValueCaps :
                               reportType == NativeHidMethods.EReportType.HidPOutput ? caps.NumberOutputValueCaps :
                               caps.NumberFeatureValueCaps;
                NativeHidMethods.HidPValueCaps[] valueCaps = new NativeHidMethods.HidPValueCaps[count];
                if (count > 0 &&
                    NativeHidMethods.HidP_GetValueCaps(reportType, valueCaps, ref count, preparsedData) != NativeHidMethods.HidpStatusSuccess)
                {
                    return new NativeHidMethods.HidPValueCaps[0];
                }
                Array.Resize(ref valueCaps, count);
                return valueCaps;
            }
            finally
            {
                NativeHidMethods.HidD_FreePreparsedData(preparsedData);
            }
        }

        /// <summary>
        /// reportBuffer[0] holds the report id; the device fills the rest.
        /// </summary>
        public static bool GetFeatureReport(SafeFileHandle handle, ref byte[] reportBuffer)
        {
            return NativeHidMethods.HidD_GetFeature(handle, reportBuffer, reportBuffer.Length);
        }

        public static bool GetInputReportViaControlTransfer(SafeFileHandle handle, ref byte[] reportBuffer)
        {
            return NativeHidMethods.HidD_GetInputReport(handle, reportBuffer, reportBuffer.Length);
        }

        public static bool SendOutputReportViaControlTransfer(SafeFileHandle handle, byte[] reportBuffer)
        {
            return NativeHidMethods.HidD_SetOutputReport(handle, reportBuffer, reportBuffer.Length);
        }

        public static bool SendFeatureReport(SafeFileHandle handle, byte[] reportBuffer)
        {
            return NativeHidMethods.HidD_SetFeature(handle, reportBuffer, reportBuffer.Length);
        }
    }
}
