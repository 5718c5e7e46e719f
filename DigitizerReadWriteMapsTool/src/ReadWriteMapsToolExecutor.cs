/*
 * Connects to a digitizer device, checks that the firmware answers, puts it into stop-cycle mode
 * and reads a table of map offsets and sizes. It then either copies each map region of flash to a
 * file or invalidates the calibration maps and writes each file back to its offset. Execute runs
 * this sequence, and ReadMaps and WriteMap use the same table index i, so file Map_i is paired
 * with table entry i. One request field is used both to enter and to leave stop cycle. Once stop
 * cycle is entered, Exit has to run so the device leaves that mode and is disconnected.
 */
using DigitizerTools.Common;
using NCPTransport;
using NCPTransportAPI.NCPTypes;
using System;
using System.IO;
using System.Linq;
using MideMex.Common;

namespace Digitizer.ReadWriteMapsTool
{
    public class ReadWriteMapsToolExecutor : FirmwareToolBase
    {
        private ReadWriteMapsToolOption _options;
        /// <summary>
        /// Passed to the stop-cycle toggles, the map invalidation and the flash writes, while the
        /// version query and the map-table read use the fixed values 1000 and 2000.
        /// </summary>
        public const int TIMEOUT = 3000;
        /// <summary>
        /// Only IsStopCycle is ever set on this request: Convert.ToByte(true) gives 1 on entry, and
        /// Exit sets it to 0.
        /// </summary>
        private CnmToggleStopCycleReq _stopCycleReq;

        /// <summary>
        /// Specify tool author.
        /// </summary>
        /// <returns></returns>
        public override string Author()
        {
            return "Dana Morel";
        }

        /// <summary>
        /// Specify tool description
        /// </summary>
        public override string ToolDescription
        {
            get { return "Read/Write maps to flash memory"; }
        }


        /// <summary>
        /// Set Tool configuration
        /// </summary>
        /// <param name="option">Options for tool execution</param>
        public override void Config(object option)
        {
            // The as cast leaves _options null when the object is of another type, and Execute
            // then fails on its first option access, so Config must receive a
            // ReadWriteMapsToolOption first.
            _options = option as ReadWriteMapsToolOption;
        }

