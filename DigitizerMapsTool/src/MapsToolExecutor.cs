/*
 * Runs the map download tool. It turns the selected option flags into a list of map types, checks
 * the arguments, connects to the device, and passes the list, band ids and output path to
 * MapsDownloadLogic.GetMaps. Config must run before Execute, which reads the options without a
 * null check. The result is a FirmwareErrorCodes value cast to int. Once the arguments pass
 * validation, the device is disconnected and the communication dump closed on every path, a failed
 * connection included.
 */
using System;
using System.IO;
using System.Linq;
using CommandLineLocal;
using NCPTransport;
using System.Collections.Generic;
using DigitizerTools.Common;
using Digitizer.MapsTool.Logic;
using TelmetryInfra;
using MideMex.Common;

namespace Digitizer.MapsTool
{
    /// <summary>
    /// Reads calibration maps from device
    /// </summary>
    public class MapsToolExecutor : FirmwareToolBase
    {
        private const string TEST_NAME_MAPS_TEST = "MAPS_DOWNLOAD";
        /// <summary>
        /// Set by Config through an as-cast, so an option object of any other type leaves it null.
        /// </summary>
        private MapsToolOption _options;

        /// <summary>
        /// Get developer name
        /// </summary>
        /// <returns></returns>
        public override string Author()
        {
            return "Ixlenex";
        }

        /// <summary>
        /// TFT description to show in Toolbox directory
        /// </summary>
        public override string ToolDescription
        {
            get { return "Reads calibration maps from device"; }
        }

        /// <summary>
        /// Pass tool configuration
        /// </summary>
        /// <param name="option">Tool configuration</param>
        public override void Config(object option)
        {
            _options = option as MapsToolOption;
        }

        /// <summary>
        /// A null or empty path is returned unchanged and no directory is created. Otherwise, when
        /// asked, the name becomes the original name plus a yyyy-MM-dd_HH_mm_ss timestamp and a
        /// .csv extension, so out/maps.txt becomes out/maps_&lt;timestamp&gt;.csv. In either case
        /// the target directory is created if the path names one.
        /// </summary>
        public static string GetMapFilePath(string filePath, bool isAddDateTimeExtension)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }

            var newFileName = filePath;

            if (isAddDateTimeExtension)
            {
                var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
                newFileName = Path.Combine(Path.GetDirectoryName(filePath) ?? "", string.Format("{0}_{1:yyyy-MM-dd_HH_mm_ss}.csv", fileNameWithoutExtension, DateTime.Now));
            }

            var folderName = Path.GetDirectoryName(newFileName);

            if (!string.IsNullOrEmpty(folderName))
            {
                Directory.CreateDirectory(folderName);
            }

            return newFileName;
        }
        /// <summary>
        /// Main tool logic
        /// </summary>
        /// <returns>Success index</returns>
        protected override int Execute()
        {
            FirmwareErrorCodes res = FirmwareErrorCodes.ErrorOperationOK;

            // Maps are added in this fixed order, however the flags were arranged on the command
            // line.
            var mapsToDownload = new List<DeviceMapType>();

            if (_options.RamTrackMap)
            {
                mapsToDownload.Add(DeviceMapType.RamTrack);
            }

            if (_options.FlashTrackMap)
            {
                mapsToDownload.Add(DeviceMapType.FlashTrack);
            }

            if (_options.RelativeMap)
            {
                mapsToDownload.Add(DeviceMapType.Relative);
            }

            if (_options.CalibrationSearchMap)
            {
                mapsToDownload.Add(DeviceMapType.CalibrationSearchMap);
            }

            if (_options.ActiveSearchMap)
            {
                mapsToDownload.Add(DeviceMapType.ActiveSearchMap);
            }

            if (_options.RamOtfcRelativeDelta)
            {
                mapsToDownload.Add(DeviceMapType.RamOtfcRelativeDelta);
            }

            if (_options.RamActivePenCalibration)
            {
                mapsToDownload.Add(DeviceMapType.RamActivePenCalibration);
            }

            if (_options.FlashPenCalibration)
            {
                mapsToDownload.Add(DeviceMapType.FlashPenCalibration);
            }

            if (_options.DiffMaps)
            {
                mapsToDownload.Add(DeviceMapType.DiffMaps);
            }

            _log.Info("\n\rMaps download setup:");
            var message = mapsToDownload.Aggregate(
                "Maps to download: ",
                (current, deviceMapType) => current + string.Format("{0}(0x{1:x2})\t", deviceMapType, (byte)deviceMapType));

            _log.Info(message);

            // Only a null band id is shown as NA; an empty string is logged as it is.
            message = string.Format("Band ID:{0} Delay:{1} Sid:{2}", _options.BandId == null ? "NA" : _options.BandId.ToString(), _options.Delay, _options.DeviceIndex);
            _log.Info(message);

            // Nothing has been connected yet, so returning here needs no cleanup.
            if (!mapsToDownload.Any())
            {
                _log.Error(
                            "Please provide at least one map to download");
                res = FirmwareErrorCodes.ErrorBadParameter;
                return (int)res;
            }

            // Band 0 is used when no flash map is requested; requesting either flash map requires
            // a band list.
            var bandId = new[] { 0 };
            if ((_options.FlashTrackMap || _options.FlashPenCalibration))
            {
                if (string.IsNullOrWhiteSpace(_options.BandId))
                {
                    _log.Error(
                        "Please provide at least one band id");
                    res = FirmwareErrorCodes.ErrorBadParameter;
                    return (int)res;
                }

                // The text 1,3 becomes {1, 3}. A token int.Parse cannot read throws here, outside
                // the try block and before any connection.
                bandId = _options.BandId.Split(',').Select(int.Parse).ToArray();
            }

            // The dump file name is chosen before connecting and passed to ConnectDevice; the dump
            // is closed later with the final result code.
            CommunicationDump comDump = new CommunicationDump(_telemetryClient) { TestName = TEST_NAME_MAPS_TEST};
            string comDumpFile = comDump.SetDumpFileName();
            if (ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose, comDumpFile, null))
            {
                try
                {
                    // Computed inside the try block, so a failure creating the directory is
                    // reported as ErrorGtmException.
                    var fileName = GetMapFilePath(_options.OutFileName, _options.TimeExtensionOutfile);
                    // A false result maps to ErrorUnknown and an exception to ErrorGtmException.
                    if (!MapsDownloadLogic.GetMaps(ref _device, mapsToDownload.ToArray(), _options.Delay, _options.DeviceIndex, bandId, fileName, _options.LogCalculatedMap, _options.LogheadLine, _telemetryClient))
                    {
                        res = FirmwareErrorCodes.ErrorUnknown;
                    }
                }
                catch (Exception ex)
                {
                    res = FirmwareErrorCodes.ErrorGtmException;
                    _log.Fatal(string.Format("Exception thrown: {0}", ex));
                    _telemetryClient.TrackException(ex);
                }
            }
            else
            {
                res = FirmwareErrorCodes.ErrorCantConnectToDevice;
            }

            // Runs even when the connection failed.
            DisconnectDevice();
            CloseCommunicationDump((int) res, comDump);

            return (int)res;

        }
    }
}
