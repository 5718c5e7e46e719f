/*
 * Provides the command-line and taskbar entry points that connect to a digitizer, read its
 * versions through GetFwVersionLogic and report them. Execute maps the tool's VersionToRead option
 * onto the logic's enum, logs each requested version and turns missing values into an error code.
 * TaskbarExecute always reads every version and returns a short summary object. Both create a new
 * GetFwVersionLogic per run and seed its NumberOfLffEntries from the DeviceIndex option. Both also
 * catch, log and send exceptions to telemetry before disconnecting. Config must run first, because
 * both read the stored options.
 */
using System;
using System.Linq;
using DigitizerTools.Common;
using NCPTransportAPI.NCPTypes;
using NLog;
using MideMex.Common;

namespace Digitizer.GetVersionTool
{
    /// <summary>
    /// This tool reads the MW, FW and BL versions of the digitizer
    /// </summary>
    public class GetVersionToolExecutor : FirmwareToolBase, IToolExecutor, IToolTaskbarExecute
    {
        private GetVersionToolOption _options;
        private GetFwVersionLogic _logic;

        public override string Author()
        {
            return "Jordan";
        }

        public override string ToolDescription => "Read version from MW,FW,BL";

        public override void Config(object option)
        {
            // The as operator yields null when option is not a GetVersionToolOption.
            _options = option as GetVersionToolOption;
        }

        private static string ShortString(FirmwareVersion v)
        {
            // The version 2 format is tried first, then version 3, then the plain friendly string;
            // LongString follows the same order.
            if (v.IsVer2Protocol)
            {
                return v.ToFormat2().ShortFriendlyString;
            }

            return v.IsVer3Protocol ? v.ToFormat3().ShortFriendlyString : v.ToShortFriendlyString();
        }

        private static string DllMwString(DllVersion version)
        {
            // Produces a dotted four-part form; for example, parts 1, 2, 3 and 4 give 1.2.3.4.
            return $"{version.ProductMajorPart}.{version.ProductMinorPart}.{version.ProductBuildPart}.{version.ProductPrivatePart}";
        }

        private static string LongString(FirmwareVersion v)
        {
            if (v.IsVer2Protocol)
            {
                return v.ToFormat2().FriendlyString;
            }
            return v.IsVer3Protocol ? v.ToFormat3().FriendlyString : v.ToFriendlyString();
        }

        protected override int Execute()
        {
            // Starts as OK and is later set only to CommandFailed by the checks below, or to
            // GeneralError by the catch.
            var retCode = DigitizerTools.Common.FirmwareErrorCodes.OK;

            // A failed connection returns at once, before DisconnectDevice is reached.
            if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose))
            {
                return (int)DigitizerTools.Common.FirmwareErrorCodes.ConnectionFailed;
            }

