/*
 * Reads the sensor configuration to size the maps, builds one map object per requested type and
 * reads and writes them in the order requested. The horizontal antenna count becomes each map's
 * height (rows) and the vertical count its width (columns). Flash maps carry the requested band
 * ids, while RAM and difference maps start with the placeholder band id 0xFF and learn the real
 * band from the device during reading. The device handle is passed by reference through every call
 * so each map uses the same transport.
 */
using System.Collections.Generic;
using System.Linq;
using NCPTransport;
using NCPTransportAPI;
using NCPTypes = NCPTransportAPI.NCPTypes;
using NLog;
using TelmetryInfra;

namespace Digitizer.MapsTool.Logic
{
    /// <summary>
    /// Builds one map object per requested type (one per band for stored calibration maps), reads
    /// each from the device and writes it to its own CSV.
    /// </summary>
    public static class MapsDownloadLogic
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        public static bool GetMaps(ref AccessNcpTransport device, DeviceMapType[] mapsToGet, int timeout,
            byte sensorId, int[] bandIdPram, string outFileName, bool logCalculatedMap, bool logHeadLine,
            HostTelemetryClient telemetryClient)
        {
            // Starts zeroed and is filled by GetConfiguration through the ref argument; its
            // antenna counts size every map built below.
            NCPTypes.SensorConfiguration config = default(NCPTypes.SensorConfiguration);

            // Entity 0 is always accepted; other ids must be below the device's entry count.
            if (sensorId > 0)
            {
                _log.Info("Getting maps for entity " + sensorId);
            }
            else
            {
                _log.Info("Getting maps");
            }

            // Example: with 3 entries, ids 1 and 2 pass and 3 is rejected before any message is
            // sent to the device.
            if (sensorId > 0 && sensorId >= device.NumberOfLffEntries)
            {
                _log.Error(
                    $"Invalid entity index {sensorId}! Device has {device.NumberOfLffEntries} entities");
                return false;
            }

            if (!NcpMessagesApi.GetConfiguration(ref device, ref config, sensorId))
            {
                _log.Error("Failed to read sensor configuration");
                return false;
            }

            _log.Info(
                $"Sensor size is H:{config.HorizontalAntennas} V:{config.VerticalAntennas}");

            List<DeviceMapBase> testMaps = new List<DeviceMapBase>();
            foreach (var mapType in mapsToGet)
            {
                switch (mapType)
                {
                    // An empty band list adds no map for these types, so a request made only of
                    // flash maps ends with no maps and a false result.
                    case DeviceMapType.FlashTrack:
                    case DeviceMapType.FlashPenCalibration:
                        // One map per requested band; each value is cast to byte, so values above
                        // 255 wrap.
                        testMaps.AddRange(bandIdPram.Select(bandId =>
                            new DeviceMapShort(mapType, config.HorizontalAntennas, config.VerticalAntennas, (byte) bandId,
                                    outFileName,
                                    telemetryClient)
                                {MapReadingType = DeviceMapBase.MapReadingType.Flash}));
                        break;
                    case DeviceMapType.RamTrack:
                    case DeviceMapType.RamOtfcRelativeDelta:
                    case DeviceMapType.RamActivePenCalibration:
                        // The 0xFF band is replaced by the band the device answers with when the
                        // shift info is read, so the file name and header show the device's band.
                        testMaps.Add(new DeviceMapShort(mapType, config.HorizontalAntennas, config.VerticalAntennas,
                            DeviceMapShort.RAM_BIT_SIFT_BAND_ID, outFileName, telemetryClient)
                            {MapReadingType = DeviceMapBase.MapReadingType.Ram});
                        break;
                    case DeviceMapType.Relative:
                        testMaps.Add(new DeviceMapOneByte(mapType, config.HorizontalAntennas,
                            config.VerticalAntennas, outFileName, telemetryClient));
                        break;
                    case DeviceMapType.CalibrationSearchMap:
                        testMaps.Add(new DeviceMapComplex(mapType, config.HorizontalAntennas,
                            config.VerticalAntennas, outFileName, telemetryClient));
                        break;
                    case DeviceMapType.ActiveSearchMap:
                        testMaps.Add(new DeviceMapComplex(mapType, config.HorizontalAntennas,
                            config.VerticalAntennas, outFileName, telemetryClient));
                        break;
                    case DeviceMapType.DiffMaps:
                        // The running band is asked from the device first, and the difference
                        // always compares RamTrack against FlashTrack whatever type is given here.
                        testMaps.Add(new DeviceMapShort(mapType, config.HorizontalAntennas,
                                config.VerticalAntennas, DeviceMapShort.RAM_BIT_SIFT_BAND_ID, outFileName, telemetryClient)
                            {MapReadingType = DeviceMapBase.MapReadingType.RamMinusFlash});
                        // Map types not listed are silently skipped.
                        break;
                }
            }

            // Stops at the first map that fails to read or dump; earlier files stay written. With
            // no maps at all the result is false.
            bool success = false;
            foreach (var test in testMaps)
            {
                // Reading must come before dumping, because the dump writes the arrays filled by
                // the read and derives the calculated values from them.
                success = test.Read(ref device, sensorId, timeout);
                if (success)
                {
                    // The dump result replaces the read result, so a map counts as done only when
                    // its file is written too.
                    success = test.DumpMap(logCalculatedMap, logHeadLine, sensorId);
                }

                if (!success)
                {
                    break;
                }
            }

            // This is the result of the last map tried: true only when every map was read and
            // written.
            return success;
        }
    }
}
