using System;
using System.IO;

namespace NCPTransportAPI
{
    /// <summary>
    /// Appends each NCP buffer (as text) with a time stamp and its direction to a dump file.
    /// </summary>
    public class DumpHandler
    {
        private readonly object _lock = new object();
        private StreamWriter _writer;

        public DumpHandler(string path)
        {
            _writer = new StreamWriter(path, true) { AutoFlush = true };
        }

        public void DumpNcpBuffer(string buffer, NcpBufferType bufferType)
        {
            lock (_lock)
            {
                string direction = bufferType == NcpBufferType.NcpBufferTypeSent ? "Sent" : "Received";
                _writer?.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {direction}: {buffer}");
            }
        }

        public void Close()
        {
            lock (_lock)
            {
                _writer?.Dispose();
                _writer = null;
            }
        }
    }
}
