/*
 * Writes every log of each parsed message to the NLog logger named NLogWrapperLogger, mapping the
 * log's severity to an NLog level. Each line is pipe-separated: timestamp, module name, severity
 * name, then the log time, cycle number and text separated by tabs. Error lines put NA in the
 * module and severity columns.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Messaging.Parsing;
using MessagesManagement.Wrappers.Interfaces;
using NLog;

namespace MessagesManagement.Wrappers
{
    public class NLogWrapper : IWrapper
    {
        private const string NLOG_WRAPPER_LOGGER_NAME = "NLogWrapperLogger";
        public static readonly string NLOG_WRAPPER_TARGET_NAME = "NLogWrapperLogFile";

        private static readonly Logger _logger = LogManager.GetLogger(NLOG_WRAPPER_LOGGER_NAME);
        /// <summary>
        /// Keys are the integer values of the LogsSeverity members, so a log's integer severity is
        /// looked up directly.
        /// </summary>
        private static readonly ReadOnlyDictionary<int, LogLevel> _nlogLevelsByLogLevel = new ReadOnlyDictionary<int, LogLevel>(
            new Dictionary<int, LogLevel>
            {
                {(int) LogsSeverity.Critical, LogLevel.Fatal},
                {(int) LogsSeverity.Error, LogLevel.Error},
                {(int) LogsSeverity.Warning, LogLevel.Warn},
                {(int) LogsSeverity.Info, LogLevel.Info},
                {(int) LogsSeverity.Debug, LogLevel.Debug}
            });

        public void Wrap(Message message)
        {
            string messageTime;

            if (message == null)
            {
                // fff is the millisecond part of the same timestamp, so 14:03:07.250 prints as
                // 14:03:07 (T0+250ms). The null case uses the local clock because there is no
                // arrival time.
                messageTime = $"{DateTime.Now:dd/MM/yyyy, HH:mm:ss} (T0+{DateTime.Now:fff}ms)";
                _logger.Log(LogLevel.Error, $"{messageTime} | NA | NA | Invalid Message: message is null");
                return;
            }

            messageTime = $"{message.ArrivalTime:dd/MM/yyyy, HH:mm:ss} (T0+{message.ArrivalTime:fff}ms)";

            // A message-level error is logged, but its logs are still written afterwards.
            if (message.IsError)
            {
                _logger.Log(LogLevel.Error, $"{messageTime} | NA | NA | Message Error: {message.Error}");
            }

            foreach (Log log in message.Logs)
            {
                if (log.IsError)
                {
                    _logger.Log(LogLevel.Error, $"{messageTime} | NA | NA | Log Error: {log.Error} {log.Text}");
                }
                else
                {
                    _logger.Log(GetNLogLevel(log),
                        $"{messageTime} | {log.ModuleIdFriendlyName} | {log.SeverityFriendlyName} | {log.Time}\t{message.CycleNumber}\t{log.Text}");
                }
            }
        }

        /// <summary>
        /// A missing severity, or any value outside the five mapped ones, falls back to Trace.
        /// </summary>
        private static LogLevel GetNLogLevel(Log log)
        {
            if (!log.Severity.HasValue)
            {
                return LogLevel.Trace;
            }

            if (!_nlogLevelsByLogLevel.ContainsKey(log.Severity.Value))
            {
                return LogLevel.Trace;
            }

            return _nlogLevelsByLogLevel[log.Severity.Value];
        }
    }
}
