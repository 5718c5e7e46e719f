// Stand-in for one interface of the FT4222 USB-to-SPI bridge (no bridge here): it finds no
// device, so Connect and every other call report FT_DEVICE_NOT_FOUND.
namespace FtdiWrapper
{
    public class FtSpiDevice : IFTSPIDevice
    {
        public FtSpiDevice(FT4222_SPIClock clockDivider, SPI_DrivingStrength clockStrength,
            SPI_DrivingStrength ioStrength, SPI_DrivingStrength ssoStrength)
        {
        }

        public FT_STATUS Connect(string serialNumber) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS SetClock(FT4222_ClockRate clockRate) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS SetLines(FT4222_SPIMode spiMode) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS GPIO_Init(ref GPIO_Dir[] gpioDir) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS SetWakeUpInterrupt(bool enable) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS SetInterruptTrigger(GPIO_Trigger trigger) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS ReadWrite(byte[] readBuffer, byte[] writeBuffer, ushort bufferSize, ref ushort sizeTransferred,
            bool isEndTransaction) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS MultiReadWrite(byte[] readBuffer, byte[] writeBuffer, byte singleWriteBytes, ushort multiWriteBytes,
            ushort multiReadBytes, ref ushort sizeOfRead) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS GetTriggerStatus(ref ushort queueSize) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS ReadTriggerQueue(GPIO_Trigger[] events, ushort readSize, ref ushort sizeOfRead) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public void Dispose()
        {
        }
    }
}
