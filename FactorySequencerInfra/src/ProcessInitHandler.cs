/*
 * Runs one named sequence from a sequence file through a ProcessLauncher and turns the launcher's
 * events into an exit code and a summary. RunProcess names and places the NLog log file, rewrites
 * path and device keys in the sequence file, copies its General section into the summary, runs the
 * sequence and then, if a failing step named an on-fail sequence, runs that too. The event
 * handlers share _startTime, _exitCode, mSummary and mErrorExitCodes: a start event starts the
 * step timer, end, wrong-exit and timeout events add PASS or FAIL rows, and the done event adds a
 * total row and puts the summary at the top of the log. Nothing is reset between calls to
 * RunProcess, so a second call adds to the earlier summary and error list.
 */
using NLog;
using NLog.Targets;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using ProcLauncherInfra;
using ProcLauncherInfra.Parsers;
using ProcLauncherInfra.Runnable;
using FactorySequencerInfra.Common;

namespace FactorySequencerInfra
{
    public class ProcessInitHandler
    {
        private static readonly Logger mLogger = LogManager.GetLogger(LogMerger.mLoggerName);
        /// <summary>
        /// Owned by this instance; all of its events are wired to the handlers below in the
        /// constructor.
        /// </summary>
        private readonly ProcessLauncher mProcessLauncher = new ProcessLauncher();
        private readonly StringBuilder mSummary = new StringBuilder();
        /// <summary>
        /// Codes of every failing step in the order they occurred, written into the final summary
        /// row.
        /// </summary>
        private readonly List<int> mErrorExitCodes = new List<int>();
        /// <summary>
        /// Start of the current step, set by LaunchStartedEventCalled and used for each step's
        /// elapsed time.
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// Start of the whole run, used only for the total time in the final summary row.
        /// </summary>
        private DateTime _sequenceStartTime;
        /// <summary>
        /// Zero until a failure. The wrong-exit handler sets it only when still zero, while
        /// timeout, minimum-time and error handlers overwrite it.
        /// </summary>
        private int _exitCode;
        /// <summary>
        /// Set by LaunchOnFailSequence; RunProcess runs this sequence after the main run when it is
        /// not empty.
        /// </summary>
        private string _onFailSequenceName = string.Empty;

        /// <summary>
        /// These four keys are matched only at the very start of a line in the sequence file,
        /// immediately followed by '='.
        /// </summary>
        private const string INI_FOLDER = "INI_FOLDER";
        private const string SEQUENCER_OUTPUT_FOLDER = "SEQUENCER_OUTPUT_FOLDER";
        private const string DEVICE_PATH_OR_IP = "DEVICE_PATH_OR_IP";
        private const string DEVICE = "DEVICE";
        /// <summary>
        /// Removed from the sequence name when building the log file name.
        /// </summary>
        private const string SEQUENCE = "Sequence";
        private const string LOG_NAME = "Log";

        //Every time NLog starts up, Date and Time are taken at startup time and don't
        // change with each log. Explicitly adding cached=true
        //https://github.com/NLog/NLog/wiki/Date-Layout-Renderer
        private const string LOG_DATE_NLOG_FORMAT = "${date:format=yyMMdd_HHmmss:cached=true}";
        private const string LOG_EXTENSION = "csv";
        /// <summary>
        /// Default log folder under NLog's base directory, used until an output folder overrides
        /// it.
        /// </summary>
        private const string LOG_DEFAULT_PATH_NLOG_FORMAT = @"${basedir}/FactorySequencerLogs";

        /// <summary>
        /// Section of the sequence file whose key/value pairs are copied into the summary header.
        /// </summary>
        private const string GENERAL = "General";

        /// <summary>
        /// Seconds with three decimals, e.g. 2.5 seconds is written as "2.500".
        /// </summary>
        private const string SUMMARY_TIME_STRING_FORMAT = "0.000";

        public ProcessInitHandler()
        {
            mProcessLauncher.AbortDoneEvent += AbortDoneEventCalled;
            mProcessLauncher.LaunchStartedEvent += LaunchStartedEventCalled;
            mProcessLauncher.LaunchEndedEvent += LaunchEndedEventCalled;
            mProcessLauncher.LaunchDoneEvent += LaunchDoneEventCalled;
            mProcessLauncher.ErrorEvent += ErrorEventCalled;
            mProcessLauncher.ErrorExtendedEvent += ErrorExtendedEventCalled;
            mProcessLauncher.StatusUpdateEvent += StatusUpdateEventCalled;
            mProcessLauncher.WrongExitCodeEvent += WrongExitCodeEventCalled;
            mProcessLauncher.TimeOutEvent += TimeOutEventCalled;
        }

