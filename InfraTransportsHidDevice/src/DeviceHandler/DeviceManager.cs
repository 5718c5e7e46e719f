using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Infra.Transports.DeviceHandler
{
    /// <summary>
    /// Lists the present device interfaces of an interface class through SetupAPI.
    /// </summary>
    public static class DeviceManager
    {
        /// <summary>
        /// Adds every present interface of the class to devices: its path, its container id and,
        /// where the path names one (GATT service, HID over GATT), its service GUID. Returns false
        /// when the class cannot be listed.
        /// </summary>
        public static bool FindDevicesFromGuidUniversal(Guid interfaceGuid, ref List<SDeviceDetails> devices)
        {
            IntPtr infoSet = NativeDeviceFncWrapper.SetupDiGetClassDevs(ref interfaceGuid, IntPtr.Zero, IntPtr.Zero,
                NativeDeviceFncWrapper.DigcfPresent | NativeDeviceFncWrapper.DigcfDeviceInterface);
            if (infoSet == NativeDeviceFncWrapper.InvalidHandleValue)
            {
                return false;
            }
            try
            {
                var interfaceData = new NativeDeviceFncWrapper.SpDeviceInterfaceData();
                interfaceData.CbSize = Marshal.SizeOf(interfaceData);
                for (int i = 0; NativeDeviceFncWrapper.SetupDiEnumDeviceInterfaces(infoSet, IntPtr.Zero, ref interfaceGuid, i, ref interfaceData); i++)
                {
                    var infoData = new NativeDeviceFncWrapper.SpDevinfoData();
                    infoData.CbSize = Marshal.SizeOf(infoData);
                    NativeDeviceFncWrapper.SetupDiGetDeviceInterfaceDetail(infoSet, ref interfaceData, IntPtr.Zero, 0, out int size, ref infoData);
                    if (size <= 0)
                    {
                        continue;
                    }
                    IntPtr detail = Marshal.AllocHGlobal(size);
                    try
                    {
                        // SP_DEVICE_INTERFACE_DETAIL_DATA_W: cbSize is the fixed part (8 on 64-bit, 6
                        // on 32-bit), and the path follows it at offset 4.
                        Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 6);
                        if (!NativeDeviceFncWrapper.SetupDiGetDeviceInterfaceDetail(infoSet, ref interfaceData, detail, size, out size, ref infoData))
                        {
                            continue;
                        }
                        string path = Marshal.PtrToStringUni(detail + 4);
                        devices.Add(new SDeviceDetails
                        {
                            DevicePath = path,
                            ContainerId = GetContainerId(infoSet, ref infoData),
                            ServiceGuid = GetServiceGuid(path, interfaceGuid)
                        });
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(detail);
                    }
                }
            }
            finally
            {
                NativeDeviceFncWrapper.SetupDiDestroyDeviceInfoList(infoSet);
            }
            return true;
        }

        public static bool FindDevicesFromGuid(Guid interfaceGuid, out List<SDeviceDetails> devices)
        {
            devices = new List<SDeviceDetails>();
            return FindDevicesFromGuidUniversal(interfaceGuid, ref devices);
        }

        /// <summary>
        /// Sets DeviceAddress from the 12 hex digits after "Dev_" in a Bluetooth LE device path.
        /// </summary>
        public static void GetBtAddressForDevice(ref List<SDeviceDetails> devices)
        {
            for (int i = 0; i < devices.Count; i++)
            {
                Match match = Regex.Match(devices[i].DevicePath ?? string.Empty, "dev_([0-9a-f]{12})", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    SDeviceDetails device = devices[i];
                    device.DeviceAddress = match.Groups[1].Value.ToUpperInvariant();
                    devices[i] = device;
                }
            }
        }

        private static Guid? GetContainerId(IntPtr infoSet, ref NativeDeviceFncWrapper.SpDevinfoData infoData)
        {
            NativeDeviceFncWrapper.DevPropKey key = NativeDeviceFncWrapper.DevpkeyDeviceContainerId;
            byte[] buffer = new byte[16];
            if (NativeDeviceFncWrapper.SetupDiGetDeviceProperty(infoSet, ref infoData, ref key, out uint type, buffer, buffer.Length, out int size, 0))
            {
                return new Guid(buffer);
            }
            return null;
        }

        /// <summary>
        /// The first GUID in the path other than the interface class, e.g. the service UUID in
        /// \\?\BTHLEDevice#{0000180f-0000-1000-8000-00805f9b34fb}_Dev_...
        /// </summary>
        private static Guid? GetServiceGuid(string path, Guid interfaceGuid)
        {
            Match match = Regex.Match(path ?? string.Empty, @"\{([0-9a-fA-F\-]{36})\}");
            if (match.Success && Guid.TryParse(match.Groups[1].Value, out Guid guid) && guid != interfaceGuid)
            {
                return guid;
            }
            return null;
        }
    }
}
