using System;

namespace NCPTransportAPI
{
    /// <summary>
    /// Moves raw NCP frames over one physical link; received frames are raised through OnBytesRead
    /// without any link header.
    /// </summary>
    public interface INCPHandlerInterface
    {
        event Action<byte[]> OnBytesRead;

        NCP_STATUS Connect();

        NCP_STATUS Disconnect();

        NCP_STATUS Write(byte[] buffer);

        NCP_CONNECTION_TYPE GetConnectionType();

        byte GetNumberOfLFFEntries();

        bool IsConnected();

        void SetDumpHandler(ref DumpHandler dumpHandler);
    }
}
