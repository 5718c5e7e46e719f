/*
 * Checks that StringsLoggerLogic reports each logged level and message back through its OnLogEvent
 * event. Six entries, one per NLog level, are logged between StartAsync and Stop, and the
 * collected pairs must match the sent list.
 */
using Digitizer.LoggingTool;
using NUnit;
using NUnit.Framework;
using System.Collections.Generic;

namespace MideMex.ToolsUnitTests.LoggingTool
{
    class LoggingLogicUnitTests
    {
        [Test]
        public void StringLoggerBasicTest()
        {
            List<(string level, string log)> receivedLoggingList = new List<(string level, string log)>();
            List<(string level, string log)> loggingList = new List<(string level, string log)>()
            {
                (NLog.LogLevel.Info.Name, "ExampleInfoLog"),
                (NLog.LogLevel.Fatal.Name, "ExampleFatalLog"),
                (NLog.LogLevel.Debug.Name, "ExampleDebugLog"),
                (NLog.LogLevel.Error.Name, "ExampleErrorLog"),
                (NLog.LogLevel.Trace.Name, "ExampleTraceLog"),
                (NLog.LogLevel.Warn.Name, "ExampleWarnLog"),
            };

            // Send logs
            StringsLoggerLogic stringsLoggerLogic = new StringsLoggerLogic(null);
            // The handler is attached before Init and StartAsync so that no event raised once
            // logging starts is missed.
            stringsLoggerLogic.OnLogEvent += (sender, logEventArgs) =>
            {
                receivedLoggingList.Add((logEventArgs.LogLevel, logEventArgs.Log));
            };

            stringsLoggerLogic.Init();
            stringsLoggerLogic.StartAsync();
          
            foreach ((string logLevel, string logMessage) in loggingList)
            {
                stringsLoggerLogic.Log(logLevel, logMessage);
            }

            stringsLoggerLogic.Stop();

            // NUnit compares the two lists element by element, so events must arrive in the order
            // the messages were sent.
            Assert.AreEqual(loggingList, receivedLoggingList);
        }
    }
}
