// Stands in for the digitizer's version commands: firmware, firmware type and class, bootloader
// and middleware versions.
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace DigitizerStandIn
{
    public partial class DeviceState
    {
        public FirmwareVersion FwVersion = new FirmwareVersion
        {
            Format = 1,
            Platform = new FirmwarePlatform { PlatformMajor = 3, PlatformMinor = 2 },
            Major = 2,
            Minor = 5,
            Build = 1234,
            Type = FWType.LFF_G5,
            Protocol = Protocol.FW_LFF_TAM
        };

        public FirmwareType FwType = FirmwareType.Factory;

        public FirmwareClass FwClass = FirmwareClass.G5_iTouch_LFF_Operational;

        public BootLoaderVersion BlVersion = new BootLoaderVersion { Version = 105, Source = 1 };

        public FirmwareVersion MwVersion = new FirmwareVersion
        {
            Format = 1,
            Major = 1,
            Minor = 4,
            Build = 77
        };

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_FW_VERSION_GET)]
        private uint GetFwVersion(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(FwVersion);
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_FW_TYPE_GET)]
        private uint GetFwType(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(new FirmwareTypeInfo { Type = FwType, Class = FwClass });
            return 0;
        }

        [NcpCommand(MessageGroup.CNM, (byte)CNMCodes.eCNM_CONTROL_BL_VERSION_GET)]
        private uint GetBlVersion(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(BlVersion);
            return 0;
        }

        [NcpCommand(MessageGroup.MW, (byte)MWCodes.eMW_GET_VERSION)]
        private uint GetMwVersion(byte sensorId, byte[] payload, out byte[] reply)
        {
            reply = StructBytesConvertor.StructureToBytes(MwVersion);
            return 0;
        }
    }
}
