using System;
using System.IO;
using NLog;
using TelmetryInfra;

namespace MideMex.Common
{
    /// <summary>
    /// The file a tool's NCP traffic is dumped to: kept, logged and renamed when the tool fails.
    /// </summary>
    public class CommunicationDump
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private readonly HostTelemetryClient _telemetryClient;
        private string _dumpFileName;

        public CommunicationDump()
        {
        }

        public CommunicationDump(HostTelemetryClient telemetryClient)
        {
            _telemetryClient = telemetryClient;
        }

        public string TestName { private get; set; }

        public string SetDumpFileName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MideMexDumps");
            Directory.CreateDirectory(folder);
            _dumpFileName = Path.Combine(folder, $"{TestName}_{DateTime.Now:yyyy-MM-dd_HH_mm_ss_fff}.txt");
            return _dumpFileName;
        }

        public void DeleteDumpFile()
        {
            Try(() => File.Delete(_dumpFileName));
        }

        public void DumpToLog()
        {
            Try(() =>
            {
                if (File.Exists(_dumpFileName))
                {
                    _log.Info($"Communication dump {_dumpFileName}:{Environment.NewLine}{File.ReadAllText(_dumpFileName)}");
                }
            });
        }

        public void RenameDumpFile()
        {
            Try(() =>
            {
                if (File.Exists(_dumpFileName))
                {
                    string failedName = Path.ChangeExtension(_dumpFileName, null) + "_Failed.txt";
                    File.Move(_dumpFileName, failedName);
                    _dumpFileName = failedName;
                }
            });
        }

        private void Try(Action action)
        {
            try
            {
                if (!string.IsNullOrEmpty(_dumpFileName))
                {
                    action();
                }
            }
            catch (Exception ex)
            {
                _log.Warn($"Communication dump {_dumpFileName}: {ex.Message}");
                _telemetryClient?.TrackException(ex);
            }
        }
    }
}