            try
            {
                // DeviceIndex, the --sid option, becomes the entity-count override used when the
                // device reports its default count.
                _logic = new GetFwVersionLogic
                {
                    NumberOfLffEntries = _options.DeviceIndex
                };

                GetFwVersionLogic.VersionToRead ver;
                // The two enums have different members; any value not listed, including All, maps
                // to AllVersions.
                switch (_options.VersionToRead)
                {
                    case VersionToRead.Bootloader:
                        ver = GetFwVersionLogic.VersionToRead.BootloaderVersion;
                        break;
                    case VersionToRead.Firmware:
                        ver = GetFwVersionLogic.VersionToRead.FirmwareVersion;
                        break;
                    case VersionToRead.Middleware:
                        ver = GetFwVersionLogic.VersionToRead.MiddlewareVersion;
                        break;
                    default:
                        ver = GetFwVersionLogic.VersionToRead.AllVersions;
                        break;
                }

                // DeviceID is passed as the device path, so a null DeviceID means a local run, the
                // only case in which the middleware DLL fallback is tried.
                if (!_logic.ReadFromFw(ref _device, _options.DeviceID, ver))
                {
                    _log.Error("Failed to get device versions");
                    retCode = DigitizerTools.Common.FirmwareErrorCodes.CommandFailed;
                }
                else
                {
                    if ((_options.VersionToRead == VersionToRead.All) ||
                        (_options.VersionToRead == VersionToRead.Bootloader))
                    {
                        // Logs one line per entity. Any empty bootloader version marks the run as
                        // failed, while the remaining entities are still logged.
                        foreach (var sensorVersion in _logic.SensorVersions)
                        {
                            if (sensorVersion.Bl.IsEmpty)
                            {
                                _log.Info($"Bootloader version: N\\A");
                                retCode = DigitizerTools.Common.FirmwareErrorCodes.CommandFailed;
                            }
                            else
                            {
                                _log.Info($"Bootloader version: {sensorVersion.Bl.Version} Source {sensorVersion.Bl.Source}");
                            }
                        }
                    }

                    if ((_options.VersionToRead == VersionToRead.All) ||
                        (_options.VersionToRead == VersionToRead.Firmware))
                    {
                        // Full output adds the long string. Class and type are added only when the
                        // first entity is not a version 3 protocol, and that one check on entry 0
                        // decides the format for all entries.
                        if (!_options.FullVersion)
                            Array.ForEach(_logic.SensorVersions,
                                x => _log.Info("FW version: " + ShortString(x.Fw)));
                        else if (_logic.SensorVersions[0].Fw.IsVer3Protocol)
                            Array.ForEach(_logic.SensorVersions,
                                x => _log.Info("FW version: " + ShortString(x.Fw) + "\n\r" + LongString(x.Fw)));
                        else
                            Array.ForEach(_logic.SensorVersions,
                                x => _log.Info("FW version: " + ShortString(x.Fw) + "\n\r" + LongString(x.Fw) +
                                               "\n\rClass: " + x.Cl.ToFriendlyString() + "\n\rType:" +
                                               x.Tp.ToFriendlyString()));

                        // Every entity is logged first; an empty firmware version on any of them
                        // then fails the run.
                        if (_logic.SensorVersions.Any(x => x.Fw.IsEmpty))
                        {
                            retCode = DigitizerTools.Common.FirmwareErrorCodes.CommandFailed;
                        }
                    }

                    if ((_options.VersionToRead == VersionToRead.Middleware) ||
                        (_options.VersionToRead == VersionToRead.All))
                    {
                        // The device-reported middleware version takes precedence. The DLL version
                        // is shown only when that version is empty, and the run fails only when
                        // both are empty.
                        if (!_logic.MwVersion.IsEmpty)
                        {
                            if (!_options.FullVersion)
                                _log.Info("Middleware version: " + ShortString(_logic.MwVersion));
                            else
                                _log.Info("Middleware version: " + ShortString(_logic.MwVersion) + "\n\r" +
                                          LongString(_logic.MwVersion));
                        }
                        else if (!_logic.DllMwVersion.IsEmpty)
                        {
                            _log.Info("Middleware DLL version: " + DllMwString(_logic.DllMwVersion));
                        }
                        else
                        {
                            _log.Info("Middleware DLL version: N\\A");
                            retCode = DigitizerTools.Common.FirmwareErrorCodes.CommandFailed;
                        }   
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception replaces earlier codes with GeneralError and is logged and sent to
                // telemetry; execution then continues to the disconnect.
                retCode = DigitizerTools.Common.FirmwareErrorCodes.GeneralError;
                _log.Fatal($"Exception thrown: {e}");
                _telemetryClient.TrackException(e);
            }

            // Reached after success, after a reported failure, or after a caught exception.
            DisconnectDevice();

            return (int)retCode;
        }

        public TaskbarObject TaskbarExecute()
        {
            // success becomes false on a connection failure, a read failure or an exception. ret
            // stays empty unless at least one entity was read.
            bool success = true;
            var ret = "";
            try
            {
                if (!ConnectDevice(_options.DeviceID, _options.GeneralPort, _options.UnsolicitedPort, _options.Verbose))
                {
                    success = false;
                }
                else
                {
                    _logic = new GetFwVersionLogic
                    {
                        NumberOfLffEntries = _options.DeviceIndex
                    };

                    // Always reads every version, whatever the VersionToRead option says.
                    if (!_logic.ReadFromFw(ref _device, _options.DeviceID, GetFwVersionLogic.VersionToRead.AllVersions))
                    {
                        _log.Error("Failed to get device versions");
                        success = false;
                    }

                    // Skips the summary when the array is empty, for example when the device
                    // reports one entity. The value joins the short forms of the first entity's
                    // firmware and of the middleware version, separated by a comma.
                    if (_logic.SensorVersions.Length > 0)
                        ret = ShortString(_logic.SensorVersions[0].Fw) + ", " + ShortString(_logic.MwVersion);
                }
            }
            catch (Exception e)
            {
                success = false;
                _log.Fatal($"Exception thrown: {e}");
                _telemetryClient.TrackException(e);
            }

            // Unlike in Execute, disconnect is called here even when the connection failed.
            DisconnectDevice();

            return new TaskbarObject { Status = success, Value = ret, ToolName = "GetVersionTool", Title = "FW,MW Versions" };
        }
    }
}