        public int RunProcess(string seqFilePath, string seqName, string serialNumber, string outputFolder, string device)
        {
            // Taken before any setup, so the total time in the final row includes renaming the log
            // and editing the sequence file.
            _sequenceStartTime = DateTime.Now;

            // The returned name still holds the NLog date layout; NLog renders it when the file is
            // written.
            var logName = RenameLogFile(seqName, serialNumber);

            if (!string.IsNullOrEmpty(outputFolder))
            {
                if (outputFolder.EndsWith("\""))
                {
                    // Only a trailing quote triggers this, but then every quote is removed, e.g.
                    // D:\Out" becomes D:\Out.
                    outputFolder = outputFolder.Replace("\"", "");
                }
                //This block moves the location of the log file from its default
                // location to the --sequencer-output-folder passed in
                LogManager.Configuration.FindTargetByName<FileTarget>(LogMerger.mLoggerTargetName).FileName = Path.Combine(outputFolder, logName);
                // Makes existing loggers pick up the changed file name before anything else is
                // logged.
                LogManager.ReconfigExistingLoggers();
            }

            // Must follow the log path changes, because EditIniFile writes the log folder into
            // SEQUENCER_OUTPUT_FOLDER through FindLogFilePath.
            EditIniFile(seqFilePath, device);

            // Read after editing so the summary reflects the file as it will be run.
            ReadGeneralFieldsFromIniFile(seqFilePath);

            mSummary.AppendLine("UUT_SN: " + serialNumber);
            mSummary.AppendLine();
            mSummary.AppendLine("Summary:");

            mProcessLauncher.AddConfigurations(seqFilePath, seqName, null, null, null);
            mLogger.Info("Getting ready to run " + seqName);

            // The on-fail check below reads _onFailSequenceName after Run returns, so it sees a
            // name only if a failure handler ran before then.
            mProcessLauncher.Run(true);

            if (!string.IsNullOrEmpty(_onFailSequenceName))
            {
                mProcessLauncher.AddConfigurations(seqFilePath, _onFailSequenceName, null, null, null);
                mProcessLauncher.Run(true);
            }

            // The log is moved to Pass or Fail by the final exit code; after this the log file is
            // no longer at the target's path.
            LogMerger.ClassifyLogFile(_exitCode);

            return _exitCode;
        }

        private string RenameLogFile(string seqName, string serialNumber)
        {
            // Fallback name kept if the try block fails, e.g. when seqName is null and Replace
            // throws.
            var logName = $"{LOG_NAME}_{LOG_DATE_NLOG_FORMAT}.{LOG_EXTENSION}";
            try
            {
                // Example: sequence "Boot Sequence" and serial "42" give
                // "Log_Boot_42_${date...}.csv", because "Sequence" is removed and the leftover
                // space trimmed.
                logName = $"{LOG_NAME}_{seqName.Replace(SEQUENCE, String.Empty).Trim()}_{serialNumber}_{LOG_DATE_NLOG_FORMAT}.{LOG_EXTENSION}";
                LogManager.Configuration.FindTargetByName<FileTarget>(LogMerger.mLoggerTargetName).FileName = $"{LOG_DEFAULT_PATH_NLOG_FORMAT}/{logName}";
                LogManager.ReconfigExistingLoggers();
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to name log file by following foramt: Log_[SequenceName]_[SerialNumber]_[Date]_[Result].csv");
                mLogger.Error(ex);
            }

            return logName;
        }

        private void ReadGeneralFieldsFromIniFile(string pathToIniFile)
        {
            var parser = new IniParser();
            // Starts empty so that a parse failure leaves no General section and the method
            // returns without adding anything.
            OrderedDictionary jsonConfig = new OrderedDictionary();

            try
            {
                jsonConfig = parser.ParseFromFile(pathToIniFile);
            }
            catch (Exception ex)
            {
                mLogger.Error(ex);
            }

            // General must be a nested section (an OrderedDictionary), not a plain value.
            if (!jsonConfig.Contains(GENERAL) || !(jsonConfig[GENERAL] is OrderedDictionary))
            {
                return;
            }

            var generalDict = (OrderedDictionary)jsonConfig[GENERAL];

            foreach (var key in generalDict.Keys)
            {
                // Each entry becomes a "key: value" line in the order the parser stored them.
                mSummary.AppendLine($"{key}: {generalDict[key]}");
            }
        }

