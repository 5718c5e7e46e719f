// Stand-in for the FT4222 USB-to-SPI bridge wrapper library (no bridge here): the status and
// setting enums its callers use, with the values of the bridge's native API.
namespace FtdiWrapper
{
    public enum FT_STATUS
    {
        FT_OK = 0,
        FT_DEVICE_NOT_FOUND = 2,
        FT_INVALID_ARGS = 16,
        FT_DEVICE_ERROR = 18,
        FT4222_DEVICE_NOT_SUPPORTED = 1000
    }

    public enum FT4222_SPIMode
    {
        SPI_IO_NONE = 0,
        SPI_IO_SINGLE = 1,
        SPI_IO_DUAL = 2,
        SPI_IO_QUAD = 4
    }

    public enum FT4222_ClockRate
    {
        SYS_CLK_80 = 3
    }

    public enum FT4222_SPIClock
    {
        CLK_DIV_4 = 2
    }

    public enum SPI_DrivingStrength
    {
        DS_4MA = 0
    }

    public enum GPIO_Dir
    {
    }

    public enum GPIO_Trigger
    {
        LEVEL_LOW = 0x08
    }
}
