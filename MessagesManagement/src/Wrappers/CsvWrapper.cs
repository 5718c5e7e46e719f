/*
 * Appends touch-and-pen telemetry to one CSV file in the application's base directory, named from
 * the UTC creation time and the tool version. The constructor writes a 23-column header. Every
 * Wrap override opens the file in append mode under one lock and writes the six common columns
 * through CommonData. It then pads with empty fields up to its own column group and writes its
 * values, so each row lines up with the header.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using MessagesManagement.Wrappers.BaseClasses;
using MessagesManagement.Wrappers.DataContainers;

namespace MessagesManagement.Wrappers
{
    public class CsvWrapper : EventWrapper
    {
        private const string CSV_EXTENSION = ".csv";
        private const char SEPARATOR = ',';

        private readonly string _telemetryFilePath;
        /// <summary>
        /// Serializes writes on this instance so rows from concurrent calls do not interleave.
        /// Every method opens and closes its own StreamWriter inside the lock.
        /// </summary>
        private readonly object _lock = new object();

        public CsvWrapper()
        {
            _telemetryFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "SurfaceDigitizerTelemetry_" + System.DateTime.UtcNow.ToString(DATE_TIME_FORMAT) +
                "_" + ToolVersion + CSV_EXTENSION);
            lock (_lock)
            {
                // Append mode means an existing file with the same name gets another header line
                // rather than being overwritten.
                using var sw = new StreamWriter(_telemetryFilePath, true);

                // Column groups in order: six common, six for regular messages, three for startup,
                // four for errors and four for snapshot entries, for 23 columns in all.
                sw.Write($"EventName{SEPARATOR}FirmwareVersion{SEPARATOR}MiddlewareVersion{SEPARATOR}GfxDriverName{SEPARATOR}GfxDriverVersion{SEPARATOR}IptDriverVersion{SEPARATOR}");
                sw.Write(
                    $"MessageArrivalTime{SEPARATOR}ModuleId{SEPARATOR}MessageId{SEPARATOR}ParameterId{SEPARATOR}Value{SEPARATOR}Status{SEPARATOR}");
                sw.Write($"BootloaderVersion{SEPARATOR}SystemUpTime{SEPARATOR}Status{SEPARATOR}");
                sw.Write($"ModuleId{SEPARATOR}MessageId{SEPARATOR}Error{SEPARATOR}Count{SEPARATOR}");
                sw.Write($"ModuleId{SEPARATOR}MessageId{SEPARATOR}ParameterId{SEPARATOR}Value{SEPARATOR}");

                sw.WriteLine();
            }  
        }

        public override void WrapMessage(string eventName, TouchAndPenEventDataContainer data)
        {
            lock (_lock)
            {
                using var sw = new StreamWriter(_telemetryFilePath, true);

                sw.Write(CommonData(eventName));
                sw.WriteLine($"{data.MessageArrivalTime}{SEPARATOR}{data.ModuleId}{SEPARATOR}{data.MessageId}{SEPARATOR}{data.ParameterId}{SEPARATOR}{data.Value}{SEPARATOR}{data.Status}{SEPARATOR}");
            }
        }

        public override void WrapStartupMessage(string eventName, TouchAndPenStartupEventDataContainer data)
        {
            lock (_lock)
            {
                using var sw = new StreamWriter(_telemetryFilePath, true);

                sw.Write(CommonData(eventName));
                // Six empty fields skip the regular-message group, so BootloaderVersion lands in
                // column 13.
                sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                sw.WriteLine($"{data.BootloaderVersion}{SEPARATOR}{data.SystemUpTime}{SEPARATOR}{data.Status}{SEPARATOR}");
            }
        }

        public override void WrapErrorMessage(string eventName, TouchAndPenEventErrorDataContainer data)
        {
            lock (_lock)
            {
                using var sw = new StreamWriter(_telemetryFilePath, true);

                sw.Write(CommonData(eventName));
                // Six plus three empty fields skip the regular and startup groups, putting
                // ModuleId in column 16. A null ModuleId or MessageId prints as an empty field.
                sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                sw.WriteLine($"{data.ModuleId}{SEPARATOR}{data.MessageId}{SEPARATOR}{data.Error}{SEPARATOR}{data.Count}{SEPARATOR}");
            }
        }

        public override void WrapSnapshotMessage(string eventName, TouchAndPenEventSnapshotDataContainer data)
        {
            lock (_lock)
            {
                using var sw = new StreamWriter(_telemetryFilePath, true);
                // Writes one row per module, message and parameter triple. Six, three and four
                // empty fields skip the other groups, so the triple starts at column 20. An empty
                // snapshot writes nothing, and one message holding two parameters yields two rows.
                foreach (byte moduleId in data.SnapshotDataDiff.Keys)
                {
                    ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>> moduleSnapshot = data.SnapshotDataDiff[moduleId];

                    foreach (ushort messageId in moduleSnapshot.Keys)
                    {
                        ConcurrentDictionary<ushort, uint> moduleMessageSnapshot = moduleSnapshot[messageId];

                        foreach (ushort parameterId in moduleMessageSnapshot.Keys)
                        {
                            uint value = moduleMessageSnapshot[parameterId];

                            sw.Write(CommonData(eventName));
                            sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                            sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                            sw.Write($"{SEPARATOR}{SEPARATOR}{SEPARATOR}{SEPARATOR}");
                            sw.WriteLine($"{moduleId}{SEPARATOR}{messageId}{SEPARATOR}{parameterId}{SEPARATOR}{value}{SEPARATOR}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces the six common columns, each followed by a separator. Because the method is
        /// static, the version values it reads are static members shared by every instance.
        /// </summary>
        private static string CommonData(string eventName)
            => $"{eventName}{SEPARATOR}{FirmwareVersion}{SEPARATOR}{MiddlewareVersion}{SEPARATOR}{GfxDriverName}{SEPARATOR}{GfxDriverVersion}{SEPARATOR}{IptDriverVersion}{SEPARATOR}";
    }
}
