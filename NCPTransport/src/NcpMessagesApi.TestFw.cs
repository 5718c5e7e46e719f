using System;
using System.Runtime.InteropServices;
using NCPTransportAPI.NCPMessages;
using NCPTransportAPI.NCPTypes;

namespace NCPTransport
{
    /// <summary>
    /// Test-firmware calls of the SLEET tools. Each request is a TestFwMsgHdr followed by the test's
    /// payload struct, sent to the Tests group under its TestFwCodes code; the reply is the same
    /// message with the firmware's status and values filled in. testResult is the reply's status
    /// byte: 0 when the firmware rejected the test, non-zero when it ran.
    /// </summary>
    public static partial class NcpMessagesApi
    {
        #region TestFw

        /// <summary>
        /// Reads the reference value of every antenna of the ayalon(s) in ayalonBitMap.
        /// </summary>
        public static bool TestFwReadReferenceValues(ref AccessNcpTransport device, ushort topology, ushort ayalonBitMap,
            byte masterSlave, ref ushort[] antValues, out byte testResult, byte sensorId = 0, byte testMode = 0)
        {
            var message = new OptimusReadReferenceTestMsg
            {
                testFWMsgHeader = TestFwHeader<ReadReferenceTestPayload>(TestFwCodes.ReadReferenceValues),
                payload = new ReadReferenceTestPayload
                {
                    topology = topology,
                    AtrigNumber = ayalonBitMap,
                    MasterSlaveMode = masterSlave,
                    OpenShortTest = testMode,
                    Data = new byte[191]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.ReadReferenceValues, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        /// <summary>
        /// Reads the shorts detection value of every antenna of the ayalon(s) in ayalonBitMap.
        /// </summary>
        public static bool TestFwReadShortsDetectionValues(ref AccessNcpTransport device, ushort topology,
            ushort ayalonBitMap, ref ushort[] antValues, out byte testResult, byte sensorId = 0)
        {
            var message = new OptimusShortDetecttionTestMsg
            {
                testFWMsgHeader = TestFwHeader<ShortsDetectionTestPayload>(TestFwCodes.ReadShortsDetectionValues),
                payload = new ShortsDetectionTestPayload
                {
                    topology = topology,
                    AtrigNumber = ayalonBitMap,
                    Data = new byte[192]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.ReadShortsDetectionValues, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        /// <summary>
        /// The payload has no topology field; the topology goes in AtrigNumber.
        /// </summary>
        public static bool TestFwOpenBasicConfigCmd(ref AccessNcpTransport device, byte testPlatform, ushort topology,
            out byte testResult, byte sensorId = 0)
        {
            var message = new OpenBasicConfigTestMsg
            {
                testFWMsgHeader = TestFwHeader<OpenBasicConfigTestPayload>(TestFwCodes.OpenBasicConfig),
                payload = new OpenBasicConfigTestPayload
                {
                    AtrigNumber = topology,
                    testPlatform = testPlatform,
                    Data = new byte[194]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.OpenBasicConfig, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            return true;
        }

        /// <summary>
        /// The payload has no topology field; the topology goes in AtrigNumber.
        /// </summary>
        public static bool TestFwh2AllTestCmd(ref AccessNcpTransport device, ushort topology, byte antennaId,
            ref ushort[] antValues, out byte testResult, byte sensorId = 0)
        {
            var message = new OpenH2AllTestMsg
            {
                testFWMsgHeader = TestFwHeader<OpenH2AllTestPayload>(TestFwCodes.H2AllTest),
                payload = new OpenH2AllTestPayload
                {
                    AtrigNumber = topology,
                    antennaID = antennaId,
                    Data = new byte[194]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.H2AllTest, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        public static bool TestFwOpenEnhancedReadCmd(ref AccessNcpTransport device, ushort atrigNumber,
            ref ushort[] antValues, out byte testResult, byte sensorId = 0)
        {
            var message = new OpenEnhancedReadTestMsg
            {
                testFWMsgHeader = TestFwHeader<OpenEnhancedReadTestPayload>(TestFwCodes.OpenEnhancedRead),
                payload = new OpenEnhancedReadTestPayload
                {
                    AtrigNumber = atrigNumber,
                    Data = new byte[195]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.OpenEnhancedRead, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        /// <summary>
        /// No payload struct of its own: it goes in the reference read's layout, the ayalon bit map
        /// as the topology and the loopback type as the test selector.
        /// </summary>
        public static bool TestFwReadAnalogLoopbackValues(ref AccessNcpTransport device, ushort atrigNumber,
            ushort ayalonBitMap, byte loopbackType, ref ushort[] antValues, out byte testResult, byte sensorId = 0)
        {
            var message = new OptimusReadReferenceTestMsg
            {
                testFWMsgHeader = TestFwHeader<ReadReferenceTestPayload>(TestFwCodes.ReadAnalogLoopbackValues),
                payload = new ReadReferenceTestPayload
                {
                    topology = ayalonBitMap,
                    AtrigNumber = atrigNumber,
                    OpenShortTest = loopbackType,
                    Data = new byte[191]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.ReadAnalogLoopbackValues, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        /// <summary>
        /// The payload has no status field; the firmware's status byte follows the message.
        /// </summary>
        public static bool TestFwDsioMappingTest(ref AccessNcpTransport device, ref DsioTestPayload payload,
            out byte testResult, byte sensorId = 0)
        {
            var message = new DsioTestPayloadMsg
            {
                testFWMsgHeader = TestFwHeader<DsioTestPayload>(TestFwCodes.DsioMappingTest),
                payload = payload
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.DsioMappingTest, ref message, sensorId, ref testResult))
            {
                return false;
            }

            payload = message.payload;
            return true;
        }

        /// <summary>
        /// The payload has no status field; the firmware's status byte follows the message.
        /// </summary>
        public static bool TestFwAyVersionTest(ref AccessNcpTransport device, ref AyVersionTestPayload payload,
            out byte testResult, byte sensorId = 0)
        {
            var message = new AyVersionTestPayloadMsg
            {
                testFWMsgHeader = TestFwHeader<AyVersionTestPayload>(TestFwCodes.AyVersionTest),
                payload = payload
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.AyVersionTest, ref message, sensorId, ref testResult))
            {
                return false;
            }

            payload = message.payload;
            return true;
        }

        /// <summary>
        /// Noise values are signed.
        /// </summary>
        public static bool TestFwReadDsNoise(ref AccessNcpTransport device, ushort atrigNumber, ushort ayalonBitMap,
            ref short[] antValues, out byte testResult, byte sensorId = 0)
        {
            var message = new ReadDsNoiseCmdMsg
            {
                testFWMsgHeader = TestFwHeader<ReadDsNoiseCmdPayload>(TestFwCodes.ReadDsNoise),
                payload = new ReadDsNoiseCmdPayload
                {
                    topology = ayalonBitMap,
                    AtrigNumber = atrigNumber,
                    Data = new byte[193]
                }
            };
            testResult = 0;
            if (!SendTestFw(device, TestFwCodes.ReadDsNoise, ref message, sensorId))
            {
                return false;
            }

            testResult = message.payload.status;
            CopyTestFwValues(message.payload.Data, antValues);
            return true;
        }

        private static TestFwMsgHdr TestFwHeader<TPayload>(TestFwCodes code) where TPayload : struct
        {
            return new TestFwMsgHdr { TestCode = (byte)code, PayloadLength = (ushort)Marshal.SizeOf<TPayload>() };
        }

        /// <summary>
        /// Sends the message and reads the reply back into it.
        /// </summary>
        private static bool SendTestFw<TMessage>(AccessNcpTransport device, TestFwCodes code, ref TMessage message,
            byte sensorId) where TMessage : struct
        {
            if (!Send(device, MessageGroup.Tests, (byte)code, message, out var response, sensorId))
            {
                return false;
            }

            uint position = 0;
            return StructBytesConvertor.BytesToStruct(response, ref position, ref message);
        }

        /// <summary>
        /// As above, for replies whose status byte follows the message.
        /// </summary>
        private static bool SendTestFw<TMessage>(AccessNcpTransport device, TestFwCodes code, ref TMessage message,
            byte sensorId, ref byte status) where TMessage : struct
        {
            if (!Send(device, MessageGroup.Tests, (byte)code, message, out var response, sensorId))
            {
                return false;
            }

            uint position = 0;
            return StructBytesConvertor.BytesToStruct(response, ref position, ref message) &&
                   StructBytesConvertor.BytesToStruct(response, ref position, ref status);
        }

        /// <summary>
        /// Copies the values at the start of a reply's data into values, as many as both hold.
        /// </summary>
        private static void CopyTestFwValues(byte[] data, Array values)
        {
            Buffer.BlockCopy(data, 0, values, 0, Math.Min(data.Length, Buffer.ByteLength(values)));
        }

        #endregion
    }
}
