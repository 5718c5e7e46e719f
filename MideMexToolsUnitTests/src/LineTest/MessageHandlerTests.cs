/*
 * Tests for MessageHandler's dump and read paths. One test writes 100 generated byte messages
 * through DumpMessageToFile and checks that the file appears in the working directory. Another
 * expects reading a missing recording to throw FileNotFoundException. A third checks the message
 * count and longest message length of a known sample recording.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Digitizer.LineTestTool.Logic;

namespace MideMex.ToolsUnitTests.LineTest
{
    public class MessageHandlerTests
    {
        private static readonly string SAMPLE_FILE_NAME = "SampleRecord.log";
        private static readonly string SAMPLE_FILE_NAME_TO_CREATE = "SampleRecordToCreate.log";
        private static readonly string WRONG_OUPUT_FILE_NAME = "SampleRecord1.csv";
        private static readonly string RECORDING_FOLDER_NAME = "Dumps";
        private static readonly string LINETEST_FOLDER_NAME = "LineTest";
        /// <summary>
        /// MessageHandler is given only the bare file name in IsDumpExist, so the dump is expected
        /// to land in the current working directory.
        /// </summary>
        private readonly string SAMPLE_DUMP_FILE_LOCATION_TO_CREATE = Path.Join(Directory.GetCurrentDirectory(), SAMPLE_FILE_NAME_TO_CREATE);
        private readonly string SAMPLE_RECORDING_FILE_LOCATION = Path.Join(Directory.GetParent(Environment.CurrentDirectory).Parent.Parent.FullName, LINETEST_FOLDER_NAME, RECORDING_FOLDER_NAME, SAMPLE_FILE_NAME);
        private readonly string WRONG_FILE_LOCATION = Path.Join(Directory.GetParent(Environment.CurrentDirectory).Parent.Parent.FullName, LINETEST_FOLDER_NAME, RECORDING_FOLDER_NAME, WRONG_OUPUT_FILE_NAME);
        /// <summary>
        /// Message count and longest message length known for SampleRecord.log; both change if the
        /// sample file is replaced.
        /// </summary>
        private readonly int NUMBER_OF_MESSAGES_IN_SAMPLE_FILE = 90;
        private readonly int NUMBER_OF_BYTEST_IN_MESSAGES_AT_SAMPLE_FILE = 567;

        [Test]
        public void IsDumpExist()
        {
            var numberOfMessagesToCreate = 100;
            var messages = CreateListOfBytesArrayMessages(numberOfMessagesToCreate);
            var messageHanlder = new MessageHandler(SAMPLE_FILE_NAME_TO_CREATE);
            var cts = new CancellationTokenSource();
            foreach (var message in messages)
            {
                // The same CancellationTokenSource is passed for every message and is never
                // cancelled, so all 100 dumps are allowed to complete.
                messageHanlder.DumpMessageToFile(message, cts);
            }
            // The file check runs only after a one-second pause following the dump calls.
            Thread.Sleep(1000);
            Assert.IsTrue(File.Exists(SAMPLE_DUMP_FILE_LOCATION_TO_CREATE));
        }

        [Test]
        public void ReadWrongSampleRecord()
        {
            var messageHandler = new MessageHandler(WRONG_FILE_LOCATION);
            // Construction sits outside the lambda, so only ReadMessageFromFile is required to
            // throw for the missing file.
            Assert.Throws<System.IO.FileNotFoundException>(() => { messageHandler.ReadMessageFromFile(WRONG_FILE_LOCATION); });
            File.Delete(WRONG_FILE_LOCATION);
        }

        [Test]
        public void ReadSampleRecord()
        {
            var messageHandler = new MessageHandler(SAMPLE_RECORDING_FILE_LOCATION);
            var messages = messageHandler.ReadMessageFromFile(SAMPLE_RECORDING_FILE_LOCATION);
            // Every element of the range yields the same messages.Max length, so the result is
            // simply the longest message; First() throws if the file produced no messages.
            var maximumBytesInMessages = Enumerable.Range(0, messages.First().Length).Select(i => messages.Max(x => x.Length)).Max();
            Assert.AreEqual(messages.Count, NUMBER_OF_MESSAGES_IN_SAMPLE_FILE);
            Assert.AreEqual(maximumBytesInMessages, NUMBER_OF_BYTEST_IN_MESSAGES_AT_SAMPLE_FILE);
        }

        private List<byte[]> CreateListOfBytesArrayMessages(int numberOfMessages)
        {
            var messages = new List<byte[]>();
            for (int messageNumber = 0; messageNumber < numberOfMessages; messageNumber++)
            {
                //Assuming 100 bytes in the maximum lenth in a message
                var lenthOfMessage = new Random().Next(1, 100);
                var message = new byte[lenthOfMessage];
                for (int i = 0; i < lenthOfMessage; i++)
                {
                    // Indices stay below 99, so the byte cast never wraps and each message is 0,
                    // 1, 2, and so on.
                    message[i] = (byte)i;
                }
                messages.Add(message);
            }
            return messages;
        }
    }
}
