/*
 * Feeds byte streams through a loopback transport into a generic protocol manager built for
 * PenHeaderPayload. The tests check that framing recovers from leading noise, reads split inside a
 * header, and frames cut short. Each test builds frames with the same header and the negative-sum
 * checksum, registers one callback for that message, then pushes bytes with LoopTransport.Receive.
 * Receive raises OnProcessBytes in the caller's thread, and the asserts that follow it expect the
 * callback to have already run.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NUnit.Framework;
using ProtocolManager;
using Stylus.PenToolsCommon;

namespace Pen.Tests
{
    public class ProtocolMngrTests
    {
        /// <summary>
        /// Hands the bytes a test gives it to the manager, as a device read would.
        /// </summary>
        private class LoopTransport : ITransportMngr
        {
            public event Action OnDisconnected;
            public event Action OnConnected;
            public event Action<byte[], int> OnProcessBytes;
            public event Action<byte[], int> OnRawBytesSent;
            public event Action<byte[], int> OnRawBytesRecieved;
            public bool AutoReconnect { get; set; }

            public void Receive(byte[] bytes)
            {
                // Passes the whole array length as the count, so each call stands for one complete
                // device read.
                OnProcessBytes?.Invoke(bytes, bytes.Length);
            }

            public EErrorCodes SendData(byte[] dataToSend, CancellationToken cancellation = default)
            {
                return EErrorCodes.NoError;
            }

            public Task<EErrorCodes> SendDataAsync(byte[] dataTosend, CancellationToken calcellation = default)
            {
                return Task.FromResult(EErrorCodes.NoError);
            }

            public void Dispose()
            {
            }
        }

        [TestCase(false, EErrorCodes.NoError)]
        [TestCase(true, EErrorCodes.WrongMessageCheckSum)]
        public void FrameAfterNoiseIsCutOutAndChecksumVerified(bool corrupt, EErrorCodes expected)
        {
            var transport = new LoopTransport();
            var manager = ProtocolMngrFactory.CreateGenericManager<Payloads.PenHeaderPayload>(transport, new PenProtocolConstants());
            Assert.AreEqual(EErrorCodes.NoError, manager.Init());

            var header = PenBleTransportFactory.CreateHeader(EPenOpCodes.GetVersion);
            var sent = GenericMessageFactory.CreateRawDataPayloadMessage(header, new byte[] { 0x10, 0x20, 0x30 });
            // Fills in the header from the payload; the frame bytes are only taken once this
            // reports success.
            Assert.IsTrue(sent.CalculateMessageHeader(new ChecksumCalculatorNegativeSum()));
            byte[] frame = sent.GetMessageBytes();
            if (corrupt)
            {
                // Flipping the low bit of the last byte alters a payload byte without changing the
                // frame's length. Framing still succeeds, so only the checksum check can catch the
                // change.
                frame[frame.Length - 1] ^= 0x01;
            }

            int calls = 0;
            EErrorCodes received = EErrorCodes.TransportError;
            byte[] payload = null;
            // The key is a payload-less message made from the same header, matching the frames the
            // test sends.
            manager.RegisterToMessageCallback(GenericMessageFactory.CreateRawDataPayloadMessage(header), (msg, error) =>
            {
                calls++;
                received = error;
                payload = msg.GetPayload();
            });

            // Noise ending in a lone first start byte, then the frame split inside its header.
            byte[] stream = new byte[] { 0x00, 0x11, 0xFE }.Concat(frame).ToArray();
            transport.Receive(stream.Take(9).ToArray());
            transport.Receive(stream.Skip(9).ToArray());

            // A single call shows that neither the stray start byte nor the split produced an
            // extra or lost message.
            Assert.AreEqual(1, calls);
            Assert.AreEqual(expected, received);
            if (!corrupt)
            {
                Assert.AreEqual(new byte[] { 0x10, 0x20, 0x30 }, payload);
            }
        }

        [Test]
        public void FrameCutShortGivesWayToTheNextStartInTheSameRead()
        {
            var transport = new LoopTransport();
            var manager = ProtocolMngrFactory.CreateGenericManager<Payloads.PenHeaderPayload>(transport, new PenProtocolConstants());
            Assert.AreEqual(EErrorCodes.NoError, manager.Init());

            var header = PenBleTransportFactory.CreateHeader(EPenOpCodes.GetVersion);
            // Local helper that returns a complete, checksummed frame for the given payload under
            // the shared header.
            byte[] Frame(params byte[] data)
            {
                var message = GenericMessageFactory.CreateRawDataPayloadMessage(header, data);
                Assert.IsTrue(message.CalculateMessageHeader(new ChecksumCalculatorNegativeSum()));
                return message.GetMessageBytes();
            }

            int calls = 0;
            EErrorCodes received = EErrorCodes.TransportError;
            byte[] payload = null;
            manager.RegisterToMessageCallback(GenericMessageFactory.CreateRawDataPayloadMessage(header), (msg, error) =>
            {
                calls++;
                received = error;
                payload = msg.GetPayload();
            });

            // Noise, a frame cut off after its header, then a whole frame, all in one read.
            transport.Receive(new byte[] { 0x00, 0x11 }.Concat(Frame(1, 2, 3, 4, 5, 6).Take(12)).Concat(Frame(0x10, 0x20, 0x30)).ToArray());

            // One call carrying the second frame's payload shows the truncated frame was dropped
            // without swallowing the start of the next one.
            Assert.AreEqual(1, calls);
            Assert.AreEqual(EErrorCodes.NoError, received);
            Assert.AreEqual(new byte[] { 0x10, 0x20, 0x30 }, payload);
        }
    }
}
