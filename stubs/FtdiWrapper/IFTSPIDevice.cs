// Stand-in for the FT4222 USB-to-SPI bridge wrapper library (no bridge here): the device
// interface its callers use, one SPI or GPIO interface of the bridge.
using System;

namespace FtdiWrapper
{
    public interface IFTSPIDevice : IDisposable
    {
        FT_STATUS Connect(string serialNumber);
        FT_STATUS SetClock(FT4222_ClockRate clockRate);
        FT_STATUS SetLines(FT4222_SPIMode spiMode);
        FT_STATUS GPIO_Init(ref GPIO_Dir[] gpioDir);
        FT_STATUS SetWakeUpInterrupt(bool enable);
        FT_STATUS SetInterruptTrigger(GPIO_Trigger trigger);
        FT_STATUS ReadWrite(byte[] readBuffer, byte[] writeBuffer, ushort bufferSize, ref ushort sizeTransferred, bool isEndTransaction);
        FT_STATUS MultiReadWrite(byte[] readBuffer, byte[] writeBuffer, byte singleWriteBytes, ushort multiWriteBytes, ushort multiReadBytes, ref ushort sizeOfRead);
        FT_STATUS GetTriggerStatus(ref ushort queueSize);
        FT_STATUS ReadTriggerQueue(GPIO_Trigger[] events, ushort readSize, ref ushort sizeOfRead);
    }
}