        private void EditIniFile(string seqFilePath, string device)
        {
            try
            {
                // Absolute folder of the sequence file, written into INI_FOLDER.
                string iniPath = new FileInfo(Path.GetFullPath(seqFilePath)).DirectoryName;
                // Folder of the log file after any output folder override, written into
                // SEQUENCER_OUTPUT_FOLDER.
                string sequencerOutputFolder = new FileInfo(Path.GetFullPath(LogMerger.FindLogFilePath())).DirectoryName;

                var lines = File.ReadAllLines(seqFilePath).ToList();
                int iniLocLine = -1;
                int sequencerOutputLine = -1;
                int deviceIpLine = -1;
                int deviceTypeLine = -1;

                // If a key appears on several lines, only the last one is remembered and
                // rewritten.
                for (int i = 0; i < lines.Count; i++)
                {
                    if (lines[i].StartsWith(INI_FOLDER + "="))
                    {
                        iniLocLine = i;
                    }
                    else if (lines[i].StartsWith(SEQUENCER_OUTPUT_FOLDER + "="))
                    {
                        sequencerOutputLine = i;
                    }
                    else if (lines[i].StartsWith(DEVICE_PATH_OR_IP + "="))
                    {
                        deviceIpLine = i;
                    }
                    else if (lines[i].StartsWith(DEVICE + "="))
                    {
                        deviceTypeLine = i;
                    }
                }

                if (iniLocLine != -1)
                {
                    // A trailing backslash is appended to the folder path.
                    lines[iniLocLine] = $"{INI_FOLDER}={iniPath}\\";
                }

                if (sequencerOutputLine != -1)
                {
                    lines[sequencerOutputLine] = $"{SEQUENCER_OUTPUT_FOLDER}={sequencerOutputFolder}\\";
                }

                if (deviceIpLine != -1)
                {
                    // With no device given the key is kept but its value is cleared.
                    lines[deviceIpLine] = !string.IsNullOrEmpty(device) ? $"{DEVICE_PATH_OR_IP}={device}" : $"{DEVICE_PATH_OR_IP}=";
                }

                if (deviceTypeLine != -1)
                {
                    // With a device, DEVICE becomes a --device argument holding the
                    // __DEVICE_PATH_OR_IP__ placeholder rather than the device itself.
                    lines[deviceTypeLine] = !string.IsNullOrEmpty(device) ? $"{DEVICE}=--device __{DEVICE_PATH_OR_IP}__" : $"{DEVICE}=";
                }

                // The file is fully overwritten; every line is written back with the platform
                // newline.
                using (var file = new StreamWriter(seqFilePath, false))
                {
                    foreach (var line in lines)
                    {
                        file.WriteLine(line);
                    }
                }
            }
            catch (Exception ex)
            {
                mLogger.Error(ex);
            }
        }

        private void DumpStdout(IFactoryElement factoryElement)
        {
            try
            {
                var standardOutput = factoryElement.GetStandardOutput();
                var standardError = factoryElement.GetStandardError();

                // Nothing is written to the log when both streams are empty.
                if (string.IsNullOrEmpty(standardOutput) && string.IsNullOrEmpty(standardError))
                {
                    return;
                }

                LogMerger.MergeStandardOutputAndError(standardOutput, standardError);
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to retrieve Standard Output: " + ex.Message);
            }
        }

        private void LaunchOnFailSequence(IFactoryElement factoryElement)
        {
            // Steps without an on-fail sequence leave the run to continue.
            if (string.IsNullOrEmpty(factoryElement.OnFailSequenceName))
            {
                return;
            }
            // The launcher is aborted here, but the on-fail sequence is only started by RunProcess
            // once Run returns.
            mProcessLauncher.Abort(true);
            mLogger.Info("Starting --ON_FAIL-- Sequence: " + factoryElement.OnFailSequenceName);
            _onFailSequenceName = factoryElement.OnFailSequenceName;
        }

        private void LaunchEndedEventCalled(object sender, RunnableElement element)
        {
            // Relies on every element raised by the launcher also being an IFactoryElement;
            // otherwise the cast throws.
            var factoryElement = (IFactoryElement)element;
            DumpStdout(factoryElement);
            // A normal end is logged as ReturnCodeBase plus an exit code of zero.
            mLogger.Info($"{element.Name} Exit code: {factoryElement.ReturnCodeBase} [RCodeBase({factoryElement.ReturnCodeBase}) + Exit code(0)]");
            var executionElapsedTime = DateTime.Now - _startTime;

            // A step that ended normally still fails if it was too fast, e.g. MinTime 500 ms and
            // 320 ms elapsed gives a FAIL row with code 18.
            if (executionElapsedTime.TotalMilliseconds < factoryElement.MinTime)
            {
                mLogger.Info($"{element.Name} Command Execution less than Minimum Time: {factoryElement.MinTime} ms");
                // Overwrites any earlier failure code.
                _exitCode = (int)FactorySequencerErrorCodes.MinTime;
                mSummary.AppendLine($"{element.Name},FAIL,{executionElapsedTime.TotalSeconds.ToString(SUMMARY_TIME_STRING_FORMAT)},{_exitCode}");
                mErrorExitCodes.Add(_exitCode);
                LaunchOnFailSequence(factoryElement);
                return;
            }
            
            // Passing rows have no exit-code column, unlike FAIL rows.
            mSummary.AppendLine($"{element.Name},PASS,{executionElapsedTime.TotalSeconds.ToString(SUMMARY_TIME_STRING_FORMAT)}");
        }

