using System;
using System.Threading;
using System.Threading.Tasks;

namespace ProtocolManager
{
    /// <summary>
    /// Contract for a transport manager; it inherits IDisposable, so whoever creates an
    /// implementation must dispose it.
    /// </summary>
    public interface ITransportMngr : IDisposable
    {
        // action on disconnected event
        event Action OnDisconnected;

        // action on connected event
        event Action OnConnected;

        // action on data event
        event Action<Byte[], int> OnProcessBytes;
        /// <summary>
        /// The int argument goes with the byte array; the interface does not say whether it is a
        /// count or an offset.
        /// </summary>
        event Action<Byte[], int> OnRawBytesSent;
        event Action<Byte[], int> OnRawBytesRecieved;

        // set true for autoreconnect on close
        bool AutoReconnect { set; get; }

        // write data syncronous
        EErrorCodes SendData(Byte[] dataToSend, CancellationToken cancellation = default);

        // write data with response assynchronous
        Task<EErrorCodes> SendDataAsync(Byte[] dataTosend, CancellationToken calcellation = default);
    }
}
