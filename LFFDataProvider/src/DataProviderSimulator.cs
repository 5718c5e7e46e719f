/*
 * Fake provider for testing without hardware. Start launches a background thread that delivers the
 * same 10-byte array to OnNewImage about every 5 ms while _work is true. Stop clears _work and
 * joins the thread, and Connected is always true.
 */
using System.Threading;

namespace LFF_DataProvider
{
    public class DataProviderSimulator : DataProviderBase
    {
        private ulong _bytesRead;
        private ulong _messagesRead;

        private bool _work;

        private Thread _workingThread;

        private void SimulateDevice()
        {
            while (_work)
            {
                // With no subscriber the loop just sleeps, and the counters do not advance.
                if (OnNewImage != null)
                {
                    byte[] image = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A };

                    OnNewImage(image);
                    // Each delivery adds 10 bytes and one message. After 3 deliveries, BytesRead
                    // is 30.
                    _bytesRead += (ulong)image.Length;
                    _messagesRead++;
                }

                Thread.Sleep(5);
            }
        }

        public override void Disconnect()
        {
            Stop();
        }

        public override bool Broadcasting => _work;

        public override ulong BytesRead => _bytesRead;

        public override ulong MessagesRead => _messagesRead;

        public override bool Connected => true;

        public override bool Start()
        {
            _bytesRead = 0;
            _messagesRead = 0;
            // The counters reset on every call, but the guard keeps a second worker thread from
            // being created while one is running.
            if (!_work && _workingThread == null)
            {
                _work = true;
                _workingThread = new Thread(SimulateDevice);
                _workingThread.Start();
            }

            return true;
        }

        public override bool Stop()
        {
            _work = false;
            if (_workingThread != null)
            {
                // Join waits for the loop to see _work as false, which can take up to one more 5
                // ms sleep.
                _workingThread.Join();
            }
            _workingThread = null;
            return true;
        }

        public override bool FakeDevice => true;
    }
}