        public void AbortProcess()
        {
            // Uses Abort(false), unlike the Abort(true) calls made internally after failures.
            mProcessLauncher.Abort(false);
            mLogger.Info("Starting abort process");
        }

        private void WrongExitCodeEventCalled(object sender, (RunnableElement element, int exitCode) arg)
        {
            var factoryElement = (IFactoryElement)arg.element;
            DumpStdout(factoryElement);
            // Reported code is the element's base plus the process exit code, e.g. base 100 and
            // exit 3 give 103.
            var returnCode = factoryElement.ReturnCodeBase + arg.exitCode;
            mLogger.Error($"{arg.element.Name} Exit code: {returnCode} [RCodeBase({factoryElement.ReturnCodeBase}) + Exit code({arg.exitCode})]");

            // Keeps the first failure code from earlier wrong-exit events.
            if (_exitCode == 0)
            {
                _exitCode = returnCode;
            }

            var executionElapsedTime = DateTime.Now - _startTime;
            mSummary.AppendLine($"{arg.element.Name},FAIL,{executionElapsedTime.TotalSeconds.ToString(SUMMARY_TIME_STRING_FORMAT)},{returnCode}");
            mErrorExitCodes.Add(returnCode);

            LaunchOnFailSequence(factoryElement);
        }

        private void StatusUpdateEventCalled(object sender, string status)
        {
            mLogger.Info(status);
        }

        private void ErrorEventCalled(object sender, string error)
        {
            // Sets the generic error code without logging the error text.
            _exitCode = (int)FactorySequencerErrorCodes.GenericError;
        }

        private void ErrorExtendedEventCalled(object sender, Exception ex)
        {
            mLogger.Fatal(ex);
            _exitCode = (int)FactorySequencerErrorCodes.GenericError;
            mLogger.Fatal($"Technical failure in FactorySequencer");
            // A technical failure aborts the launcher after setting the generic error code.
            mProcessLauncher.Abort(true);
            mLogger.Info($"FactorySequencer has finished. Exit code: {_exitCode}");
        }

        private void LaunchDoneEventCalled()
        {
            mLogger.Info($"FactorySequencer has finished. Exit code: {_exitCode}");

            var executionElapsedTime = DateTime.Now - _sequenceStartTime;
            string errorExitCodesStr = String.Empty;
            foreach (var exc in mErrorExitCodes)
            {
                // Every code is followed by a comma, e.g. codes 103 and 15 give "103,15,".
                errorExitCodesStr += $"{exc},";
            }

            // Final row such as "FAIL,12.345,103,15,", where PASS means _exitCode is still zero.
            mSummary.AppendLine($"{(_exitCode == 0 ? "PASS" : "FAIL")},{executionElapsedTime.TotalSeconds.ToString(SUMMARY_TIME_STRING_FORMAT)},{errorExitCodesStr}");
            mSummary.AppendLine();

            // The whole summary is put above the existing log content.
            LogMerger.MergeOnTopSequenceLogs(mSummary);
        }

        private void LaunchStartedEventCalled(object sender, RunnableElement element)
        {
            var factoryElement = (IFactoryElement)element;
            mLogger.Info("Starting " + element.Name);
            mLogger.Info("Command: " + factoryElement.Cmd);
            // Restarts the step timer that the end, wrong-exit and timeout handlers measure from.
            _startTime = DateTime.Now;
        }

        private void AbortDoneEventCalled()
        {
            mLogger.Info("Abort sequence is complete");
        }

        private void TimeOutEventCalled(object sender, RunnableElement element)
        {
            var factoryElement = (IFactoryElement)element;
            DumpStdout(factoryElement);
            var executionElapsedTime = DateTime.Now - _startTime;
            mLogger.Info("TimeOut: " + element.Name + " ");
            // A timeout overwrites any earlier exit code with the timeout code.
            _exitCode = (int)FactorySequencerErrorCodes.TimeOut;
            mSummary.AppendLine($"{element.Name},FAIL,{executionElapsedTime.TotalSeconds.ToString(SUMMARY_TIME_STRING_FORMAT)},{_exitCode}");
            mErrorExitCodes.Add(_exitCode);
            LaunchOnFailSequence(factoryElement);
        }
    }
}
