/*
 * Counts, per named test, how many incoming logs match any of that test's message types. Init must
 * run first: it stores the test-to-types map, sets a zero counter for each test and creates the
 * mutex. Until Init runs, Wrap ignores every message.
 */
using System.Collections.Generic;
using System.Threading;
using Messaging.Parsing;
using MessagesManagement.Wrappers.Interfaces;

namespace MessagesManagement.Wrappers
{
    public class HealthTestCountMessagesWrapper : IWrapper
    {
        private Dictionary<string, List<LogMessageTypeInfo>> _testsMessageTypes;
        public Dictionary<string, int> TestsCounters;

        private Mutex _countersMutex;
        private bool _isInitialized;

        public void Init(Dictionary<string, List<LogMessageTypeInfo>> testsMsgTypes)
        {
            _testsMessageTypes = testsMsgTypes;
            InitTestsCounters();
            _countersMutex = new Mutex();
            _isInitialized = true;
        }

        public void Wrap(Message message)
        {
            if (!_isInitialized)
            {
                return;
            }

            foreach (Log log in message.Logs)
            {
                CountLog(log);
            }
        }

        private void InitTestsCounters()
        {
            TestsCounters = new Dictionary<string, int>();
            foreach (string testName in _testsMessageTypes.Keys)
            {
                TestsCounters[testName] = 0;
            }
        }

        /// <summary>
        /// A log adds at most one to each test, because the inner loop breaks on the first matching
        /// type, but it can add to several tests. For example, a log matching two types of test A
        /// and one type of test B raises A by 1 and B by 1. The mutex guards only the increment.
        /// </summary>
        private void CountLog(Log log)
        {
            foreach (string testName in _testsMessageTypes.Keys)
            {
                foreach (LogMessageTypeInfo messageType in _testsMessageTypes[testName])
                {
                    if (log.IsOfType(messageType))
                    {
                        _countersMutex.WaitOne();
                        TestsCounters[testName]++;
                        _countersMutex.ReleaseMutex();
                        break;
                    }
                }
            }
        }
    }
}
