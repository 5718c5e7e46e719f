/*
 * Holds the shared reading and dumping flow for a digitizer map of Height rows by Width columns,
 * and leaves the device protocol and the CSV layout to subclasses. Read calls Prefetch first, then
 * reads either row by row through ReadAntenna or the whole map through ReadSearchMap, trying each
 * read up to three times. DumpMap then opens the output file and hands the writer to the
 * subclass's Dump, so what gets written is whatever the last Read left in the subclass's fields.
 * Failures come back as false, with the reason logged rather than thrown.
 */
using System;
using System.IO;
using System.Threading;
using NCPTransport;
using NLog;
using TelmetryInfra;

namespace Digitizer.MapsTool.Logic
{
    public abstract class DeviceMapBase
    {
        public enum MapReadingType
        {
            Ram = 0,
            Flash = 1,
            RamMinusFlash = 2
        }

        /// <summary>
        /// Used here only to report exceptions caught while the dump file is written.
        /// </summary>
        protected readonly HostTelemetryClient TelemetryClient;

        protected DeviceMapBase(DeviceMapType mapType, int height, int width, string outfile, HostTelemetryClient telemetryClient)
        {
            MapType = mapType;
            Height = height;
            Width = width;
            OutFile = outfile;
            TelemetryClient = telemetryClient;
        }

        /// <summary>
        /// Static, so every map instance and subclass shares one logger named after this base
        /// class.
        /// </summary>
        protected static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public int Height { get; private set; }

        public int Width { get; private set; }

        /// <summary>
        /// True only for the flash track and flash pen calibration types, the two map types for
        /// which the executor requires band ids.
        /// </summary>
        internal bool BandIdSupported
        {
            get
            {
                return MapType == DeviceMapType.FlashTrack || MapType == DeviceMapType.FlashPenCalibration;
            }
        }
        public DeviceMapType MapType { get; private set; }

        public string OutFile { get; private set; }

        /// <summary>
        /// Inserted into generated file names directly after the map type; this default is empty,
        /// so nothing comes between the type and the next part of the name.
        /// </summary>
        internal virtual string BandId
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Writes the whole map to a writer that is already open; DumpMap opens and disposes it and
        /// turns any exception into a false result.
        /// </summary>
        protected abstract bool Dump(StreamWriter writer, bool logCalculatedMap, bool logHeadLine);

        /// <summary>
        /// Reads one row, indexed 0 to Height-1; Read calls it for every map type except the two
        /// search maps.
        /// </summary>
        internal abstract bool ReadAntenna(int antennaIndex, ref AccessNcpTransport device, byte sensorId);

        /// <summary>
        /// Reads the whole map in one step; Read calls it only for the calibration and active
        /// search maps.
        /// </summary>
        internal abstract bool ReadSearchMap(ref AccessNcpTransport device, byte sensorId);

        /// <summary>
        /// Runs before any row or search-map read; returning false makes Read stop at once, without
        /// logging the map-read failure.
        /// </summary>
        internal virtual bool Prefetch(ref AccessNcpTransport device, byte sensorId)
        {
            return true;
        }

        /// <summary>
        /// The name has no directory, so it lands in the current directory. Day, month and year are
        /// padded to 2, 2 and 4 digits, and hours, minutes, seconds and milliseconds to 2, 2, 2 and
        /// 3, so day 5 is written as 05. A non-zero sensor id adds a _Sensor_ part; sensor 0 leaves
        /// it out.
        /// </summary>
        private string GetFileName(byte sensorId = 0)
        {
            var now = DateTime.Now;
            if (sensorId != 0)
            {
                return string.Format("CalibMap_{0}{1}_Sensor_{2}_{3:d2}{4:d2}{5:d4}_{6:d2}{7:d2}{8:d2}{9:d3}.csv", MapType, BandId, sensorId, now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, now.Millisecond);
            }
            return string.Format("CalibMap_{0}{1}_{2:d2}{3:d2}{4:d4}_{5:d2}{6:d2}{7:d2}{8:d3}.csv", MapType, BandId, now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, now.Millisecond);
        }

