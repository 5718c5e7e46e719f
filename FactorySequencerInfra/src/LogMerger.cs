/*
 * Edits the file written by the NLog file target named in mLoggerTargetName directly on disk. It
 * can append another log file or captured process output, put a summary text at the top, and
 * finally move the file into a Pass or Fail subfolder. Each method finds the file by rendering the
 * target's file name layout in FindLogFilePath, so the target must be configured and renamed
 * before these calls. Every operation catches its own exceptions and only logs them, so callers
 * never see a failure.
 */
using NLog;
using NLog.Targets;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace FactorySequencerInfra
{
    public static class LogMerger
    {
        /// <summary>
        /// Shared with ProcessInitHandler so both classes write through the same named logger.
        /// </summary>
        public static readonly string mLoggerName = "FactorySequencerLogger";
        /// <summary>
        /// Must match the name of a FileTarget in the NLog configuration; FindLogFilePath and
        /// ProcessInitHandler look the target up by this name.
        /// </summary>
        public static readonly string mLoggerTargetName = "FactorySequencerLogFile";
        private static readonly Logger mLogger = LogManager.GetLogger(mLoggerName);

        private const string PASS = "Pass";
        private const string FAIL = "Fail";

        public static void MergeLatestSequenceLogs(string sourcePath)
        {
            if (string.IsNullOrEmpty(sourcePath))
            {
                return;
            }

            try
            {
                var attr = File.GetAttributes(sourcePath);

                // For a directory, the most recently written file in it is taken; an empty
                // directory makes First throw, which the catch below logs.
                FileInfo seqLogFileInfo = attr.HasFlag(FileAttributes.Directory) ? new DirectoryInfo(sourcePath).GetFiles().OrderByDescending(f => f.LastWriteTime).First() : new FileInfo(sourcePath);

                // The whole source file is read into memory and added to the end of the current
                // log.
                File.AppendAllText(FindLogFilePath(), File.ReadAllText(seqLogFileInfo.FullName));
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to retrieve Sequence log: " + ex.Message);
            }
        }

        public static void MergeOnTopSequenceLogs(StringBuilder builder)
        {
            try
            {
                string factorySequencerLogFilePath = FindLogFilePath();
                // Prepending is done by reading the entire log, overwriting it with the summary,
                // then appending the old content back.
                var tempLog = File.ReadAllText(factorySequencerLogFilePath);
                File.WriteAllText(factorySequencerLogFilePath, builder.ToString()) ;
                File.AppendAllText(factorySequencerLogFilePath, tempLog);
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to retrieve Sequence log: " + ex.Message);
            }
        }

        public static void MergeStandardOutputAndError(string standardOutput, string standardError)
        {
            try
            {
                string factorySequencerLogFilePath = FindLogFilePath();
                // Standard output is appended even when empty, framed by newlines; the error block
                // follows only when there is error text.
                File.AppendAllText(factorySequencerLogFilePath, "\n" + standardOutput + "\n");

                if (string.IsNullOrEmpty(standardError))
                {
                    return;
                }

                File.AppendAllText(factorySequencerLogFilePath, "\n" + "StandardError:" + "\n" + standardError + "\n");
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to retrieve Standard Output: " + ex.Message);
            }
        }

        public static string FindLogFilePath()
        {
            // Rendering with a fresh LogEventInfo turns layout renderers such as the cached date
            // into concrete text.
            var factorySequencerLogFilePath = LogManager.Configuration.FindTargetByName<FileTarget>(mLoggerTargetName).FileName.Render(new LogEventInfo());
            // The first two characters (a drive prefix like "C:") are kept and every later colon
            // becomes an underscore, e.g. "C:/logs/a:b.csv" becomes "C:/logs/a_b.csv".
            return factorySequencerLogFilePath.Substring(0, 2) + factorySequencerLogFilePath.Substring(2).Replace(":", "_");
        }

        public static void ClassifyLogFile(int exitCode)
        {
            try
            {
                var factorySequencerLogFilePath = FindLogFilePath();
                //Log_[SequenceName]_[SerialNumber]_[Date].csv

                var factorySequencerLogFileInfo = new FileInfo(factorySequencerLogFilePath);
                string newFileName = factorySequencerLogFileInfo.Name;
                string extension = factorySequencerLogFileInfo.Extension;

                if (exitCode == 0)
                {
                    // Example: ".../Log_Boot_42.csv" with exit code 0 becomes
                    // ".../Pass/Log_Boot_42_Pass.csv"; Replace changes every occurrence of the
                    // extension text in the name.
                    newFileName = Path.Combine(Path.Combine(factorySequencerLogFileInfo.DirectoryName, PASS), newFileName.Replace(extension, "_" + PASS + extension));
                }
                else
                {
                    newFileName = Path.Combine(Path.Combine(factorySequencerLogFileInfo.DirectoryName, FAIL), newFileName.Replace(extension, "_" + FAIL + extension));
                }

                // Creates the Pass or Fail subfolder if it is missing; an existing folder is left
                // as is.
                Directory.CreateDirectory(new FileInfo(newFileName).DirectoryName);
                // File.Move throws if the target name already exists, which ends up in the catch
                // below.
                File.Move(factorySequencerLogFilePath, newFileName);
            }
            catch (Exception ex)
            {
                mLogger.Error("Failed to Move Sequence log file to Fail/Pass Folder: " + ex.Message);
            }
        }
    }
}
