/*
 * Base for device maps that are read one antenna at a time over an NCP transport and then written
 * to a CSV file. Read picks the path. A warm reset only waits, and the two search-map kinds go to
 * ReadSearchMap. Every other kind calls Prefetch once and then ReadAntenna for each row from 0 to
 * Height-1. DumpMap later builds the output file name and passes an open writer to the subclass's
 * Dump, which can only write data that Read has already stored.
 */
using System;
using System.Diagnostics;
using System.IO;

using NCPTransportAPI;
using NCPTransport;

using Digitizer.MapsTool.Common;
using NLog;
using TelmetryInfra;
using static Digitizer.MapsTool.Logic.MapsDownloadLogic;

namespace Digitizer.MapsTool.Logic
{
    internal abstract class DeviceMapBase
    {
        protected readonly DeviceMapType MapType;
        protected readonly int Height;
        protected readonly int Width;
        protected readonly string OutFileName;
        public static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Selects where a subclass gets each row: Ram and Flash each read one map, while
        /// RamMinusFlash reads a RAM map and a flash map for the same rows.
        /// </summary>
        public enum MapReadingType
        {
            Ram,
            Flash,
            RamMinusFlash
        }

        protected HostTelemetryClient TelemetryClient;

        protected DeviceMapBase(DeviceMapType type, int height, int width, string outFileName,
            HostTelemetryClient telemetryClient)
        {
            MapType = type;
            Height = height;
            Width = width;
            OutFileName = outFileName;
            TelemetryClient = telemetryClient;
        }

        internal virtual string BandId => string.Empty;

        internal abstract bool Prefetch(ref AccessNcpTransport device, byte sensorId);
        internal abstract bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId);
        internal abstract bool ReadSearchMap(ref AccessNcpTransport device, byte sensorId);
        protected abstract bool Dump(StreamWriter writer, bool logCalculatedMap, bool logHeadLine);

        /// <summary>
        /// With isWarmReset set, this waits a fixed two seconds and returns true without touching
        /// the device. Otherwise it returns true only if every row read succeeds.
        /// </summary>
        public bool Read(ref AccessNcpTransport device, byte sensorId, int timeout, bool isWarmReset = false)
        {
            if (!isWarmReset)
            {
                _log.Info($@"{MapType}");
            }
            else
            {
                _log.Info(
                    $@"Get map {MapType} after soft reset - 2 Seconds");
                System.Threading.Thread.Sleep(2000);
                return true;
            }

            if (MapType == DeviceMapType.ActiveSearchMap || MapType == DeviceMapType.CalibrationSearchMap)
            {
                return ReadSearchMap(ref device, sensorId);
            }

            // A failed Prefetch is only logged and the row reads still run, so subclasses must
            // cope with whatever state Prefetch left.
            if (!Prefetch(ref device, sensorId))
            {
                _log.Warn("Prefetch failed");
            }

            int cycles = Height;
            var sw = Stopwatch.StartNew();
            for (int i = 0; i < Height; i++)
            {
                if (!ReadAntenna(i, ref device, sensorId))
                {
                    _log.Error(string.Format("Failed to get map {0} antenna {1}", MapType, i));
                    TelemetryClient.SendEvent(TelemetryEvents.ToolReadMapError,
                        ExceptionHelper.GetErrorString($"Failed to get map {MapType} antenna {i}",
                            "DeviceMapTools.cs", 69));
                    return false;
                }

                // Progress is logged about once a second at most. With Height 64, if the timer
                // passes one second at row 16, it prints 100*16/64 = 25%.
                var elapsed = sw.ElapsedMilliseconds;
                if (elapsed > 1000)
                {
                    _log.Info($@"{Math.Max(0, 100*i/cycles)}% complete");
                    sw = Stopwatch.StartNew();
                }
            }

            return true;
        }

        public bool DumpMap(bool logCalculatedMap, bool logHeadLine, byte sensorId)
        {
            // A null or empty OutFileName means no dump is wanted, and it counts as success.
            if (string.IsNullOrEmpty(OutFileName))
            {
                return true;
            }

            // Only the bare file name of OutFileName is kept, so the CSV goes to the current
            // directory. For example, C:\out\maps.csv with RamTrack, BandId "_Band3" and sensor 2
            // becomes maps_RamTrack_Band3_sensorId_2.csv.
            string outFileName = Path.GetFileNameWithoutExtension(OutFileName);
            outFileName = $@"{outFileName}_{MapType}{BandId}_sensorId_{sensorId}.csv";
            _log.Info($@"Dumping map {MapType} to {outFileName}");
            // The using block disposes the writer on both the success return and the failure
            // return.
            using (StreamWriter writer = new StreamWriter(outFileName))
            {
                if (!Dump(writer, logCalculatedMap, logHeadLine))
                {
                    _log.Error("Failed to save map to file");
                    return false;
                }
            }

            return true;
        }

        protected virtual bool BandIdSupported => true;
    }
}