        /// <summary>
        /// With no OutFile, each call writes a new timestamped file. With OutFile set, every call
        /// appends to the same file, so maps dumped one after another collect in it.
        /// </summary>
        public bool DumpMap(bool logCalculatedMap, bool logHeadLine, byte sensorId = 0)
        {
            bool res;
            string fileName;
            bool isAppend;
            
            if (string.IsNullOrWhiteSpace(OutFile))
            {
                fileName = GetFileName(sensorId);
                isAppend = false;
            }
            else
            {
                fileName = OutFile;
                isAppend = true;
            }

            // A failure opening the file or inside Dump is caught, logged and sent to telemetry,
            // and the method returns false instead of throwing.
            try
            {
                using (var writer = new StreamWriter(fileName, isAppend))
                {
                    res = Dump(writer, logCalculatedMap, logHeadLine);
                }
            }
            catch (Exception ex)
            {
                res = false;
                _log.Error("Failed to create dump file. Error: " + ex.Message);
                TelemetryClient.TrackException(ex);
            }

            if (res == true)
            {
                // The full path is logged because a generated name is relative to the current
                // directory.
                var txt = "Dump file " + Path.GetFullPath(fileName) + " created";
                _log.Info(txt);
            }

            return res;
        }

        /// <summary>
        /// Read antenna level junction from the digitizer
        /// </summary>
        /// <param name="device"> NtransportAccess type to get/set data</param>
        /// <param name="sensorId"> optional</param>
        /// <param name="sleep">optional</param>
        /// <param name="index">mapping index</param>
        /// <returns>success</returns>
        private bool ReadAntennaWithRetries(ref AccessNcpTransport device, byte sensorId, int sleep, int index)
        {
            var resultSucceeded = false;
            // Up to three attempts. The sleep follows every attempt, the successful one included,
            // so a positive delay also spaces out consecutive rows.
            for (int tries = 0; tries < 3; tries++)
            {
                resultSucceeded = ReadAntenna(index, ref device, sensorId);

                if (sleep > 0)
                {
                    Thread.Sleep(sleep);
                }

                if (resultSucceeded)
                {
                    break;
                }
                _log.Warn("Antenna:" + index + " retry to read " + (tries + 1));
            }

            return resultSucceeded;
        }

        /// <summary>
        /// Read Search Map from the digitizer
        /// </summary>
        /// <param name="device"> NtransportAccess type to get/set data</param>
        /// <param name="sensorId"> optional</param>
        /// <param name="sleepMs">optional</param>
        /// <returns>success</returns>
        private bool ReadSearchMapWithRetries(ref AccessNcpTransport device, byte sensorId, int sleepMs)
        {
            var resultSucceeded = false;
            // Same three-attempt pattern as the row reader, with the delay applied after each
            // attempt whether or not it succeeded.
            for (int tries = 0; tries < 3; tries++)
            {
                resultSucceeded = ReadSearchMap(ref device, sensorId);

                if (sleepMs > 0)
                {
                    Thread.Sleep(sleepMs);
                }

                if (resultSucceeded)
                {
                    break;
                }
                _log.Warn("Search Map:" + tries + " retry to read " + (tries + 1));
            }

            return resultSucceeded;
        }

        public bool Read(ref AccessNcpTransport device, byte sensorId, int sleep)
        {
            _log.Info(string.Format("Going to read map:{0}(0x{1:x2})\t", MapType, (byte)MapType));

            var resultSucceeded = Prefetch(ref device, sensorId);
            if (!resultSucceeded)
            {
                return false;
            }

            // The two search map types are fetched whole; every other type is fetched one row per
            // antenna index.
            if (MapType != DeviceMapType.CalibrationSearchMap && MapType != DeviceMapType.ActiveSearchMap)
            {
                // these are base or active track
                for (int i = 0; i < Height; i++)
                {
                    // A row that still fails after its retries ends the loop, so later rows are
                    // never read. With Height 0 no row is read and the Prefetch result is
                    // returned.
                    resultSucceeded = ReadAntennaWithRetries(ref device, sensorId, sleep, i);

                    if (!resultSucceeded)
                    {
                        break;
                    }
                }
            }
            else
            {
                // these are calibration or active search tracks
                resultSucceeded = ReadSearchMapWithRetries(ref device, sensorId, sleep);
            }

            if (resultSucceeded)
            {
                _log.Info("Map read OK");
            }
            else
            {
                _log.Error("Map read failure");
            }

            return resultSucceeded;
        }
    }
}
