/*
 * Holds an FT4222 SPI setup (mode, system clock, clock divider and the drive strength of the
 * clock, IO and slave-select pins) that is set only at construction and can't change afterwards.
 */
using FtdiWrapper;

namespace NCPTransport
{
    /// <summary>
    /// FTDI settings for SPI initiation
    /// </summary>
    public class FtdiTransportConfig
    {
        public FT4222_SPIMode SpiMode { get; }
        public FT4222_ClockRate ClkRate { get;  }
        public FT4222_SPIClock SpiClockDivider { get; }
        public SPI_DrivingStrength ClockStrength { get; }
        public SPI_DrivingStrength IoStrength { get; }
        public SPI_DrivingStrength SsoStrength { get; }

        /// <summary>
        /// Every argument is optional. Leaving them all out gives quad-IO SPI at SYS_CLK_80 divided
        /// by CLK_DIV_4, with all three pins at 4 mA. ThcOverFtdiNcpHandler uses exactly that when
        /// it is given no config.
        /// </summary>
        public FtdiTransportConfig(FT4222_SPIMode spiMode = FT4222_SPIMode.SPI_IO_QUAD,
                                   FT4222_ClockRate clkRate = FT4222_ClockRate.SYS_CLK_80,
                                   FT4222_SPIClock spiClockDivider = FT4222_SPIClock.CLK_DIV_4,
                                   SPI_DrivingStrength clockStrength = SPI_DrivingStrength.DS_4MA,
                                   SPI_DrivingStrength ioStrength =  SPI_DrivingStrength.DS_4MA,
                                   SPI_DrivingStrength ssoStrength = SPI_DrivingStrength.DS_4MA)
        {
            SpiMode = spiMode;
            ClkRate = clkRate;
            SpiClockDivider = spiClockDivider;
            ClockStrength = clockStrength;
            IoStrength = ioStrength;
            SsoStrength = ssoStrength;
        }
    }
}