        /// <summary>
        /// Execute tool to LF and FW
        /// </summary>
        /// <returns>Operation status</returns>
        protected override int Execute()
        {
            FirmwareErrorCodes status = FirmwareErrorCodes.ERROR_OK;

            //Connect to device
            _log.Info("Connect to device...");
            // A connection failure returns before the try block, so no stop-cycle exit or
            // disconnect is attempted.
            if (!ConnectDevice(_options.DeviceID, _options.generalPort, _options.unsolicitedPort, _options.Verbose))
            {
                _log.Fatal("Failed to connect to device");
                status = FirmwareErrorCodes.ERROR_NOT_CONNECTED_TO_LAST_COMPONENT;
                return (int)status;
            }
            try
            {
                _log.Info("Connect to FW...");
                FirmwareVersion firmwareVersion = default(FirmwareVersion);
                // An empty version counts as no firmware link, and stop cycle has not been entered
                // yet, so only DisconnectDevice is called instead of Exit.
                if (!NcpMessagesApi.GetFwVersion(ref _device, ref firmwareVersion, _options.DeviceIndex, 1000) || firmwareVersion.IsEmpty)
                {
                    _log.Error("No connection to FW");
                    DisconnectDevice();
                    status = FirmwareErrorCodes.ERROR_NCP_PROTOCOL_GENERAL;
                    return (int)status;
                }

                _log.Info("Enter stop cycle mode...");
                _stopCycleReq.IsStopCycle = Convert.ToByte(true);
                if (!NcpMessagesApi.ToggleStopCycle(ref _device, _stopCycleReq, TIMEOUT, _options.DeviceIndex))
                {
                    _log.Fatal("Failed entering stop cycle mode\n");
                    DisconnectDevice();
                    status = FirmwareErrorCodes.ERROR_NCP_PROTOCOL_GENERAL;
                    return (int)status;
                }
                _log.Info("Stop cycle succeed");

                //read map data offsets and sizes
                _log.Info("Call ReadMapsData");
                CnmReadWriteMaps mapsData = default(CnmReadWriteMaps);

                // Fills mapsData with one entry per map, each giving an offset and a size, and its
                // array length sets how many Map_i files are read or written.
                if (!NcpMessagesApi.ReadMapsData(ref _device, ref mapsData, 2000, _options.DeviceIndex))
                {
                    _log.Fatal("ReadMapsData Failed");
                    Exit();
                    status = FirmwareErrorCodes.ERROR_NCP_PROTOCOL_GENERAL;
                    return (int)status;
                }
                _log.Info("The maps data read ended successfully");

                // A mode other than Read or Write does nothing here, and the method falls through
                // to Exit with ERROR_OK.
                if (_options.mode == ReadWriteMode.Read) {
                    if (!ReadMaps(ref mapsData))
                    {
                        _log.Fatal("The maps read Failed");
                        // A return inside the try skips the Exit at the end of the method, so each
                        // failure path calls Exit itself and Exit still runs only once.
                        Exit();
                        status = FirmwareErrorCodes.ERROR_INVALID_PARAMS;
                        return (int)status;
                    }
                    _log.Info("read finished");
                }
                else if (_options.mode == ReadWriteMode.Write)
                {
                    if (!WriteMap(ref mapsData)) {
                        _log.Fatal("The maps write Failed");
                        Exit();
                        status = FirmwareErrorCodes.ERROR_INVALID_PARAMS;
                        return (int)status;
                    }
                    _log.Info("The maps write ended successfully");
                }

            }
            catch (Exception e)
            {
                // The catch does not return, so after an exception control still reaches the Exit
                // below and ERROR_FAIL is returned.
                status = FirmwareErrorCodes.ERROR_FAIL;
                _log.Fatal(string.Format("Exception thrown: {0}", e));
            }
            //Exit stop cycle mode and disconnect from device
            Exit();
            return (int)status;
        }
        /// <summary>
        /// Copies every map region from flash into a file named Map_i under MapsPath, and a failure
        /// on one map sets the result to false while the loop goes on with the remaining maps.
        /// </summary>
        private bool ReadMaps(ref CnmReadWriteMaps mapsData)
        {
            bool status = true;
            for (int i = 0; i < mapsData.MapsDataArray.Length; i++)
            {
                _log.Info(string.Format("offset: {0} Size: {1}", mapsData.MapsDataArray[i].MapOffset, mapsData.MapsDataArray[i].MapSize));
                // MapsPath is joined by plain concatenation, so it needs a trailing separator: the
                // default ".\\" with i = 2 gives ".\\Map_2".
                string mapFileName = $"{_options.MapsPath}Map_{i}";
                byte[] mapData = NcpMessagesApi.ReadFromFlash(ref _device, mapsData.MapsDataArray[i].MapOffset, mapsData.MapsDataArray[i].MapSize, _options.DeviceIndex, 1000);
                // An empty read is logged and the loop still goes on to write it, which produces a
                // zero-length file.
                if (mapData.Length == 0)
                {
                    _log.Error(string.Format("Map {0} is empty", i));
                    status = false;
                }
                if (!ByteArrayToFile(mapFileName, mapData))
                {
                    _log.Error(string.Format("Failed to read map number {0}", i));
                    status = false;
                }
            }
            return status;
        }
        /// <summary>
        /// Invalidates the calibration maps first, then for each table entry loads Map_i and writes
        /// it at that entry's flash offset, and the first failure returns false and leaves the
        /// later maps unwritten.
        /// </summary>
        private bool WriteMap(ref CnmReadWriteMaps mapsData)
        {
            bool status = true;

            // This runs before any map file is checked, so a file found missing later in the loop
            // leaves the maps already invalidated.
            status = NcpMessagesApi.InvalidateCalibrationMaps(ref _device, false, _options.DeviceIndex, TIMEOUT);
            if (!status)
            {
                _log.Info("EraseMapsData Failed");
                return false;
            }
            _log.Info("Erase Maps ended successfully");

            for (int i = 0; i < mapsData.MapsDataArray.Length; i++)
            {
                string mapFileName = $"{_options.MapsPath}Map_{i}";
                // Files are looked up by table index, so the folder must hold Map_0 through
                // Map_(n-1) for a table of n entries.
                if (!File.Exists(mapFileName))
                {
                    _log.Error("Map file " + mapFileName + " not found");
                    return false;
                }
                byte[] mapData = File.ReadAllBytes(mapFileName);
                _log.Info(string.Format("Readed {0} bytes from file", mapData.Length));
                if (mapData == null || mapData.Length == 0) {
                    return false;
                }
                
                UInt32 platformVer= 0;
                // Index 0 always passes this check. An invalid index stops the write and reports
                // failure.
                if (_options.DeviceIndex > 0 && _options.DeviceIndex >= _device.NumberOfLffEntries)
                {
                    _log.Error(string.Format("Invalid entity index {0}! Device has {1} entities", _options.DeviceIndex, _device.NumberOfLffEntries));
                    return false;
                }

                //write the platform version, depending on the protocol used
                FirmwareVersion firmwareVersion = default(FirmwareVersion);
                if (!NcpMessagesApi.GetFwVersion(ref _device, ref firmwareVersion, _options.DeviceIndex, 1000))
                {
                    _log.Info("Failed to get device version");
                    return false;
                }

                if (firmwareVersion.IsVer2Protocol)
                {
                    FirmwareVersion_v2 firmwareVersion_v2 = firmwareVersion.ToFormat2();
                    // Protocol version 2 adds Generation and ChangeCount, and older versions add
                    // PlatformMajor and PlatformMinor, so for example major 3 and minor 2 give 5.
                    platformVer = (uint)firmwareVersion_v2.Platform.VersionNumber.Generation + (uint)firmwareVersion_v2.Platform.VersionNumber.ChangeCount;
                }
                else
                {
                    platformVer = (uint)firmwareVersion.Platform.PlatformMajor + (uint)firmwareVersion.Platform.PlatformMinor;
                }

                // The sum is narrowed to UInt16 for the write, and in the default unchecked
                // context a value above 65535 keeps only its low 16 bits.
                status = NcpMessagesApi.WriteToFlash(ref _device, mapData, mapsData.MapsDataArray[i].MapOffset, (UInt16)platformVer, _options.DeviceIndex, TIMEOUT);
                if (!status)
                {
                    _log.Info("Failed to write for flash write");
                    return false;
                }
                _log.Info("write to flash succeeded");

            }
            // Every failure inside the loop returns early, so status is true here: it comes from
            // the last write, or from the invalidation when the table is empty.
            return status;

        }

        /// <summary>
        /// Creates or truncates the file and writes the whole array, and any exception, including
        /// one from a null array, is printed to the console instead of the log and gives false.
        /// </summary>
        public bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(byteArray, 0, byteArray.Length);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex);
                return false;
            }
        }

        /// <summary>
        /// Clears IsStopCycle and asks the device to leave stop cycle; a failed toggle is only
        /// logged, and DisconnectDevice runs in either case.
        /// </summary>
        private void Exit()
        {
            _stopCycleReq.IsStopCycle = Convert.ToByte(false);
            if (!NcpMessagesApi.ToggleStopCycle(ref _device, _stopCycleReq, TIMEOUT, _options.DeviceIndex))
            {
                _log.Error("Exit stop cycle mode failed");
            }
            else
            {
                _log.Info("Exit stop cycle succeeded");
            }
            DisconnectDevice();
        }
    }
}
