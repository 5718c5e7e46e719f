using System;

namespace Infra.Transports.DeviceHandler
{
    /// <summary>
    /// One device interface and the filters it is looked up by; a null field is no filter.
    /// </summary>
    public struct SDeviceDetails
    {
        public uint? VendorId;
        public uint? ProductId;
        public uint? UsageId;
        public uint? UsagePage;
        public string DevicePath;
        public string DeviceAddress;
        public Guid? ContainerId;
        public Guid? ServiceGuid;

        public override string ToString()
        {
            return DevicePath;
        }
    }
}
