/*
 * Reads middleware, firmware and bootloader versions from a connected digitizer and keeps them on
 * the instance for the caller. ReadFromFw checks the connection and hands off to PopulateVersions,
 * which reads the middleware version into instance fields and then fills the SensorVersions array
 * by calling GetVersions once per entity. Set the public NumberOfLffEntries field before calling
 * ReadFromFw, because it decides the entity count when the device reports the default count of
 * five. Results stay on the instance, so each property keeps whatever the most recent read that
 * covered it stored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NCPTransport;
using NCPTransportAPI.NCPTypes;
using NLog;

namespace Digitizer.GetVersionTool
{
    /// <summary>
    /// Firmware Version class - container
    /// </summary>
    public class SensorVersions
    {
        /// <summary>
        /// BL version
        /// </summary>
        public BootLoaderVersion Bl;
        /// <summary>
        /// FW info
        /// </summary>
        public FirmwareVersion Fw;
        /// <summary>
        /// FW Type LFF/HFD
        /// </summary>
        public FirmwareType Tp;
        /// <summary>
        /// FW High/Low
        /// </summary>
        public FirmwareClass Cl;
    }

    /// <summary>
    /// Get version all the entities from MW.
    /// </summary>
    public class GetFwVersionLogic
    {
        /// <summary>
        /// Version type to read
        /// </summary>
        public enum VersionToRead
        {
            FirmwareVersion,
            MiddlewareVersion,
            BootloaderVersion,
            /// <summary>
            /// The default in every method here; it selects every branch in both PopulateVersions
            /// and GetVersions.
            /// </summary>
            AllVersions
        };

        /// <summary>
        /// A local file whose product version is read as a fallback when the device returns an
        /// empty middleware version.
        /// </summary>
        private const string MW_DLL_PATH = @"C:\windows\system32\TouchPenProcessor.dll";
        /// <summary>
        /// When MIT IOCTL get this number, because a limit of default entities.
        /// </summary>
        private const byte NUMBER_OF_DEFAULT_ENTITIES_IN_NEW_TRANSPORT = 5;

        public FirmwareVersion MwVersion => _mwVersion;
        public DllVersion DllMwVersion => _dllmwVersion;

        /// <summary>
        /// These are fields rather than auto-properties because they are passed by ref to the
        /// readers, which a property cannot be; the public properties above only expose them.
        /// </summary>
        private FirmwareVersion _mwVersion;
        private DllVersion _dllmwVersion;
        /// <summary>
        /// Assigned only when firmware or bootloader versions are requested, so a middleware-only
        /// read leaves it as it was, which is null on a fresh instance.
        /// </summary>
        public SensorVersions[] SensorVersions { get; private set; }

        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The entity count to use when the device reports the default of five; the default of 0
        /// falls back to a single read of entity 0.
        /// </summary>
        public byte NumberOfLffEntries;

        /// <summary>
        /// Read device version.
        /// </summary>
        /// <param name="device">C++ device object</param>
        /// <param name="devicePath">Optional: may be null for local communication</param>
        /// <param name="versionToRead">Define what version to read (FW\MW\BootLoader or all/default)</param>
        public bool ReadFromFw(ref AccessNcpTransport device, string devicePath, VersionToRead versionToRead = VersionToRead.AllVersions)
        {
            // ReadFromFw returns false only here. Once connected it returns true whatever the
            // individual reads produce, so callers check IsEmpty on each result.
            if (!device.Connected)
            {
                _log.Error("Device not connected");
                return false;
            }

            PopulateVersions(ref device, devicePath, versionToRead);

            return true;
        }

        private void PopulateVersions(ref AccessNcpTransport device, string devicePath,
            VersionToRead verToRead = VersionToRead.AllVersions)
        {
            // Example: the device reports 5 and NumberOfLffEntries is 3, so 3 is used. If
            // NumberOfLffEntries is 0, the count becomes 0 and only entity 0 is read. Any other
            // reported count is used as is.
            var deviceNumberOfLffEntries = device.NumberOfLffEntries;
            if (deviceNumberOfLffEntries == NUMBER_OF_DEFAULT_ENTITIES_IN_NEW_TRANSPORT)
            {
                deviceNumberOfLffEntries = 0;
                if (NumberOfLffEntries != 0)
                    deviceNumberOfLffEntries = NumberOfLffEntries;
            }

            // Read middleware version.
            if ((verToRead == VersionToRead.AllVersions) ||
                (verToRead == VersionToRead.MiddlewareVersion))
            {
                // Fills _mwVersion by ref; an empty result enables the DLL fallback below.
                NcpMessagesApi.GetMiddlewareVersion(ref device, ref _mwVersion);

                // Read middleware DLL only if local and MW not exist.
                if (_mwVersion.IsEmpty &&
                    File.Exists(MW_DLL_PATH) &&
                    devicePath == null)
                {
                    // This runs only when devicePath is null, meaning a local run, since the file
                    // is read from this machine. Each int part is cast to ushort to fit
                    // DllVersion.
                    var versionInfo = FileVersionInfo.GetVersionInfo(MW_DLL_PATH);
                    _dllmwVersion.ProductMajorPart = (ushort)versionInfo.ProductMajorPart;
                    _dllmwVersion.ProductMinorPart = (ushort)versionInfo.ProductMinorPart;
                    _dllmwVersion.ProductBuildPart = (ushort)versionInfo.ProductBuildPart;
                    _dllmwVersion.ProductPrivatePart = (ushort)versionInfo.ProductPrivatePart;
                }
            }

            if ((verToRead == VersionToRead.AllVersions) ||
                (verToRead == VersionToRead.FirmwareVersion) ||
                (verToRead == VersionToRead.BootloaderVersion))
            {
                if (deviceNumberOfLffEntries > 0)
                {
                    // Entity 0 is skipped: with a count of n, entities 1..n-1 land at indices
                    // 0..n-2. Example: n=3 gives a two-element array holding entities 1 and 2,
                    // while n=1 gives an empty array.
                    SensorVersions = new SensorVersions[deviceNumberOfLffEntries - 1];
                    _log.Info($"Detected MW setup with {deviceNumberOfLffEntries} entities");

                    for (int i = 1; i < deviceNumberOfLffEntries; ++i)
                        GetVersions(ref device, i, out SensorVersions[i - 1], verToRead);
                }
                else
                {
                    // With no multi-entity count, a single read of entity 0 fills a one-element
                    // array.
                    SensorVersions = new SensorVersions[1];
                    GetVersions(ref device, 0, out SensorVersions[0], verToRead);
                }
            }
        }

        private void GetVersions(ref AccessNcpTransport device, int entity, out SensorVersions versions, VersionToRead verToRead = VersionToRead.AllVersions)
        {
            // A fresh container on each call, so the fields for versions that were not requested
            // stay at their default values.
            versions = new SensorVersions();
            // Read FW version
            if ((verToRead == VersionToRead.AllVersions) ||
                (verToRead == VersionToRead.FirmwareVersion))
            {
                // The entity index is cast to byte for the transport calls; a firmware read also
                // fetches type and class in the same container.
                NcpMessagesApi.GetFwVersion(ref device, ref versions.Fw, (byte)entity);
                NcpMessagesApi.GetFwType(ref device, ref versions.Tp, ref versions.Cl, (byte)entity);
            }

            // Read BL version
            if ((verToRead == VersionToRead.AllVersions) ||
                (verToRead == VersionToRead.BootloaderVersion))
            {
                NcpMessagesApi.GetBlVersion(ref device, ref versions.Bl, (byte)entity);
            }
        }
    }
}
