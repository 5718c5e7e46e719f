/*
 * Stores a map as one byte per cell, Height rows of Width bytes. Each ReadAntenna call fills one
 * row, and Dump writes the result as a CSV grid with optional column and row labels.
 */
using System;
using System.IO;
using System.Text;
using NCPTransport;
using TelmetryInfra;

namespace Digitizer.MapsTool.Logic
{
    internal class DeviceMapOneByte : DeviceMapBase
    {
        /// <summary>
        /// Rows stay null until ReadAntenna fills them. Dump reads every row, so all of them must
        /// be read first; otherwise the exception is caught by DumpMap, which returns false.
        /// </summary>
        private readonly byte[][] mMap;

        public DeviceMapOneByte(DeviceMapType type, int height, int width, string outFileName, HostTelemetryClient telemetryClient)
            : base(type, height, width, outFileName, telemetryClient)
        {
            mMap = new byte[height][];
        }

        internal override bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId)
        {
            // Each call makes a fresh Width-byte row, so a retried read replaces the buffer from
            // the earlier attempt.
            mMap[antennaIndex] = new byte[Width];
            return NcpMessagesApi.ReadAntennaJunctionsByteArray(ref device, (byte)MapType, (ushort)antennaIndex, ref mMap[antennaIndex], sensorId, 1000);
        }

        internal override bool ReadSearchMap(ref AccessNcpTransport device, byte sensorId)
        {
            throw new NotSupportedException("One byte maps are read antenna by antenna");
        }

        protected override bool Dump(StreamWriter writer, bool logCalculatedMap, bool logHeadLine)
        {
            var headerResult = new StringBuilder();
            headerResult.AppendLine(string.Format(
                "MapType,0x{0:X2},Height,{1},Width,{2},",
                (int)MapType,
                Height,
                Width));

            writer.Write(headerResult.ToString());
            if (logHeadLine) // prints the 'V0...Vx'
            {
                writer.Write(",");
                for (int i = 0; i < Width; i++)
                {
                    writer.Write("V{0},", i);
                }
                writer.WriteLine(string.Empty);
            }
            for (int i = 0; i < Height; i++)
            {
                if (logHeadLine) // prints the head of every line - 'H0...Hx'
                {
                    writer.Write("H{0},", i);

                }
                for (int j = 0; j < Width; j++)
                {
                    // Each byte is cast to int, so it is written as a number from 0 to 255 rather
                    // than as a character.
                    writer.Write((int)mMap[i][j]);
                    writer.Write(",");
                }
                writer.WriteLine(string.Empty);
            }

            return true;
        }
    }
}
